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
        private void SeatButton_MouseRightClick(object sender, MouseEventArgs e)
        {
            // Left clicks fall through with no effect. Only the right button is handled here.
            if (e.Button == MouseButtons.Right)
            {
                // The hide, flag reset and call run on every right click, before any check, so a
                // refused click still clears the previous state.
                c65536811fd73af592bc0216f5c1114c7.Visible = false;
                c6b76ec5030eb3ade97172d3e6a94dd55 = false;
                c8d31f8db27b047bbacfe9253764eecfb(true, false);
                // A seat whose back colour matches this value is refused before the other checks
                // run.
                if ((sender as Button).BackColor == ce9cce097917ad3ddd47a4f865ebe2437)
                {
                    ITSMessageBox.Show("Cannot Booking this seats, Already " + caa1e7cf65987c41477683e1453353b2e + " Skipped, Do you like to Update status?", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    // Each refusal sets the same two flags, calls the same method, and moves focus
                    // to the destination city. This leaves the form in one consistent state
                    // whichever check failed.
                    c9d9d24613b1efb5e187dd041ba00e8ca = true;
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    c8d31f8db27b047bbacfe9253764eecfb(true, false);
                    bool focused = cmb_tocity.Focus();
                    return;
                }
                if (c44fe168f1c7578c547c6c630e8df38ce)
                {
                    // The mismatch check applies only while the flag above is set. When the flag
                    // is clear, this check is skipped.
                    if (c97cf7ab9db465d8e855ec391ef90457f != caa1e7cf65987c41477683e1453353b2e)
                    {
                        ITSMessageBox.Show("Cannot Booking this seats, Already " + caa1e7cf65987c41477683e1453353b2e + " Seat Closed, Do you like to Update status?", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        c9d9d24613b1efb5e187dd041ba00e8ca = true;
                        c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                        c8d31f8db27b047bbacfe9253764eecfb(true, false);
                        bool focused = cmb_tocity.Focus();
                        return;
                    }
                }
                // Booking goes ahead only when the two counts match exactly and are non-zero. For
                // example, 2 against 3 is refused, and so is 0 against 0, because the zero test
                // alone catches that case.
                if (ca4077132e0e32b8eb0755a10061474b0 != c5d1b63b2dac57f7bc932698d983a6542 ||
                    c5d1b63b2dac57f7bc932698d983a6542 == 0)
                {
                    ITSMessageBox.Show("Cannot Booking this seats, Only " + ca4077132e0e32b8eb0755a10061474b0.ToString("") +
                                        " available out of given seats " + c5d1b63b2dac57f7bc932698d983a6542.ToString(""),
                                        AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    c9d9d24613b1efb5e187dd041ba00e8ca = true;
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    c8d31f8db27b047bbacfe9253764eecfb(true, false);
                    bool focused = cmb_tocity.Focus();
                    return;
                }
                // The count falls back to 1 when the stripped text is empty or not a whole number.
                int seatCount = 1;
                // Any '#' characters are stripped first, so a value such as "#3" still parses as
                // 3.
                c443ea17daf0c4c1da9100a49a8c88e61 = c443ea17daf0c4c1da9100a49a8c88e61.Replace("#", "");
                int parsedSeats = 0;
                bool isNumeric = Int32.TryParse(c443ea17daf0c4c1da9100a49a8c88e61, out parsedSeats);
                if (isNumeric)
                {
                    seatCount = AppShared.ConvertToInt32(c443ea17daf0c4c1da9100a49a8c88e61);
                }
                // On this path the panel is placed directly under the clicked seat, its top at the
                // seat's Y plus the seat's height, and the method returns. The booking call below
                // is never reached.
                if (ca7e706aad748368b03396be22100d5e2("VDisabled"))
                {
                    int buttonHeight;
                    Button seatButton = sender as Button;
                    buttonHeight = seatButton.Height;
                    int buttonWidth = seatButton.Width;
                    c6b90cb8a673995b237930beb98f5f6c2.Location = new Point(seatButton.Location.X, seatButton.Location.Y + buttonHeight);
                    cf666243839d256bb9012a49d76b041be = "Closed";
                    return;
                }
                // This point is reached only after all three refusal checks above have passed.
                cc36a54393d58e6c6e8290a26d5a18e5c(seatCount);
            }
        }
        private void PassengerBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up and Down move focus to fixed neighbouring passenger fields, so the fields
                // form a loop. Box 1 goes down to the field that box 3 goes up to.
                c684c50b5796039b57cda93f9c2dbad77.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                bool focused = ced0e3fea6ace2167feca21729f26436e.Focus();
            }
        }
        private void PassengerBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                bool focusedUp = c97305c24bc034428b12ec2e3ec055fe9.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                bool focusedDown = c886f00ed8bd72b0044fad0ba8cef849b.Focus();
            }
        }
        private void PassengerBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                bool focused = cfd37a142f914ce5e13e843f9293e6275.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                c684c50b5796039b57cda93f9c2dbad77.Focus();
            }
        }
        private void PassengerBox4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                ce87f1e114c80737769d9dc3fd3d219e0.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                bool focused = c97305c24bc034428b12ec2e3ec055fe9.Focus();
            }
        }
        private void PassengerBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                bool focusedUp = c633dc173cfe8716ef6406bb2fb7ed290.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                bool focusedDown = cfd37a142f914ce5e13e843f9293e6275.Focus();
            }
        }
        private void PassengerBox6_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                bool focusedUp = cfed84366beb5bff1199fd6a6011298b6.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                bool focusedDown = ce87f1e114c80737769d9dc3fd3d219e0.Focus();
            }
        }
        private void GenerateReport()
        {
            ca6dbe012a2c11ac36c98d3194f12c068();
            if (AppShared.ConvertToInt32(cmb_Reports.SelectedValue) == AppConstant.AgentReport.AgentPaymentReports ||
                AppShared.ConvertToInt32(cmb_Reports.SelectedValue) == AppConstant.AgentReport.BalanceReport)
            {
                // Payment and balance reports are refused for split-seat entries, which a combo
                // text containing "Split Seat" identifies.
                if (cmb_RouteTimeCount.Text.ToString().Contains("Split Seat"))
                {
                    string varMsg = "Single Transaction Only";
                    ITSMessageBox.Show(varMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    bool focused = cmbJourneyDate.Focus();
                    c9d9d24613b1efb5e187dd041ba00e8ca = true;
                    return;
                }
            }
            try
            {
                DataTable dt = ceca1e8c285e48bf72d0f925ded3d9cc0.Copy();
                // The filter runs on a copy, so the shared table's default view is left untouched.
                // ToTable then keeps only the rows for the selected time count.
                dt.DefaultView.RowFilter = ("RT_RouteTimeID=" + AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue));
                dt = dt.DefaultView.ToTable();
                // When no row matches, no report opens and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used, even if several share the same time
                    // count.
                    cdbbe34d7e05d91cca8c43f33f0843407(dt.Rows[0]);
                    PROP_CurBookingVars PRP = cbd4fbc3c0f1d67baf51cc8fc7349e5dc();
                    PRP.ReportID = AppShared.ConvertToInt32(cmb_Reports.SelectedValue);
                    PRP.ReportName = AppShared.SafeString(cmb_Reports.Text);
                    ITSAgentReport report = new ITSAgentReport(PRP);
                    report.Show();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and the user sees no message.
                AppShared.ErrorLog("GenReport " + ex.ToString());
            }
            // The cursor is restored after the try block, so it is reset whether the report
            // opened, found no rows, or failed. The refusal above returns before reaching this
            // line.
            this.Cursor = Cursors.Default;
        }
        private void LoadBookingForm()
        {
            try
            {
                cd51ba1b33d3b0885f4cbc37b6a92e173 = false;
                cb362a66b87d8775dcdcec33b52b0c8f8 = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                c81c4ed73547a08f9719833ebc84d5f47.Visible = false;
                ccb637d27e3704a558a6a01442afab287.Visible = false;
                ServerDateTime = AppShared.GetServerDateTime;
                DateByCompanyHour = ITSBGW.FetchDateByCompanyDayHour(AppShared.Company_Id);
                // Pumping messages here lets the form repaint between the slower loading steps.
                System.Windows.Forms.Application.DoEvents();
                c83af05570ea8c5ccbe006c30a2f53558();
                // The tag holds the text "0", not a number, for any code that reads it back.
                ced0e3fea6ace2167feca21729f26436e.Tag = "0";
                GenerateDataFromXML();
                System.Windows.Forms.Application.DoEvents();
                c13ef6ab7d11926f7adcdcda30d428536.Text = "";
                c3f5e3b7d84e057b54297c660464f0738 = false;
                // Each new booking starts as the booked transaction type with an empty seat text,
                // so the '#' parsing starts from "".
                ce31da12173444a5cf6c9ed3c75b4de0f = AppShared.TransactionType.TypeBooked;
                c443ea17daf0c4c1da9100a49a8c88e61 = "";
                c801eafa3c61961d37d2baa199745ff51.Visible = false;
                c9dc6c39f24fd1aa9030a4d4f002846e3();
                c886f00ed8bd72b0044fad0ba8cef849b.Text = "";
                c97305c24bc034428b12ec2e3ec055fe9.Text = "";
                c684c50b5796039b57cda93f9c2dbad77.Text = "";
                cfd37a142f914ce5e13e843f9293e6275.Text = "";
                c633dc173cfe8716ef6406bb2fb7ed290.Text = "";
                ce87f1e114c80737769d9dc3fd3d219e0.Text = "";
                // This flag pair is set again after the earlier reset at the top, so these later
                // values are the ones that stay in force.
                c9d9d24613b1efb5e187dd041ba00e8ca = true;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                // The date computed for the company day hour is passed on here, after all the
                // fields have been cleared.
                c0263ff7a57aa07685a1a4a16a94b0efd(DateByCompanyHour);
                // The form is shown only when every step succeeds. Any exception is logged and the
                // form stays hidden.
                this.Show();
            }
            catch (Exception error)
            {
                AppShared.ErrorLog(error.ToString());
            }
        }

        private void c8d31f8db27b047bbacfe9253764eecfb(bool p_EnableMenu, bool p_ShowDragSeat)
        {
            setAllMenu(p_EnableMenu, p_ShowDragSeat);
        }

        /// <summary>
        /// True when the seat link is in the given mode.
        /// </summary>
        private bool ca7e706aad748368b03396be22100d5e2(string p_Mode)
        {
            return cf666243839d256bb9012a49d76b041be == p_Mode;
        }

        /// <summary>
        /// Puts the seat count taken from the seat into the number-of-seats box.
        /// </summary>
        private void cc36a54393d58e6c6e8290a26d5a18e5c(int p_SeatCount)
        {
            ced0e3fea6ace2167feca21729f26436e.Text = p_SeatCount.ToString();
            ced0e3fea6ace2167feca21729f26436e.Focus();
        }

        private void ca6dbe012a2c11ac36c98d3194f12c068()
        {
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Makes the service row the current one: selects it and refreshes the current trip.
        /// </summary>
        private void cdbbe34d7e05d91cca8c43f33f0843407(DataRow p_Row)
        {
            cmb_RouteTimeCount.SelectedValue = p_Row["RT_RouteTimeID"];
            cbd4fbc3c0f1d67baf51cc8fc7349e5dc();
        }

        private PROP_CurBookingVars cbd4fbc3c0f1d67baf51cc8fc7349e5dc()
        {
            return GetSelectedRouteDetails();
        }

        /// <summary>
        /// Fills the journey-date list and selects the company business date.
        /// </summary>
        private void c83af05570ea8c5ccbe006c30a2f53558()
        {
            cb2da8946bbabe70c74799c61f5f75d0f = true;
            AppShared.FillJourneyDateDropDown(out dtJourneyDate);
            cc45277572883c95b7f755aa18b19b4e0 = dtJourneyDate.Copy();
            drFilteredRow = cc45277572883c95b7f755aa18b19b4e0;
            cb2da8946bbabe70c74799c61f5f75d0f = false;
        }

        /// <summary>
        /// Clears the passenger and seat selection of the previous booking.
        /// </summary>
        private void c9dc6c39f24fd1aa9030a4d4f002846e3()
        {
            ced0e3fea6ace2167feca21729f26436e.Text = "";
            cfed84366beb5bff1199fd6a6011298b6.Text = "";
            arr_allSeatsfromServer = null;
            c65536811fd73af592bc0216f5c1114c7.Visible = false;
        }

        /// <summary>
        /// Sets the journey date of the screen.
        /// </summary>
        private void c0263ff7a57aa07685a1a4a16a94b0efd(DateTime p_JourneyDate)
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
        public static class AgentReport
        {
            public const int AgentPaymentReports = 9;
            public const int BalanceReport = 10;
        }
    }
}
