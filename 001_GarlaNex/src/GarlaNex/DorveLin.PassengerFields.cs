/*
 * Handles the passenger-entry side of the booking form. It turns a minutes count into a
 * day/hour/minute label, checks a journey date against a company's allowed window, and reads
 * per-company edit rights from cached tables. It also shows live character counts, filters age
 * keystrokes, and reacts when focus leaves the seat-count and phone boxes. The Tag of t_NoOfSeats
 * is shared state across calls: Messages.Msg_Tag_NoChange skips all seat-count handling, while an
 * empty Tag makes the seat-count handler reallocate the seat slot arrays and rebuild passenger
 * rows through Fill_PassengerPanel. The handler then clears the Tag again once validation passes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Holds the result of the latest name lookup in t_PhoneNumber_Leave; each lookup replaces
        /// the previous table.
        /// </summary>
        DataTable dtPassengerName = new DataTable();
        /// <summary>
        /// When true, leaving the seat-count box during a new booking without stop bookings returns
        /// before any seat handling.
        /// </summary>
        bool c8988b8de3493397b76de72f79761a8f8;
        #endregion

        /// <summary>
        /// Starts null; when set, a zero seat count resets its locked seat buttons to the chart
        /// colours.
        /// </summary>
        System.Windows.Forms.Panel SeatPanel = null;

        /// <summary>
        /// Treats ageCode as minutes, with mnt holding hours and hours holding the leftover
        /// minutes. For example, 1530 gives mnt 25 and hours 30, then day 1 and mnt 1, so the
        /// result is "1D:1H:30M". Exactly 24 hours is not turned into a day: 1440 gives "24H". Zero
        /// and negative input both give "".
        /// </summary>
        private string GetPassengerDetailMplanString(int ageCode)
        {
            string ageStr = "";
            if (ageCode == 0)
                return "";
            try
            {
                int day = 0;
                int mnt = 60;
                int hours = 24;
                mnt = ageCode / 60;
                hours = ageCode % 60;
                if (mnt > 24)
                {
                    day = mnt / 24;
                    mnt = mnt % 24;
                }
                if (day > 0)
                    ageStr = day + "D";
                // With both days and hours present the string is rebuilt whole rather than
                // appended. A colon is added before minutes only when the hour part is nonzero, so
                // 2910 (two days, no hours, 30 minutes) gives "2D30M".
                if (mnt > 0 && day > 0)
                    ageStr = day + "D:" + mnt + "H";
                else if (mnt > 0)
                    ageStr = ageStr + mnt + "H";
                if (hours > 0 && mnt > 0)
                    ageStr = ageStr + ":" + hours + "M";
                else if (hours > 0)
                    ageStr = ageStr + hours + "M";
            }
            catch { }
            return ageStr;
        }
        /// <summary>
        /// Returns true only when the cached route-minutes table has a row for the ticket's company
        /// and JM_JourneyStartDate lies inclusively between DateByCompanyHour minus JM_MinusFewDays
        /// days and DateByCompanyHour plus JM_PlusFewDays days. With 5 and 10 and a base of the
        /// 20th, the window runs from the 15th to the 30th. retmsg carries the window text only
        /// when a row exists but the date falls outside it; a missing table or row, or any
        /// exception, gives false with an empty message.
        /// </summary>
        private Boolean Check_With_Minus5_Plus10(TelsaRio.Class.PROP.PROP_SaveTicket p_PROP_SaveTicket, out string retmsg)
        {
            Boolean status = false;
            retmsg = "";
            try
            {
                // Filtering works on copies, so the shared cache's DefaultView and rows stay
                // untouched.
                System.Data.DataSet dsM4R = ITSCache.ds_Minutes4Route.Copy();
                if (dsM4R.Tables.Count > 0)
                {
                    System.Data.DataTable dt_m4r = new DataTable();
                    dt_m4r = dsM4R.Tables[0].Copy();
                    dt_m4r.DefaultView.RowFilter = "CM_CompanyID=" + p_PROP_SaveTicket.CM_CompanyID;
                    // ToTable keeps only the filtered rows; when several rows match, only the
                    // first is read.
                    dt_m4r = dt_m4r.DefaultView.ToTable();
                    if (dt_m4r.Rows.Count > 0)
                    {
                        DateTime FromStartDt = DateByCompanyHour;
                        DateTime ToEnd = DateByCompanyHour;
                        int minus5 = 0, plus10 = 10; ;
                        minus5 = AppShared.ConvertToInt32(dt_m4r.Rows[0]["JM_MinusFewDays"]);
                        plus10 = AppShared.ConvertToInt32(dt_m4r.Rows[0]["JM_PlusFewDays"]);
                        FromStartDt = FromStartDt.AddDays(minus5 * -1);
                        ToEnd = ToEnd.AddDays(plus10);
                        if (p_PROP_SaveTicket.JM_JourneyStartDate >= FromStartDt && p_PROP_SaveTicket.JM_JourneyStartDate <= ToEnd)
                            status = true;
                        else
                            retmsg = FromStartDt.ToString("dd-MMM-yyyy") + " To " + ToEnd.ToString("dd-MMM-yyyy"); ;
                    }
                }
            }
            catch { }
            return status;
        }

        /// <summary>
        /// Filters the cached agent user rights on CM_CompanyID equal to UserCode and reads both
        /// flags from the first matching row. Both outputs stay false when there is no table, no
        /// matching row, or when any step throws.
        /// </summary>
        private void CheckRights(int UserCode, out Boolean CanChangeDiscount, out Boolean CanChangeETicketPrice)
        {
            CanChangeDiscount = false;
            CanChangeETicketPrice = false;
            try
            {
                System.Data.DataSet dsRights = ITSCache.ds_AgentUserRights.Copy();
                if (dsRights.Tables.Count > 0)
                {
                    System.Data.DataTable dt_Rights = new DataTable();
                    dt_Rights = dsRights.Tables[0].Copy();
                    dt_Rights.DefaultView.RowFilter = "CM_CompanyID=" + UserCode;
                    dt_Rights = dt_Rights.DefaultView.ToTable();
                    if (dt_Rights.Rows.Count > 0)
                    {
                        CanChangeDiscount = AppShared.ConvertToBoolean(dt_Rights.Rows[0]["OS_AllowToChangeDiscount"]);
                        CanChangeETicketPrice = AppShared.ConvertToBoolean(dt_Rights.Rows[0]["OS_AllowToChangeEticketPrice"]);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Each of these handlers looks up a label and a TextBox by name in pnlPaxEntry and shows
        /// the box's current length. A name not found there makes the indexer return null, so the
        /// Text access then throws.
        /// </summary>
        private void t_Age_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblage"];
            System.Windows.Forms.TextBox txt_age = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["t_Age"];
            l_rem_char.Text = txt_age.Text.Length.ToString();
        }
        private void t_Name_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblName"];
            System.Windows.Forms.TextBox txt_Name = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["t_Name"];
            l_rem_char.Text = txt_Name.Text.Length.ToString();
        }
        private void cb_city_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblCity"];
            System.Windows.Forms.TextBox txt_city = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["cb_city"];
            l_rem_char.Text = txt_city.Text.Length.ToString();
        }


        private void cb_icard_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblIDetails"];
            System.Windows.Forms.TextBox txt_icard = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["cb_icard"];
            l_rem_char.Text = txt_icard.Text.Length.ToString();
        }
        private void txtIDNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblIDNumber"];
            System.Windows.Forms.TextBox txt_IDNumber = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["txtIDNumber"];
            l_rem_char.Text = txt_IDNumber.Text.Length.ToString();
        }
        private void txtRemarks_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblRemarks"];
            System.Windows.Forms.TextBox txt_remarks = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["txtRemarks"];
            l_rem_char.Text = txt_remarks.Text.Length.ToString();
        }
        private void cb_discount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblDisco"];
            System.Windows.Forms.TextBox txt_dis = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["cb_discount"];
            l_rem_char.Text = txt_dis.Text.Length.ToString();
        }
        private void cb_freshh_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Label l_rem_char = (System.Windows.Forms.Label)pnlPaxEntry.Controls["lblfresh"];
            System.Windows.Forms.TextBox txt_fresh = (System.Windows.Forms.TextBox)pnlPaxEntry.Controls["cb_freshh"];
            l_rem_char.Text = txt_fresh.Text.Length.ToString();
        }
        /// <summary>
        /// These two counters use form fields directly rather than a lookup in pnlPaxEntry.
        /// </summary>
        private void t_PhoneNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            txtPhoneNumberLength.Text = t_PhoneNumber.Text.Length.ToString();
        }
        private void t_Text_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            txtTextLength.Text = t_Text.Text.Length.ToString();
        }
        private void t_Age_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Only numerics are allowed
            int kk = e.KeyChar;
            // Lets through only the digits 0 to 9 (codes 48 to 57) and backspace (8); every other
            // character is suppressed.
            if ((kk >= 48 && kk <= 57) || kk == 8)
            {
                // While fetch-all-passenger-detail is checked, backspace is refused with a
                // message.
                if (kk == 8 && chkFetchAllPaxDetail.Checked)
                {
                    ITSMessageBox.Show("Age null not allowed ", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    e.Handled = true;
                    return;
                }

                e.Handled = false;
                return;
            }

            e.Handled = true;
        }
        /// <summary>
        /// Runs when focus leaves the seat-count box. It checks booking state, clears rows and
        /// releases locked seats for a zero count, and enforces the count limits. With an empty Tag
        /// it rebuilds the passenger rows. An early return on a failed check leaves the Tag
        /// unchanged.
        /// </summary>
        private void t_NoOfSeats_Leave(object sender, EventArgs e)
        {
            if (AppShared.SafeString(t_NoOfSeats.Tag) == Messages.Msg_Tag_NoChange)
                return;
            // Lets pending window messages run before the booking-state checks read the form.
            System.Windows.Forms.Application.DoEvents();
            if ((!hasStopBookings) && (currentTransactionType == AppShared.TransactionType.NewBooking))
            {
                if (c8988b8de3493397b76de72f79761a8f8)
                {
                    return;
                }
            }
            else if ((hasStopBookings) && (currentTransactionType == AppShared.TransactionType.NewBooking))
            {
                // A new booking on a trip with stop bookings cannot go on; focus returns to the
                // seat-count box.
                ITSMessageBox.Show("Trip Price Is Not Found For Seat No." + lblServiceDetails.Text, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                t_NoOfSeats.Focus();
                return;
            }

            System.Windows.Forms.Application.DoEvents();
            if (t_NoOfSeats.Text == "0")
            {
                t_NoOfSeats.Text = "0";

                // The same panel choice as in Fill_PassengerPanel, so the rows cleared here are
                // the ones that method builds.
                System.Windows.Forms.Panel p = (chkFetchAllPaxDetail.Checked || this.SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ?
                                                        pnl_multiSeat : pnl_currentBookingSeats;
                p.Controls.Clear();
                if (SeatPanel != null)
                {
                    System.Windows.Forms.Control.ControlCollection con = SeatPanel.Controls;
                    foreach (System.Windows.Forms.Control c_loc in con)
                    {
                        // Only enabled, visible buttons still in lockedSeatColor go back to the
                        // chart colours; other seats keep their state.
                        if (c_loc is System.Windows.Forms.Button && ((c_loc as System.Windows.Forms.Button).BackColor == lockedSeatColor))
                        {
                            if ((c_loc as System.Windows.Forms.Button).Enabled)
                                if ((c_loc as System.Windows.Forms.Button).Visible)
                                {
                                    (c_loc as System.Windows.Forms.Button).BackColor = AppShared.ChartSeatBackColor;
                                    (c_loc as System.Windows.Forms.Button).ForeColor = System.Drawing.Color.Black;
                                }
                        }
                    }
                }
                cecb11e16585d6f60f6b49d30766db4be.Focus();
            }
            else
            {
                c58bd08901e23bd5781678e880891bbbf.Visible = false;
            }
            // More than four seats needs either the fetch-all checkbox or the company right.
            // Otherwise the count is reset to AppShared.MinSeatPassengers and focus is kept here.
            if (AppShared.ConvertToInt32(t_NoOfSeats.Text) > 4)
            {
                if (!chkFetchAllPaxDetail.Checked)
                {
                    if (!(this.SelectedCompanyRights.OS_AllowToFetchAllPaxDetail))
                    {
                        ITSMessageBox.Show(Messages.Msg_InvalidPassengerData, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        t_NoOfSeats.Text = AppShared.MinSeatPassengers;
                        t_NoOfSeats.Focus();
                        return;
                    }
                }
            }
            // New arrays sized to the count discard every earlier seat slot number, option, fare
            // and category before the rows are rebuilt.
            if (AppShared.SafeString(t_NoOfSeats.Tag) == "")
            {
                seatSlotNos = new String[AppShared.ConvertToInt32(t_NoOfSeats.Text)];
                seatSlotOptions = new String[AppShared.ConvertToInt32(t_NoOfSeats.Text)];
                seatSlotFares = new String[AppShared.ConvertToInt32(t_NoOfSeats.Text)];
                seatSlotCategories = new String[AppShared.ConvertToInt32(t_NoOfSeats.Text)];
                Fill_PassengerPanel("");
            }

            // With the checkbox checked, fewer than four seats is refused, and exactly four passes
            // both limits. Rows have already been rebuilt by this point, and the Tag is not
            // cleared.
            if (AppShared.ConvertToInt32(t_NoOfSeats.Text) < 4)
            {
                if (chkFetchAllPaxDetail.Checked)
                {
                    ITSMessageBox.Show(Messages.Msg_InvalidPassengerData, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    t_NoOfSeats.Focus();
                    return;
                }
            }

            // An empty Tag makes the next leave rebuild the rows again unless the Tag is set to
            // Messages.Msg_Tag_NoChange first.
            t_NoOfSeats.Tag = "";
        }
        private void chkFetchAllPaxDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes the look; the checkbox state itself is read later by the seat-count and
            // panel code.
            chkFetchAllPaxDetail.FlatStyle = FlatStyle.Flat;
        }
        /// <summary>
        /// Runs only while both flags are false and the trimmed phone number is not empty. The
        /// value that AppShared.ValidatePhoneNo gives back is what is sent to the name lookup,
        /// together with the selected route's company.
        /// </summary>
        private void t_PhoneNumber_Leave(object sender, EventArgs e)
        {
            if (cb362a66b87d8775dcdcec33b52b0c8f8 == false)
                if (c4fb1901ab4e3ba6ed6e65842a3a5087c == false)
                {
                    PROP_CurBookingVars _clsPropBookingVars = this.GetSelectedRouteDetails();
                    if (t_PhoneNumber.Text.Trim() != "")
                    {
                        String PassName = "";
                        String Backup_PassName = t_PassengerName.Text;
                        if (AppShared.ValidatePhoneNo(t_PhoneNumber.Text.Trim(), out PassName))
                        {
                            dtPassengerName = ITSBGW.FetchPassengerName(PassName, _clsPropBookingVars.CM_CompanyID);
                            if (dtPassengerName.Rows.Count > 0)
                            {
                                string fetched_name = dtPassengerName.Rows[0]["JD_PassengerName"].ToString().Trim();
                                // The first row's name wins; an empty fetched name keeps what was
                                // typed, and no rows leaves the name box untouched.
                                t_PassengerName.Text = ((fetched_name == "") ? Backup_PassName : fetched_name);

                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Rebuilds the passenger rows for the seat count of the search bar, in the panel the
        /// passenger readers and the save use.
        /// </summary>
        private void Fill_PassengerPanel(string seatNos)
        {
            // A count that is not a number goes through AppShared.ConvertToInt32 before it reaches
            // BindPassengerRows.
            BindPassengerRows((chkFetchAllPaxDetail.Checked || this.SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_multiSeat : pnl_currentBookingSeats,
                AppShared.ConvertToInt32(t_NoOfSeats.Text), seatNos);
        }
    }
}
