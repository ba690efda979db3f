/*
 * Builds a floating action panel for one booking found by PNR, then sends its link and button
 * clicks on to the form's cancel, reprint, modify, send and seat-change routines. LoadBookingByPNR
 * reads the booking rows and keeps the PNR, phone, e-mail and seat count in form fields. For three
 * status values it fills pnlBookingActions with links whose enabled state depends on the booking
 * type and on the rights of the booking's user. The click handlers read mPNRNo back from the
 * fields, so they act on whatever PNR it holds, normally the last one loaded.
 */
using System;
using System.Windows.Forms;

namespace GarlaNex
{

    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Reset and restarted each time a panel is built for a found booking; it is not read in
        /// these methods.
        /// </summary>
        System.Diagnostics.Stopwatch mBookingWatch = new System.Diagnostics.Stopwatch();
        string mCustomerEmail;
        string mCustomerPhone;
        bool mMultipleSeats;
        int mNumberOfSeats;
        /// <summary>
        /// Both input and state: the caller sets it before LoadBookingByPNR, which removes a table
        /// string from it in place, and the click handlers later convert it back to an integer.
        /// </summary>
        string mPNRNo;
        #endregion


        /// <summary>
        /// Returns true whenever at least one booking row comes back for the PNR and agent, even if
        /// the status leads to no panel being built; status chooses whether links are built and is
        /// copied into their Tag.
        /// </summary>
        private bool LoadBookingByPNR(int status)
        {
            bool functionReturnValue = false;
            try
            {
                Application.DoEvents();

                // Prepare the information about the Booking
                mNumberOfSeats = 0;
                string[] arrlSeatsBook = new string[0];
                int n_PNRNo = 0;
                // Replace removes every occurrence of the table string. If mPNRNo is null this
                // throws, the catch logs it, and the method returns false.
                mPNRNo = mPNRNo.Replace(StringTable.Get(43187), "");
                int lngAvailable = 0;
                // A value that does not parse leaves lngAvailable at 0, and the query still runs
                // with 0.
                if (int.TryParse(mPNRNo, out n_PNRNo))
                {
                    lngAvailable = AppShared.ConvertToInt32(n_PNRNo);
                }
                // Cleared before the query so that, when no row is found, these fields are empty
                // instead of holding the previous booking's contact details.
                mCustomerPhone = "";
                mCustomerEmail = "";

                System.Data.DataTable dtFullPNR = ITSBGW.FetchAllBookingDataByPNRNO(lngAvailable, AppShared.Agent_ID);
                if (dtFullPNR.Rows.Count > 0)
                {
                    functionReturnValue = true;
                    mCustomerPhone = AppShared.SafeString(dtFullPNR.Rows[0]["Customer_PhoneNo1"]);
                    mCustomerEmail = AppShared.SafeString(dtFullPNR.Rows[0]["Customer_Email"]);
                    int n_Status = AppShared.ConvertToInt32(dtFullPNR.Rows[0]["BP_Status"]);
                    // The seat count comes from the first row, while the loop below takes one seat
                    // number from each row; for example, three rows with BP_NumberOfSeats 3 fill
                    // the array with three seat numbers.
                    mNumberOfSeats = AppShared.ConvertToInt32(dtFullPNR.Rows[0]["BP_NumberOfSeats"]);
                    arrlSeatsBook = new string[mNumberOfSeats];
                    for (int i = 0; i <= dtFullPNR.Rows.Count - 1; i++)
                    {
                        arrlSeatsBook[i] = AppShared.SafeString(dtFullPNR.Rows[i]["BP_SeatNo"]);
                    }

                    // Reset the Booking Contents so that only the current transaction(s) displayed
                    pnlBookingActions.Width = 486;
                    // Removes the previous booking's links, checkboxes and button before new ones
                    // are added.
                    pnlBookingActions.Controls.Clear();
                    pnlBookingActions.Refresh();

                    mBookingWatch.Reset();
                    mBookingWatch.Start();
                    Application.DoEvents();
                    
                    // Get the rights of the Agent Using this Software
                    AppShared.AgentRights Rights = new AppShared.AgentRights();
                    // Rights are worked out from the user id on the booking's first row and decide
                    // which links are enabled below.
                    Rights = AppShared.SetUserRights(AppShared.ConvertToInt32(dtFullPNR.Rows[0]["BP_FKUsersID"]));

                    mMultipleSeats = (mNumberOfSeats > 1);
                    // Column for all six links: 330 when there are three or more seats (with the
                    // panel narrowed to 456 below), otherwise 350 on the 486-wide panel.
                    int lngLeft = (mNumberOfSeats > 2) ? 330 : 350;

                    // Only these three statuses build the panel. Any other status leaves it
                    // emptied, with its visibility unchanged, and the method still returns true.
                    switch (status)
                    {
                        case (int)AppShared.Status.Confirmed:
                        case (int)AppShared.Status.Confirmed_To_Be_Paid:
                        case (int)AppShared.Status.InTransit:
                            pnlBookingActions.Height = 50;
                            pnlBookingActions.BringToFront();

                            if (mNumberOfSeats > 2)
                            {

                                // Width must be set for more than 2 seats....
                                pnlBookingActions.Height = 70;
                                pnlBookingActions.Width = 456;
                            }

                            LinkLabel cancelAgent = new LinkLabel();
                            cancelAgent.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            cancelAgent.LinkColor = System.Drawing.Color.White;
                            cancelAgent.LinkClicked += lnkCancelBooking_LinkClicked;
                            cancelAgent.Location = new System.Drawing.Point(lngLeft, 4);
                            // Reads Clear when the row's status is Cancelled;
                            // lnkCancelBooking_LinkClicked turns Clear into 0 and any other text
                            // into 1.
                            cancelAgent.Text = ((n_Status == (int)AppShared.Status.Cancelled) ? "Clear" : "Cancel");
                            // The first four links carry the caller's status as a string in Tag.
                            cancelAgent.Tag = status.ToString();
                            cancelAgent.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);
                            pnlBookingActions.Controls.Add(cancelAgent);
                            // Booking type codes are compared as exact, case-sensitive strings
                            // against the first row's value.
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "TT")
                            {
                                cancelAgent.Enabled = Rights.ABRM_AllowPhoneOnHold;
                            }
                            else
                            {
                                cancelAgent.Enabled = true;
                            }

                            pnlBookingActions.Height += 25;

                            LinkLabel cancelPhone = new LinkLabel();
                            cancelPhone.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            cancelPhone.LinkColor = System.Drawing.Color.White;
                            cancelPhone.LinkClicked += lnkCancelTicket_LinkClicked;
                            cancelPhone.Location = new System.Drawing.Point(lngLeft, 24);
                            cancelPhone.Text = ("Cancel");
                            cancelPhone.Tag = status.ToString();
                            cancelPhone.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);

                            // Each known type is tied to its own right; any other type leaves this
                            // link enabled.
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "AT")
                            {
                                cancelPhone.Enabled = Rights.CancelAgentTKT;
                            }
                            else if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "IP")
                            {
                                cancelPhone.Enabled = Rights.AllowCardBookingCancel;
                            }
                            else if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "TT")
                            {
                                cancelPhone.Enabled = Rights.CancelAgentPhoneTKT;
                            }
                            else
                            {
                                cancelPhone.Enabled = true;
                            }
                            pnlBookingActions.Controls.Add(cancelPhone);
                            pnlBookingActions.Height += 25;

                            LinkLabel btRP = new LinkLabel();
                            btRP.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            btRP.LinkColor = System.Drawing.Color.White;
                            btRP.LinkClicked += lnkReprint_LinkClicked;
                            btRP.Location = new System.Drawing.Point(lngLeft, 44);
                            btRP.Text = ("Reprint");
                            btRP.Tag = status.ToString();
                            btRP.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);
                            // For TT bookings reprint is always allowed; for every other type it
                            // depends on ReprintAgentTKT.
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "TT")
                            {
                                btRP.Enabled = true;
                            }
                            else
                            {
                                btRP.Enabled = Rights.ReprintAgentTKT;
                            }
                            pnlBookingActions.Controls.Add(btRP);
                            pnlBookingActions.Height += 25;
                            LinkLabel modUser = new LinkLabel();
                            modUser.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            modUser.LinkColor = System.Drawing.Color.White;
                            modUser.LinkClicked += lnkModify_LinkClicked;
                            modUser.Location = new System.Drawing.Point(lngLeft, 64);
                            modUser.Text = ("Modify");
                            modUser.Tag = status.ToString();
                            modUser.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);
                            modUser.Enabled = true;
                            // Starts enabled, and each matching type then overrides it with its
                            // own right, so unknown types stay enabled.
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "AT")
                            {
                                modUser.Enabled = Rights.ModifyAgentTKT;
                            }
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "TT")
                            {
                                modUser.Enabled = Rights.ModifyAgentPhoneTKT;
                            }
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "IP")
                            {
                                modUser.Enabled = Rights.AllowModifyCardBooking;
                            }
                            pnlBookingActions.Controls.Add(modUser);
                            pnlBookingActions.Height += 25;

                            LinkLabel btMail = new LinkLabel();
                            btMail.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            btMail.LinkColor = System.Drawing.Color.White;
                            btMail.LinkClicked += lnkSendEmail_LinkClicked;
                            btMail.Location = new System.Drawing.Point(lngLeft, 84);
                            btMail.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);
                            btMail.Text = "Send Email";
                            // Send Email is disabled for TT bookings whatever the rights allow.
                            if (dtFullPNR.Rows[0]["BP_BookingType"].ToString() == "TT")
                            {
                                btMail.Enabled = false;
                            }
                            else
                            {
                                btMail.Enabled = Rights.AllowSendEmail;
                            }
                            pnlBookingActions.Controls.Add(btMail);

                            LinkLabel btSMS = new LinkLabel();
                            btSMS.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                            btSMS.LinkColor = System.Drawing.Color.White;
                            btSMS.LinkClicked += lnkSendSMS_LinkClicked;
                            btSMS.Location = new System.Drawing.Point(lngLeft, 104);
                            btSMS.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Underline);
                            btSMS.Text = "Send SMS";
                            // Send SMS is the only link that checks no booking type.
                            btSMS.Enabled = Rights.AllowSendSMS;
                            pnlBookingActions.Controls.Add(btSMS);

                            System.Windows.Forms.Application.DoEvents();

                            // Seat layout cursor: x stays 0, y starts at 5, and lngSeatNo counts
                            // width used in the current row against a limit of 35.
                            int lngX = 0;
                            int lngY = 5;
                            int lngSeatNo = 0;

                            System.Windows.Forms.Label lblLine;
                            // The khaki strip is added only for more than one seat. Because lngY
                            // is 5 here, it sits at y -20.
                            if (mNumberOfSeats > 1)
                            {
                                lblLine = new System.Windows.Forms.Label();
                                lblLine.Name = StringTable.Get(42593);
                                lblLine.Width = pnlBookingActions.Width;
                                lblLine.Height = 15;
                                lblLine.BackColor = System.Drawing.Color.Khaki;
                                lblLine.BringToFront();
                                lblLine.Location = new System.Drawing.Point(3, lngY - 25);

                                pnlBookingActions.Controls.Add(lblLine);
                            }

                            int i_1;
                            // Trace: each seat adds 36 to lngSeatNo, which is always over 35, so
                            // after every seat but the last, lngY grows by 30 and the counter
                            // resets. Seats therefore stand one per row at y 5, 35, 65 and so on,
                            // and the panel grows 20 per seat.
                            for (i_1 = 0; i_1 <= arrlSeatsBook.Length - 1 && arrlSeatsBook.Length > 0; i_1++)
                            {
                                if (lngSeatNo <= 35)
                                {
                                    System.Windows.Forms.CheckBox chkSeat;
                                    chkSeat = new System.Windows.Forms.CheckBox();
                                    chkSeat.Name = StringTable.Get(61927) + (i_1 + 1);
                                    chkSeat.Text = arrlSeatsBook[i_1];
                                    chkSeat.ForeColor = System.Drawing.Color.Yellow;
                                    chkSeat.Checked = false;
                                    chkSeat.AutoSize = true;
                                    chkSeat.Size = new System.Drawing.Size(50, 30);
                                    chkSeat.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Bold);
                                    chkSeat.Location = new System.Drawing.Point(lngX, lngY);
                                    pnlBookingActions.Controls.Add(chkSeat);
                                    pnlBookingActions.Height += 20;
                                    System.Windows.Forms.Application.DoEvents();
                                    lngX = 0;
                                    lngSeatNo += 36;
                                    // The last seat does not advance lngY, so lngY ends at 5 + 30
                                    // × (seats − 1), for example 65 for three seats.
                                    if (lngSeatNo > 35 && i_1 != arrlSeatsBook.Length - 1)
                                    {
                                        lngY += 30;
                                        lngX = 0;
                                        lngSeatNo = 0;
                                    }
                                }
                            }
                            Application.DoEvents();

                            // Move the button down when there are several seats
                            if (mNumberOfSeats > 1)
                            {
                                // Places the seat button one row below the last checkbox: for
                                // three seats, lngY goes from 65 to 95.
                                lngY += 30;
                            }

                            // ReSize Height Manually....
                            if (mNumberOfSeats >= 32)
                            {
                                // The table replaces the height built up so far. Counts that match
                                // no branch, one and three, keep the built-up height: three seats
                                // give 70 + 4×25 + 3×20 = 230, and one seat gives 50 + 100 + 20 =
                                // 170.
                                pnlBookingActions.Height = 270;
                            }
                            else if (mNumberOfSeats >= 23)
                            {
                                pnlBookingActions.Height = 249;
                            }
                            else if (mNumberOfSeats >= 18)
                            {
                                pnlBookingActions.Height = 229;
                            }
                            else if (mNumberOfSeats >= 12)
                            {
                                pnlBookingActions.Height = 209;
                            }
                            else if (mNumberOfSeats >= 8)
                            {
                                pnlBookingActions.Height = 189;
                            }
                            else if (mNumberOfSeats >= 6)
                            {
                                pnlBookingActions.Height = 169;
                            }
                            else if (mNumberOfSeats >= 4)
                            {
                                pnlBookingActions.Height = 149;
                            }
                            else if (mNumberOfSeats == 2)
                            {
                                pnlBookingActions.Height = 129;
                            }

                            System.Windows.Forms.Button btnSeats;
                            if (mNumberOfSeats > 1)
                            {
                                // The button appears only for several seats and opens the
                                // seat-change view through btnSelectedSeats_Click.
                                btnSeats = new System.Windows.Forms.Button();
                                btnSeats.Name = StringTable.Get(38271);
                                btnSeats.Text = StringTable.Get(61942);
                                btnSeats.Font = new System.Drawing.Font(StringTable.Get(24219), 8.0F, System.Drawing.FontStyle.Bold);
                                btnSeats.Location = new System.Drawing.Point(3, lngY);
                                // Spans the panel's current width less 8 pixels, which is 448 when
                                // three or more seats narrowed the panel to 456.
                                btnSeats.Size = new System.Drawing.Size(pnlBookingActions.Width - 8, 20);
                                btnSeats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                btnSeats.BackColor = System.Drawing.Color.WhiteSmoke;
                                btnSeats.ForeColor = System.Drawing.Color.Red;
                                btnSeats.Click += btnSelectedSeats_Click;
                                pnlBookingActions.Controls.Add(btnSeats);
                            }

                            // LinkLabel derives from Label, so this raises the six links and the
                            // khaki strip above the checkboxes and button in z-order.
                            foreach (System.Windows.Forms.Control control in pnlBookingActions.Controls)
                            {
                                if (control is System.Windows.Forms.Label)
                                {
                                    (control as System.Windows.Forms.Label).BringToFront();
                                }
                            }

                            // Final margin, giving for example 230 + 40 = 270 for three seats, 129
                            // + 40 = 169 for two, and 170 + 20 = 190 for one.
                            pnlBookingActions.Height += mMultipleSeats ? 40 : 20;
                            pnlBookingActions.Visible = true;
                            pnlBookingActions.BringToFront();
                            Application.DoEvents();


                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown. The return value is whatever was set
                // before the throw, so a failure after rows were found still returns true.
                AppShared.ErrorLog(ex.ToString());
            }

            return functionReturnValue;
        }


        #region Booking action panel
        /// <summary>
        /// Puts the phone booking on hold, or releases it when the link reads "Clear".
        /// </summary>
        private void lnkCancelBooking_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the PNR into EnterPNRNumber before the call. The second argument is 0 when
            // the clicked link reads Clear and 1 otherwise.
            EnterPNRNumber = mPNRNo;
            ValidateSeatStatus(false, ((LinkLabel)sender).Text == "Clear" ? 0 : 1);
            pnlBookingActions.Visible = false;
        }

        /// <summary>
        /// Cancels the whole PNR.
        /// </summary>
        private void lnkCancelTicket_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlBookingActions.Visible = false;
            // The panel is hidden first, then the PNR string is converted to an integer for the
            // cancel routine.
            xbtn_Cancel_Click(AppShared.ConvertToInt32(mPNRNo), false);
        }

        /// <summary>
        /// Reprints the ticket of the PNR.
        /// </summary>
        private void lnkReprint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlBookingActions.Visible = false;
            // ShowDialog is modal and blocks until the mark-up dialog closes, so printing starts
            // only after that.
            new ITSMarkUp().ShowDialog();
            PrintTickets(AppShared.ConvertToInt32(mPNRNo));
        }

        /// <summary>
        /// Loads the PNR into the screen for modification.
        /// </summary>
        private void lnkModify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlBookingActions.Visible = false;
            viewBookingDetail(AppShared.ConvertToInt32(mPNRNo), true);
        }

        /// <summary>
        /// Opens the send panel for e-mail with the booking's PNR.
        /// </summary>
        private void lnkSendEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Puts the PNR into txt_SetPNRNo before handing the link's sender and event args to
            // the shared e-mail handler.
            txt_SetPNRNo.Text = mPNRNo;
            lblEmail_LinkClicked(sender, e);
        }

        /// <summary>
        /// Opens the send panel for SMS with the booking's PNR.
        /// </summary>
        private void lnkSendSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same hand-off as for e-mail, but to the SMS handler.
            txt_SetPNRNo.Text = mPNRNo;
            lblEmailSMS_LinkClicked(sender, e);
        }

        /// <summary>
        /// Takes the seats ticked on the action panel to the seat-change confirmation: the ticked
        /// seats are given up and the others kept when Yes is pressed (btnYes_Click).
        /// </summary>
        private void btnSelectedSeats_Click(object sender, EventArgs e)
        {
            // Cleared first so that repeated clicks do not pile up copies from earlier clicks.
            flowLayoutPanel1.Controls.Clear();
            foreach (Control ctl in pnlBookingActions.Controls)
            {
                if (ctl is CheckBox)
                {
                    // Only the seat text and ticked state are copied onto a fresh checkbox; the
                    // panel's own checkboxes stay in pnlBookingActions.
                    CheckBox chkSeat = new CheckBox();
                    chkSeat.Text = ctl.Text;
                    chkSeat.AutoSize = true;
                    chkSeat.Checked = (ctl as CheckBox).Checked;
                    flowLayoutPanel1.Controls.Add(chkSeat);
                }
            }
            lblPNRNo.Text = mPNRNo;
            pnlBookingActions.Visible = false;
            // The panel is hidden before the ticket view is shown with lblPNRNo already set.
            showTicketDiv(true);
        }
        #endregion
    }
}
