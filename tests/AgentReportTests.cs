// The agent reports (ITSAgentReport), opened as the booking screen's GenerateReport opens them.
// Their procedure names are hidden values, so no database answers them here.
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaNex;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class AgentReportTests
    {
        /// <summary>
        /// Reads a private instance field of the report by reflection and casts it to T. GetField
        /// returns null when no field has that name, so a renamed field fails here with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        private static T Get<T>(ITSAgentReport report, string name)
        {
            return (T)typeof(ITSAgentReport).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
        }

        /// <summary>
        /// Runs a private instance method of the report by reflection and returns its result, or
        /// null for a void method. An exception thrown inside the method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(ITSAgentReport report, string name, params object[] args)
        {
            return typeof(ITSAgentReport).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, args);
        }

        /// <summary>
        /// Each report kind is run through the handler that loads it and is expected to show its
        /// own message in lblMessage. If two kinds shared one message, a mix-up between them would
        /// go unseen.
        /// </summary>
        [Fact]
        public void EachReportKind_WithNoRows_ShowsItsOwnNoDataMessage()
        {
            // All form work stays inside this one delegate, because Windows Forms controls must be
            // used on the thread that created them.
            Ui.RunSta(() =>
            {
                // Date-range reports run from Search, journey reports from the form's timer.
                var kinds = new[]
                {
                    Tuple.Create(AppShared.AgentWiseReports.Tkts_Booked_Today, "btnSearch_Click", cnsMessages.Rpt_Tkts_Booked_TodayValidationMsg),
                    Tuple.Create(AppShared.AgentWiseReports.Tkts_Booked_But_Not_Closed, "btnSearch_Click", cnsMessages.Rpt_Tkts_Booked_Not_Closed_ValidationMsg),
                    Tuple.Create(AppShared.AgentWiseReports.Self_Tkts_Today, "btnSearch_Click", cnsMessages.Rpt_Self_Tkts_Booked_Today_ValidationMsg),
                    Tuple.Create(AppShared.AgentWiseReports.Tkts_Booked_SeatPlanwise, "timerControl_Tick", cnsMessages.Rpt_Tkts_Booked_SeatPlanwise_ValidationMsg),
                    Tuple.Create(AppShared.AgentWiseReports.Journeywise_Report, "timerControl_Tick", cnsMessages.Rpt_Journeywise_ValidationMsg),
                    Tuple.Create(AppShared.AgentWiseReports.BookingSummary, "timerControl_Tick", cnsMessages.Rpt_BookingSummary_ValidationMsg),
                };
                // Each tuple holds a report kind, the private handler that loads it, and the
                // message expected when that load finds no rows. A new vars object and a new form
                // for each kind keep one kind's state out of the next.
                foreach (var kind in kinds)
                {
                    PROP_CurBookingVars vars = new PROP_CurBookingVars();
                    // The form is told the kind only through this integer ID, so the enum value
                    // has to be cast.
                    vars.ReportID = (int)kind.Item1;
                    vars.JM_JourneyStartDate = DateTime.Today;
                    vars.CompanyDayHourDate = DateTime.Today;
                    using (ITSAgentReport report = new ITSAgentReport(vars))
                    {
                        report.Show();
                        // The report itself is passed as sender, with empty event args, in place
                        // of the button or timer that would raise the event.
                        Call(report, kind.Item2, report, EventArgs.Empty);
                        Label message = Get<Label>(report, "lblMessage");
                        Assert.Equal(kind.Item3, message.Text);
                        // The kind's name is the failure text, so a message that stays hidden
                        // tells which report kind failed.
                        Assert.True(message.Visible, kind.Item1.ToString());
                    }
                }
            });
        }

        /// <summary>
        /// Hands ConvertDateStringTime a small table of 12-hour times. Checks the columns it
        /// returns: 24-hour time, display bucket, morning or evening label and booking time.
        /// </summary>
        [Fact]
        public void SeatPlanRows_GetTwentyFourHourTimeAndTheirDisplayBucket()
        {
            Ui.RunSta(() =>
            {
                PROP_CurBookingVars vars = new PROP_CurBookingVars();
                vars.ReportID = (int)AppShared.AgentWiseReports.Tkts_Booked_SeatPlanwise;
                vars.JM_JourneyStartDate = DateTime.Today;
                using (ITSAgentReport report = new ITSAgentReport(vars))
                {
                    // Only the columns the conversion reads are built: city time, AM/PM and start
                    // time as strings, and the sort order as an int. The columns checked below are
                    // read from the returned table.
                    DataTable rows = new DataTable();
                    foreach (string column in new[] { cnsGrid.colJourneyCityTime, cnsGrid.colAmPm, cnsGrid.colJourneyStartTime })
                        rows.Columns.Add(column, typeof(string));
                    rows.Columns.Add(cnsGrid.colSortOrder, typeof(int));
                    // The rows go in out of order (19:30, 00:05, 09:15), so the order checked
                    // afterwards comes from the method's own sort.
                    rows.Rows.Add("7:30PM", "PM", "", 0);
                    rows.Rows.Add("12:05AM", "AM", "", 0);
                    rows.Rows.Add("9:15AM", "AM", "", 0);

                    // Call returns object, so the result is cast back to the DataTable the method
                    // returns.
                    DataTable result = (DataTable)Call(report, "ConvertDateStringTime", rows);

                    // Sorted on the display bucket: morning 1, evening 2, after midnight 3.
                    Assert.Equal(new[] { "09:15", "19:30", "00:05" }, new[] { 0, 1, 2 }.Select(i => (string)result.Rows[i][cnsGrid.colJourneyTime]));
                    // Worked through: 9:15AM falls in bucket 1, 7:30PM in bucket 2 and 12:05AM in
                    // bucket 3. So 00:05 sorts last, though it is the earliest time on the clock.
                    Assert.Equal(new[] { 1, 2, 3 }, new[] { 0, 1, 2 }.Select(i => (int)result.Rows[i][cnsGrid.colDisplayTime]));
                    // 12:05AM is labelled Morning even though its bucket puts it after the evening
                    // row.
                    Assert.Equal(new[] { cnsCommon.Morning, cnsCommon.Evening, cnsCommon.Morning }, new[] { 0, 1, 2 }.Select(i => (string)result.Rows[i][cnsGrid.colMorE]));
                    // Index 1 is the 19:30 row after the sort. Its booking time stays in 12-hour
                    // form with the hour padded to two digits, so "7:30PM" becomes "07:30PM".
                    Assert.Equal("07:30PM", result.Rows[1][cnsGrid.colBookingDateTime]);
                }
            });
        }
    }
}
