/*
 * Handles a right-click on a seat button of the booking form. It drops any drag, then rejects the
 * click with a message when the seat has the locked colour, when the drag ended on a taken seat
 * with different text, or when the drag seat numbers disagree. Otherwise it turns the search text
 * into a seat count for the number-of-seats box. Each rejection sets isChartLoadPending and
 * c4fb1901ab4e3ba6ed6e65842a3a5087c, resets the menu and focuses cmb_tocity. The file also holds
 * the fare-box arrow-key handlers, report generation for the selected service, and the reset done
 * when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;


namespace GarlaNex
{
	public partial class DorveLin : System.Windows.Forms.Form
	{
        /// <summary>
        /// Acts only on the right button. The checks run in a fixed order and the first that fails
        /// ends the method, so a locked seat is reported even when the drag values would fail too.
        /// </summary>
        private void SeatButton_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The drag is cleared before any check, so every path, including a rejected one,
                // leaves the drag button hidden and the menu reset.
                btnDragSeat.Visible = false;
                seatDragStarted = false;
                SetMenuAndDragSeat(true, false);
                // The handler must be attached to Button controls only, because sender is cast
                // with as and its BackColor is read at once.
                if ((sender as Button).BackColor == lockedSeatColor)
                {
                    ITSMessageBox.Show("Cannot Booking this seats, Already " + dragEndSeatText + " Skipped, Do you like to Update status?", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isChartLoadPending = true;
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    SetMenuAndDragSeat(true, false);
                    cmb_tocity.Focus();
                    return;
                }
                // A taken end seat is rejected only when its text differs from the start seat's
                // text; a drag that starts and ends on the same seat passes this check.
                if (dragEndSeatTaken)
                {
                    if (dragStartSeatText != dragEndSeatText)
                    {
                        ITSMessageBox.Show("Cannot Booking this seats, Already " + dragEndSeatText + " Seat Closed, Do you like to Update status?", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        isChartLoadPending = true;
                        c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                        SetMenuAndDragSeat(true, false);
                        cmb_tocity.Focus();
                        return;
                    }
                }
                // Passes only when the start and end seat numbers match and are not zero. For
                // example, start 3 with end 5 is rejected, and so is any end of 0; the message
                // quotes both numbers.
                if (dragStartSeatNo != dragEndSeatNo ||
                    dragEndSeatNo == 0)
                {
                    ITSMessageBox.Show("Cannot Booking this seats, Only " + dragStartSeatNo.ToString("") +
                                        " available out of given seats " + dragEndSeatNo.ToString(""),
                                        AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isChartLoadPending = true;
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    SetMenuAndDragSeat(true, false);
                    cmb_tocity.Focus();
                    return;
                }
                // The count defaults to 1 and is replaced only when the search text, with every
                // '#' removed, parses as a whole number. For example, '#4' gives 4, while 'A4' or
                // an empty string keeps 1.
                int seatCount = 1;
                pnrSearchText = pnrSearchText.Replace("#", "");
                int parsedSeats = 0;
                bool isNumeric = Int32.TryParse(pnrSearchText, out parsedSeats);
                if (isNumeric)
                {
                    seatCount = AppShared.ConvertToInt32(pnrSearchText);
                }
                // In the VDisabled link mode, the suggestion panel is moved directly below the
                // clicked seat (same X, Y plus the button height). The mode then becomes Closed
                // and no seat count is written.
                if (IsSeatLinkMode("VDisabled"))
                {
                    int buttonHeight;
                    Button seatButton = sender as Button;
                    buttonHeight = seatButton.Height;
                    int buttonWidth = seatButton.Width;
                    pnlBusNoSuggestions.Location = new Point(seatButton.Location.X, seatButton.Location.Y + buttonHeight);
                    seatLinkMode = "Closed";
                    return;
                }
                ShowSeatCount(seatCount);
            }
        }
        /// <summary>
        /// The six passenger-box handlers chain focus through the fare and tax boxes. Up and Down
        /// each move to a fixed neighbour, and any other key does nothing.
        /// </summary>
        private void PassengerBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                txtTempleTax.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                t_NoOfSeats.Focus();
            }
        }
        private void PassengerBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                txtGBSTax.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtSTax.Focus();
            }
        }
        private void PassengerBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                txtFareAmount.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtTempleTax.Focus();
            }
        }
        private void PassengerBox4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                txtServiceCharges.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtGBSTax.Focus();
            }
        }
        private void PassengerBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                txtTCAmount.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtFareAmount.Focus();
            }
        }
        private void PassengerBox6_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up from this box leaves the fare group and goes to the phone number box.
                t_PhoneNumber.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtServiceCharges.Focus();
            }
        }
        private void GenerateReport()
        {
            ShowWaitCursor();
            // The payment and balance reports (ids 9 and 10) refuse a service whose text contains
            // Split Seat and return before any report is built.
            if (AppShared.ConvertToInt32(cmb_Reports.SelectedValue) == AppConstant.AgentReport.AgentPaymentReports ||
                AppShared.ConvertToInt32(cmb_Reports.SelectedValue) == AppConstant.AgentReport.BalanceReport)
            {
                if (cmb_RouteTimeCount.Text.ToString().Contains("Split Seat"))
                {
                    string varMsg = "Single Transaction Only";
                    ITSMessageBox.Show(varMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    cmbJourneyDate.Focus();
                    isChartLoadPending = true;
                    return;
                }
            }
            try
            {
                // A copy is filtered so the view of dtRouteTimes itself is not changed. ToTable
                // keeps only the rows whose RT_RouteTimeID equals the selected service, and no
                // report opens if none match.
                DataTable dt = dtRouteTimes.Copy();
                dt.DefaultView.RowFilter = ("RT_RouteTimeID=" + AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue));
                dt = dt.DefaultView.ToTable();
                if (dt.Rows.Count > 0)
                {
                    // The row is selected again before the trip details are read. The report id
                    // and name are then taken from the report list and passed in the same details
                    // object.
                    SelectRouteTimeRow(dt.Rows[0]);
                    PROP_CurBookingVars PRP = GetCurrentRouteDetails();
                    PRP.ReportID = AppShared.ConvertToInt32(cmb_Reports.SelectedValue);
                    PRP.ReportName = AppShared.SafeString(cmb_Reports.Text);
                    ITSAgentReport report = new ITSAgentReport(PRP);
                    report.Show();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with a GenReport prefix and not shown; the cursor is reset to
                // default after the try block either way.
                AppShared.ErrorLog("GenReport " + ex.ToString());
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Resets the form to a fresh booking and shows it. The DoEvents calls let the window
        /// process messages between the server calls and the data loads. An exception anywhere is
        /// logged and skips the Show call.
        /// </summary>
        private void LoadBookingForm()
        {
            try
            {
                useSeatChart2 = false;
                cb362a66b87d8775dcdcec33b52b0c8f8 = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                pnlSeatChart1.Visible = false;
                pnlSeatChart2.Visible = false;
                // The server time and company business date are fetched first, because the final
                // SetScreenJourneyDate call uses DateByCompanyHour.
                ServerDateTime = AppShared.GetServerDateTime;
                DateByCompanyHour = ITSBGW.FetchDateByCompanyDayHour(AppShared.Company_Id);
                System.Windows.Forms.Application.DoEvents();
                FillJourneyDates();
                t_NoOfSeats.Tag = "0";
                GenerateDataFromXML();
                System.Windows.Forms.Application.DoEvents();
                BusScheduleLink.Text = "";
                c3f5e3b7d84e057b54297c660464f0738 = false;
                currentTransactionType = AppShared.TransactionType.TypeBooked;
                pnrSearchText = "";
                c801eafa3c61961d37d2baa199745ff51.Visible = false;
                ClearPreviousBooking();
                txtSTax.Text = "";
                txtGBSTax.Text = "";
                txtTempleTax.Text = "";
                txtFareAmount.Text = "";
                txtTCAmount.Text = "";
                txtServiceCharges.Text = "";
                // isChartLoadPending is left true, as the rejection paths of the right-click
                // handler also leave it.
                isChartLoadPending = true;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                SetScreenJourneyDate(DateByCompanyHour);
                this.Show();
            }
            catch (Exception error)
            {
                AppShared.ErrorLog(error.ToString());
            }
        }

        /// <summary>
        /// Passes both flags unchanged to setAllMenu; every call in this file uses true and false.
        /// </summary>
        private void SetMenuAndDragSeat(bool p_EnableMenu, bool p_ShowDragSeat)
        {
            setAllMenu(p_EnableMenu, p_ShowDragSeat);
        }

        /// <summary>
        /// True when the seat link is in the given mode.
        /// </summary>
        private bool IsSeatLinkMode(string p_Mode)
        {
            return seatLinkMode == p_Mode;
        }

        /// <summary>
        /// Puts the seat count taken from the seat into the number-of-seats box.
        /// </summary>
        private void ShowSeatCount(int p_SeatCount)
        {
            t_NoOfSeats.Text = p_SeatCount.ToString();
            t_NoOfSeats.Focus();
        }

        private void ShowWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor appear before the work that follows begins.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Makes the service row the current one: selects it and refreshes the current trip.
        /// </summary>
        private void SelectRouteTimeRow(DataRow p_Row)
        {
            cmb_RouteTimeCount.SelectedValue = p_Row["RT_RouteTimeID"];
            // The details returned here are discarded; callers get them again with their own call.
            GetCurrentRouteDetails();
        }

        private PROP_CurBookingVars GetCurrentRouteDetails()
        {
            // Pass-through to GetSelectedRouteDetails, which builds a fresh details object each
            // time it is called.
            return GetSelectedRouteDetails();
        }

        /// <summary>
        /// Fills the journey-date list and selects the company business date.
        /// </summary>
        private void FillJourneyDates()
        {
            // The flag is raised only for the length of the fill, and it stays raised if
            // FillJourneyDateDropDown throws.
            suppressSelectionEvents = true;
            AppShared.FillJourneyDateDropDown(out dtJourneyDate);
            dtJourneyDateList = dtJourneyDate.Copy();
            // drFilteredRow refers to the same copied table as dtJourneyDateList, not to a second
            // copy.
            drFilteredRow = dtJourneyDateList;
            suppressSelectionEvents = false;
        }

        /// <summary>
        /// Clears the passenger and seat selection of the previous booking.
        /// </summary>
        private void ClearPreviousBooking()
        {
            t_NoOfSeats.Text = "";
            t_PhoneNumber.Text = "";
            // The server seat array is set to null, so the next booking starts without the earlier
            // seat data.
            arr_allSeatsfromServer = null;
            btnDragSeat.Visible = false;
        }

        /// <summary>
        /// Sets the journey date of the screen.
        /// </summary>
        private void SetScreenJourneyDate(DateTime p_JourneyDate)
        {
            SetJourneyDate(p_JourneyDate);
        }
	}

    /// <summary>
    /// Report ids of the payment and balance reports in the report list (ReportID), next to the
    /// ids that ITSAgentReport shows (AppShared.AgentWiseReports).
    /// </summary>
    public static class AppConstant
    {
        /// <summary>
        /// These ids are compared with cmb_Reports.SelectedValue in GenerateReport to find the
        /// payment and balance reports.
        /// </summary>
        public static class AgentReport
        {
            public const int AgentPaymentReports = 9;
            public const int BalanceReport = 10;
        }
    }
}
