// The booking screen's jobs (search and seat chart, booking, PNR jobs, contact update) through the
// gateway calls and the dialogs they make, against the SQL Server stand-in. The screen itself
// cannot open here (its constructor reads hidden numbers), so each test makes the calls the job makes.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaNex;
using TelsaRio.Class.PROP;
using Xunit;
using static Tests.GatewayTests;
using ITSBGW = GalveVex.BusAgentGateway;

namespace Tests
{
    /// <summary>
    /// Shares the database collection with the other tests that use it, so xUnit does not run them
    /// in parallel. That matters because the tests below set static AppShared fields. Company,
    /// Book, NewTicket, Column and the other unqualified names come from GatewayTests through using
    /// static.
    /// </summary>
    [Collection("database")]
    public class BookingJobTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Session() runs again before every test in
        /// this class.
        /// </summary>
        public BookingJobTests() { Session(); }

        #region Helpers
        /// <summary>The booked seats of the 21:30 service that the seat chart colours (DorveLin.cs ApplyColorCode).</summary>
        internal static DataTable Chart(DateTime date)
        {
            // Always asks for the 21:30 service of the shared route, route time and arrangement.
            // Only the date varies, formatted with AppShared.DATE_FORMAT_BY_CODE. Most tests book
            // on a date of their own, 40 to 49 days ahead, so one test's seats do not show up in
            // another test's chart.
            return ITSBGW.FetchBookingData(Company, Mumbai, Panaji, date.ToString(AppShared.DATE_FORMAT_BY_CODE), "21:30", Route, RouteTime, Arrangement, false, 1, Company);
        }

        /// <summary>
        /// Single() throws when the seat has no row or more than one, so a missing or doubled
        /// booking fails here. The seat name is pasted into the filter expression as it is.
        /// </summary>
        private static DataRow Seat(DataTable chart, string seat) { return chart.Select("seat_no='" + seat + "'").Single(); }

        /// <summary>The stored rows of a write that no read of the client shows, by a plain SQL query.</summary>
        internal static DataRow[] Stored(string table, string column, object value)
        {
            // Opens its own connection through the gateway, and the using block closes it. Table,
            // column and value are concatenated into the SQL text, so a value that is a string
            // would need its own quotes; the callers here pass an int PNR.
            using (System.Data.SqlClient.SqlConnection connection = ITSBGW.OpenConnection(new System.Data.SqlClient.SqlConnection()))
                return ITSBGW.GetDataTable(new System.Data.SqlClient.SqlCommand("Select * From " + table + " Where " + column + "=" + value, connection), CommandType.Text).Select();
        }

        /// <summary>The tables the dialogs bind, as the login's cache build leaves them (ITSCache.cs:749-760).
        /// CacheAllXMLData itself stops before those lines here: AppShared.GetServerDateTime reads a hidden column.</summary>
        internal static void Cache()
        {
            // Every table is copied out of the agent's data set. The ID proof table gets an extra
            // row (0, "Other") and is sorted on ITF_Info. DefaultView.ToTable then produces a new
            // table in that sorted order, which is the order the dialogs list.
            DataSet xml = ITSCache.GenerateAgent_ALLXML(Agent);
            ITSCache.dtStateName = xml.Tables["tblState"].Copy();
            DataTable proofs = xml.Tables["tblIDProof"].Copy();
            proofs.Rows.Add(0, "Other");
            proofs.DefaultView.Sort = "ITF_Info";
            AppShared.dt_IDProof = proofs.DefaultView.ToTable();
        }

        /// <summary>
        /// Unlike the helper in the report tests, this one also finds public fields. Designer
        /// controls are looked up by their field names, so renaming a control breaks the lookup.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }
        #endregion

        #region Search and seat chart
        [Fact]
        public void ServiceInfo_ShowsTheBookedSeatsOfEachServiceOnTheDate()
        {
            DateTime date = DateTime.Today.AddDays(40);
            int pnr = Book(date, "1", "2");
            // The tooltip query takes its date as "MM/dd/yyyy", not the format Chart uses. It
            // takes the route time and the service time as arguments, so one lambda can query both
            // services.
            Func<int, string, DataTable> service = (routeTime, time) => ITSBGW.FetchAllToolTipData(Mumbai, Panaji, date.ToString("MM/dd/yyyy"), routeTime, time, Route, Company, 1);

            // Single() also checks that the 21:30 service yields exactly one row on this date.
            DataRow night = service(RouteTime, "21:30").Rows.Cast<DataRow>().Single();
            Assert.Equal(RouteTime, AppShared.ConvertToInt32(night["RTM_RouteTimeMapID"]));
            // The booked seats come back as one comma-joined string, "1,2" for the two seats
            // booked above.
            Assert.Equal("1,2", night["PS_SeatNo"]);
            Assert.Equal(pnr.ToString(), night["TicketNo"]);
            // Two seats at SeatFare each, compared to two decimal places.
            Assert.Equal(2 * SeatFare, AppShared.ConvertToDouble(night["CurrentArrangedSeatTotalAmount"]), 2);
            // The 06:00 service (route time 402) has no booking on this date, yet it still returns
            // a row, with an empty seat list.
            Assert.Equal("", service(402, "06:00").Rows[0]["PS_SeatNo"]);
        }

        [Fact]
        public void BookingOnAWithdrawnServiceTime_SetsTheFlagThatAsksForANewTime()
        {
            PROP_SaveTicket ticket = NewTicket(DateTime.Today.AddDays(42), "1");
            // Moves the ticket onto route 203, route time 404 and city 4, the withdrawn service
            // named in the comment.
            ticket.RM_RouteID = 203; ticket.RT_RouteTimeID = 404; ticket.RTM_ToCityID = 4;   // Mumbai - Kolhapur 20:00, withdrawn
            ITSBGW.InsertBooking(ticket);
            // The outcome is read from a static flag that InsertBooking sets, not from its return
            // value.
            Assert.True(AppShared.IsRouteTimeInActive);   // DorveLin.Reissue.cs then asks for a new time
        }
        #endregion

        #region Booking
        [Fact]
        public void Booking_KeepsGstAndIdProofsAndRefusesASeatAlreadyBooked()
        {
            DateTime date = DateTime.Today.AddDays(43);
            PROP_SaveTicket ticket = NewTicket(date, "3", "4");
            ticket.GST_StateID = 2; ticket.GST_RegName = "Sunrise Tours"; ticket.GST_RegNo = "30ABCDE1234F1Z5";
            // Entries are separated by '~' and each reads seat, proof ID, card number. Seat 3 gets
            // proof 2 with the first number, and seat 4 gets proof 1 with the second.
            AppShared.IDProofString = "3,2,AB12CD34~4,1,EF56GH78";   // as frmFetchIdProof forms it
            int pnr;
            // The finally clears the static proof string even when Book throws. Otherwise the
            // later bookings of other tests would send these proofs too.
            try { pnr = Book(ticket); } finally { AppShared.IDProofString = ""; }

            // Sorting on SM_SeatName puts seat 3 before seat 4, so the flattened proof list below
            // lines up with the proof string above.
            DataRow[] rows = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Select("", "SM_SeatName");
            Assert.All(rows, r => Assert.Equal(new object[] { "Sunrise Tours", "30ABCDE1234F1Z5", 2 }, new[] { r["AM_GSTRegName"], r["AM_GSTNo"], r["AM_GSTStateID"] }));
            Assert.Equal(new[] { "2", "AB12CD34", "1", "EF56GH78" }, rows.SelectMany(r => new[] { AppShared.SafeString(r["IDPRoofID"]), AppShared.SafeString(r["CardNumber"]) }));

            // Seat 4 is already booked, so InsertBooking returns a message instead of a PNR
            // number, and the message names the seat.
            string refused = ITSBGW.InsertBooking(NewTicket(date, "4", "5"));
            Assert.False(int.TryParse(refused, out _), refused);
            Assert.Contains("4", refused);
            // The chart still holds only seats 3 and 4. Seat 5 of the refused ticket was not
            // booked either, so the whole ticket was turned down.
            Assert.Equal(new[] { "3", "4" }, Column(Chart(date), "seat_no"));
            Assert.Equal(pnr, AppShared.ConvertToInt32(Seat(Chart(date), "4")["JM_PNRNO"]));
        }

        [Fact]
        public void GstDialog_WritesWhatIsEnteredIntoTheObjectItIsHanded()
        {
            Cache();
            // a modified booking's stored values, as DorveLin.Save.cs hands them over
            PROP_GST gst = new PROP_GST { GST_StateID = 1, GST_RegName = "Old Name", GST_RegNo = "27ABCDE1234F1Z5" };
            string shownNumber = null;
            object shownState = null;
            var messages = Ui.RunStaClosingMessages(() =>
            {
                using (frmFetchGSTDetail form = new frmFetchGSTDetail(ref gst))
                {
                    form.Show();
                    // These are read before any edit, to show that the dialog fills its controls
                    // from the object it is handed.
                    shownNumber = Field<TextBox>(form, "txtGSTNO").Text;
                    shownState = Field<ComboBox>(form, "cboState").SelectedValue;
                    // State and name are changed and the number is left alone, so the check below
                    // covers both edited and kept values.
                    Field<ComboBox>(form, "cboState").SelectedValue = 2;
                    Field<TextBox>(form, "txtGST_RegName").Text = "Sunrise Tours";
                    Field<Button>(form, "btnSelect").PerformClick();
                }
            });
            // No message box was raised, so the dialog accepted the entry.
            Assert.Empty(messages);
            Assert.Equal("27ABCDE1234F1Z5", shownNumber);
            Assert.Equal(1, AppShared.ConvertToInt32(shownState));
            Assert.Equal(new object[] { 2, "Sunrise Tours", "27ABCDE1234F1Z5" }, new object[] { gst.GST_StateID, gst.GST_RegName, gst.GST_RegNo });
        }

        [Fact]
        public void GstDialog_KeepsTheStatePickedByTypingAfterEnter()
        {
            Cache();
            PROP_GST gst = new PROP_GST();
            var messages = Ui.RunStaClosingMessages(() =>
            {
                using (frmFetchGSTDetail form = new frmFetchGSTDetail(ref gst))
                {
                    form.Show();
                    ComboBox state = Field<ComboBox>(form, "cboState");
                    // The private key handler is called directly, with the combo box as sender,
                    // once for each character.
                    MethodInfo keyPress = typeof(frmFetchGSTDetail).GetMethod("cbo_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (char key in "g\r")   // types "g" (only Goa is left), then Enter
                        keyPress.Invoke(form, new object[] { state, new KeyPressEventArgs(key) });
                    Field<TextBox>(form, "txtGST_RegName").Text = "Sunrise Tours";
                    Field<TextBox>(form, "txtGSTNO").Text = "30ABCDE1234F1Z5";
                    Field<Button>(form, "btnSelect").PerformClick();
                }
            });
            Assert.Empty(messages);
            Assert.Equal(2, gst.GST_StateID);   // Goa, not the first state of the full list
        }

        [Fact]
        public void MarkUpDialog_StoresANumberAndRefusesAnEmptyOrWrongEntry()
        {
            // as DorveLin.BookingSearch/.PnrCode/.BookingGrid/.BookingSlip/.SeatChange open it: new ITSMarkUp() then ShowDialog()
            double before = AppShared.AddMarkUpAmount;
            // Each attempt first resets the amount to 5, so a refused entry leaves 5 where it can
            // be seen. The result reads "DialogResult amount messages": for "35.5" that is "OK
            // 35.5 ", and the trailing space comes from joining an empty message list.
            Func<string, string> enter = text =>
            {
                AppShared.AddMarkUpAmount = 5;
                DialogResult result = DialogResult.None;
                var messages = Ui.RunStaClosingMessages(() =>
                {
                    using (ITSMarkUp form = new ITSMarkUp())
                    {
                        form.Show();
                        Field<TextBox>(form, "txtMarkUp").Text = text;
                        Field<Button>(form, "btnOk").PerformClick();
                        result = form.DialogResult;
                    }
                });
                return result + " " + AppShared.AddMarkUpAmount + " " + string.Join(" ", messages);
            };
            try
            {
                Assert.Equal("OK 35.5 ", enter("35.5"));
                Assert.Matches("^None 5 .*PLEASE ENTER MARKUP AMOUNT", enter(""));   // refused: the earlier amount stays, the form stays open
                // A word instead of a number is refused with a different message from the empty
                // entry.
                Assert.Matches("^None 5 .*INVALID MARKUP AMOUNT", enter("ten"));
            }
            finally { AppShared.AddMarkUpAmount = before; }
        }

        [Fact]
        public void IdProofDialog_FormsTheProofStringTheBookingSends()
        {
            Cache();
            // The seat list "^1,^2," gives the dialog two seats, so it builds two rows of
            // controls, ddl10/txt10 and ddl11/txt11.
            AppShared.journeySeats1 = "^1,^2,";
            AppShared.IDProofString = "";
            // the new-booking path of DorveLin.Save.cs seeds all three fields with the passenger count
            prop_DIProof proof = new prop_DIProof { IDPRoofID = "2", SeatNo = "2", CardNumber = "2" };
            string formed = null;
            System.Collections.Generic.List<string> messages;
            try
            {
                messages = Ui.RunStaClosingMessages(() =>
                {
                    using (frmFetchIdProof form = new frmFetchIdProof(ref proof))
                    {
                        form.Show();
                        string[] types = { "Passport", "Voter ID" }, numbers = { "AB12CD34", "EF56GH78" };
                        for (int i = 0; i < 2; i++)
                        {
                            ComboBox type = (ComboBox)form.Controls["ddl1" + i];
                            // Picks the list row whose ITF_Info matches the wanted type. FindIndex
                            // returns -1 when no row matches.
                            type.SelectedIndex = type.Items.Cast<DataRowView>().ToList().FindIndex(r => AppShared.SafeString(r["ITF_Info"]) == types[i]);
                            form.Controls["txt1" + i].Text = numbers[i];
                        }
                        Field<Button>(form, "btnYes").PerformClick();
                    }
                });
                // Read inside the try, before the finally clears the static string.
                formed = AppShared.IDProofString;
            }
            finally { AppShared.IDProofString = ""; AppShared.journeySeats1 = ""; }
            // ITF_ID of tblIDProof: Passport 2, Voter ID 1
            Assert.Empty(messages);
            // Worked out: seat 1 gets Passport (ITF_ID 2) with the first number, and seat 2 gets
            // Voter ID (ITF_ID 1) with the second, in the same seat,proof,number form that the
            // booking test sends.
            Assert.Equal("1,2,AB12CD34~2,1,EF56GH78", formed);
        }
        #endregion

        #region PNR jobs
        [Fact]
        public void SeatChange_MovesTheBookingToTheNewSeats()
        {
            DateTime date = DateTime.Today.AddDays(44);
            int pnr = Book(date, "1", "2");
            string message;
            // The seat change cancels the old ticket and books a new one. The new PNR comes back
            // as text in the out message, which is why it is trimmed and parsed.
            Assert.True(ITSBGW.CancelAndInsertNewTicket(pnr, "5,6", "21:30", Arrangement, 2 * SeatFare, out message));
            int newPnr = int.Parse(message.Trim());

            // The old PNR stays readable, now with the status CANCELLED.
            Assert.Equal("CANCELLED", ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0]["PNRSTATUS"]);
            Assert.Equal(new[] { "5", "6" }, Column(ITSBGW.FetchAllBookingDataByPNRNO(newPnr, Agent), "SM_SeatName"));
            Assert.Equal(new[] { "5", "6" }, Column(Chart(date), "seat_no"));
            // Every booked seat on the chart now belongs to the new PNR; none is left under the
            // old one.
            Assert.All(Chart(date).Rows.Cast<DataRow>(), r => Assert.Equal(newPnr, AppShared.ConvertToInt32(r["JM_PNRNO"])));
        }

        [Fact]
        public void Reprint_IsCountedOnTheBooking()
        {
            int pnr = Book(DateTime.Today.AddDays(45), "2", "3");
            // Print data is a single row for the whole booking, holding the seat count and the
            // total fare.
            DataRow ticket = ITSBGW.FetchTicketPrintData(pnr).Rows.Cast<DataRow>().Single();
            Assert.Equal(2, AppShared.ConvertToInt32(ticket["noofseat"]));
            Assert.Equal(2 * SeatFare, AppShared.ConvertToDouble(ticket["ticketfare"]), 2);

            Assert.True(ITSBGW.SetTicketPrintCount(pnr));
            Assert.True(ITSBGW.SetTicketPrintCount(pnr));
            // No client read shows the print count, so it is read with plain SQL. Two calls leave
            // 2 on every stored row of the booking.
            Assert.All(Stored("Booking", "JM_PNRNO", pnr), r => Assert.Equal(2, AppShared.ConvertToInt32(r["PrintCount"])));
        }

        [Fact]
        public void PhoneBookingOnHold_ShowsUnconfirmedUntilReleased()
        {
            DateTime date = DateTime.Today.AddDays(46);
            PROP_SaveTicket phone = NewTicket(date, "3");
            // Booking type 2 makes this a phone booking, the kind that can be put on hold.
            phone.BTM_BookingTypeID = 2;
            int pnr = Book(phone);
            // Returns seat 3's chart code, its confirmed flag and the booking status, so hold and
            // release can each be checked in one comparison.
            Func<object[]> state = () =>
            {
                DataRow seat = Seat(Chart(date), "3");
                return new[] { seat["CM_Char_Code"], seat["IsConfirmed"], ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0]["JM_BookingStatus"] };
            };

            // Passing 1 puts the ticket on hold, and 0 releases it again.
            Assert.True(ITSBGW.PutPhoneTicketOnHold(BranchUser, pnr, 1, "KCT-AGENT1"));
            Assert.Equal(new object[] { "H", 0, "HOLD" }, state());
            Assert.True(ITSBGW.PutPhoneTicketOnHold(BranchUser, pnr, 0, "KCT-AGENT1"));
            Assert.Equal(new object[] { "P", 1, "OPEN" }, state());
        }

        [Fact]
        public void TicketListOfTheTrip_HoldsTheAgentsBookingsOfEachType()
        {
            DateTime date = DateTime.Today.AddDays(47);
            int booked = Book(date, "1");
            PROP_SaveTicket phone = NewTicket(date, "2");
            phone.BTM_BookingTypeID = 2;
            int phoned = Book(phone);
            // This query takes its date as "dd-MMM-yyyy", a third format. The type argument picks
            // the booking type, 1 for the plain booking and 2 for the phone booking.
            Func<int, DataTable> list = type => ITSBGW.FetchTicketDetailsByBookingType(Company, date.ToString("dd-MMM-yyyy"), Route, RouteTime, Arrangement, Agent, Mumbai, type, 1);

            Assert.Equal(new[] { booked.ToString() }, Column(list(1), "JM_PNRNO"));
            Assert.Equal(new[] { phoned.ToString() }, Column(list(2), "JM_PNRNO"));
            int status; string user;
            Assert.True(ITSBGW.BookingCancel(Company, booked, 1, BranchUser, Branch, AgentBranch, AgentBranchUser, 0, out status, out user));
            // Once cancelled, the booking no longer appears in the type-1 list.
            Assert.Equal(0, list(1).Rows.Count);
        }

        // the modify path of the save (isPNRModifiable, then InsertBooking with an Update ticket, spModifyTicket),
        // read back by the PNR lookup that loads a booking for modification (DoBooking)
        [Fact]
        public void ModifiedBooking_KeepsItsPnrWithTheNewSeatsAndIsRefusedCloseToDeparture()
        {
            DateTime date = DateTime.Today.AddDays(49);
            int pnr = Book(date, "7", "8");
            int minutes;
            // The departure is 49 days ahead, well outside the modify limit, so the right is
            // granted.
            Assert.True(ITSBGW.HaveRightForMODIFYBFMin(Company, pnr, Agent, CompanyAgent, out minutes));

            DataRow loaded = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0];
            PROP_SaveTicket change = NewTicket(date, "9");
            change.TranType = AppShared.TransactionType.Update;
            change.JM_PNRNO = pnr;
            // The modify carries the agent ticket number of the booking it replaces, taken from
            // the PNR lookup.
            change.ABI_TicketNo = AppShared.SafeString(loaded["ABI_AgentTicketNo"]);
            change.JM_ModifyBy = BranchUser;
            change.JM_PassengerName = "Anil K Desai";
            // A modify returns the same PNR as text, not a new number.
            Assert.Equal(pnr.ToString(), ITSBGW.InsertBooking(change));
            Assert.True(AppShared.PrintTicket);   // the modify's @PrintTicket output offers the reprint

            DataTable rows = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent);
            Assert.Equal(new[] { "9" }, Column(rows, "SM_SeatName"));
            Assert.Equal("Anil K Desai", rows.Rows[0]["JM_PassengerName"]);
            // The new ticket has one seat, so the passenger total drops from 2 to 1.
            Assert.Equal(1, AppShared.ConvertToInt32(rows.Rows[0]["JM_TotalPassengers"]));

            DateTime departure = DateTime.Now.AddMinutes(30);   // the agent may modify up to 60 minutes before
            PROP_SaveTicket late = NewTicket(departure.Date, "5");
            // Route time 402 with a start time 30 minutes from now places this booking inside the
            // 60-minute limit. departure.Date keeps the date right when those 30 minutes cross
            // midnight.
            late.RT_RouteTimeID = 402;
            late.JM_JourneyStartTime = late.JM_JourneyCityTime = departure.ToString("HH:mm");
            Assert.False(ITSBGW.HaveRightForMODIFYBFMin(Company, Book(late), Agent, CompanyAgent, out minutes));
            // Even when refused, the call reports the limit in minutes through its out parameter.
            Assert.Equal(60, minutes);
        }

        [Fact]
        public void CancelRight_IsRefusedCloseToDeparture()
        {
            DateTime departure = DateTime.Now.AddMinutes(60);   // the agent may cancel up to 120 minutes before
            PROP_SaveTicket ticket = NewTicket(departure.Date, "6");
            ticket.RT_RouteTimeID = 402;
            ticket.JM_JourneyStartTime = ticket.JM_JourneyCityTime = departure.ToString("HH:mm");
            int pnr = Book(ticket);

            int diff; double refund, percent, minutes; string status;
            // Departure is 60 minutes away, inside the 120-minute limit, so the right is refused.
            Assert.False(ITSBGW.HaveRightForCANCELBFMin(Company, pnr, Agent, CompanyAgent, SeatFare, out diff, out refund, out percent, out minutes, out status));
            // The limit comes back as a double, and the status text quotes it.
            Assert.Equal(120.0, minutes);
            Assert.Contains("120", status);
        }
        #endregion

        #region SMS and contact
        [Fact]
        public void ContactUpdate_IsReadBackByThePnrLookup()
        {
            int pnr = Book(DateTime.Today.AddDays(48), "4");
            // The second argument is the email address and the third is the phone number.
            Assert.True(ITSBGW.UpdatePassengerEmailID(pnr, "anil.desai@example.com", "9822000001"));
            DataRow row = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0];
            // The one phone number shows both as the passenger mobile and as Customer_PhoneNo1.
            Assert.Equal(new object[] { "9822000001", "anil.desai@example.com", "9822000001" }, new[] { row["PM_Passengermobile"], row["PM_Passengeremailid"], row["Customer_PhoneNo1"] });
        }
        #endregion
    }
}
