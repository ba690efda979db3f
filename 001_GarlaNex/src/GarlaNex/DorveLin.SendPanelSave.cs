/*
 * Saves either an email address or a mobile number, chosen by _EmailSms, against the booking whose
 * PNR number is typed in txt_SetPNRNo, then sends that booking's details through SaveSMS.
 * pictureSave_Click runs ReadBookingContact first, then validates textBox1 and asks the user to
 * confirm. It then writes the contact through ITSBGW.UpdatePassengerEmailID, re-reads the booking,
 * and fills a PROP_SaveTicket for SaveSMS. Pressing Enter in the PNR box runs the same path. The
 * other handlers close the panel, change picture borders on hover, or open the feedback dialog.
 */
namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Prviate Variables
        /// <summary>
        /// Selects which branch of pictureSave_Click runs; a value other than Email or Sms makes a
        /// save click only read the booking contact and then return.
        /// </summary>
        private AppShared.EmailSms _EmailSms;
        private GarlaNex.PROP_CurBookingVars curBookingVar;
        /// <summary>
        /// Passed unchanged as the email argument in the SMS branch, and shown to the user as the
        /// recipient after an email send.
        /// </summary>
        private string strBookingMailText;
        /// <summary>
        /// Passed as the third argument of UpdatePassengerEmailID in the email branch, the same
        /// slot the SMS branch fills with the new mobile number.
        /// </summary>
        private string strBookingMsgText;
        private System.Windows.Forms.TextBox txt_FeedBack;
        private System.Windows.Forms.TextBox txt_SetPNRNo;
        private System.Windows.Forms.PictureBox pictureSave;
        private System.Windows.Forms.PictureBox pictureClose;
        #endregion

        #region User Defined Methods
        private void pictureSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The PNR number is parsed once here and used for the update, the fetch and the
                // message properties alike.
                int intPNRNO = AppShared.ConvertToInt32(this.txt_SetPNRNo.Text);
                // Runs before any validation, so the booking's stored contact is read even when
                // the click then stops at a validation message.
                ReadBookingContact(intPNRNO);
                if ((this._EmailSms == AppShared.EmailSms.Email))
                {
                    // The blank check comes before the format check, so an empty box gets the
                    // "add" message rather than "invalid".
                    if ((AppShared.SafeString(this.textBox1.Text) == ""))
                    {
                        ITSMessageBox.Show("PLEASE ADD EMAIL ADDRESS", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                        // Selecting the whole text before focusing lets the user overwrite the bad
                        // entry by typing.
                        this.textBox1.SelectionStart = 0;
                        this.textBox1.SelectionLength = this.textBox1.Text.Length;
                        this.textBox1.Focus();
                        return;
                    }
                    if ((AppShared.ValidateEmailAddress(this.textBox1.Text.Trim()) == false))
                    {
                        ITSMessageBox.Show("INVALID EMAIL ADDRESS", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                        this.textBox1.SelectionStart = 0;
                        this.textBox1.SelectionLength = this.textBox1.Text.Length;
                        this.textBox1.Focus();
                        return;
                    }
                    // Answering No closes the panel without updating or sending anything.
                    if ((ITSMessageBox.Show("Do You Want To Save This Email Address In Passenger Details And Send Mail To Passenger ?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.No))
                    {
                        CloseForm();
                        return;
                    }
                    // Only the trimmed text is stored, so surrounding spaces typed by the user are
                    // dropped.
                    ITSBGW.UpdatePassengerEmailID(intPNRNO, this.textBox1.Text.Trim(), this.strBookingMsgText);
                    // Fetched after the update, so the email copied into JM_EmailID below comes
                    // from the stored row and not from the text box.
                    System.Data.DataTable dtblBooking = ITSBGW.FetchAllBookingDataByPNRNO(intPNRNO, AppShared.Agent_ID);
                    // With no rows nothing is sent and no success message appears, but the contact
                    // update above has already run and the panel still closes.
                    if ((dtblBooking.Rows.Count > 0))
                    {
                        // The ticket properties start from the logged-in agent's ID, city, branch
                        // and branch user held in AppShared.
                        TelsaRio.Class.PROP.PROP_SaveTicket objProp = new TelsaRio.Class.PROP.PROP_SaveTicket(AppShared.Agent_ID, AppShared.Agent_CityID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                        objProp.CM_CompanyID = AppShared.ConvertToInt32(dtblBooking.Rows[0]["CM_CompanyID"]);
                        objProp.CM_CompanyName = this.curBookingVar.CompanyName;
                        objProp.JM_PNRNO = intPNRNO;
                        // Every send from this panel is typed as a booked-ticket message with
                        // pickup ID 0, whichever contact was changed.
                        objProp.TranType = EnumMessageType.TICKET_BOOKED;
                        objProp.PM_PickupID = 0;
                        objProp.BTM_BookingTypeID = AppShared.ConvertToInt32(dtblBooking.Rows[0]["BTM_BookingTypeID"]);
                        // One-element arrays, since this panel always handles a single PNR; the
                        // phone array holds the mobile number read from the stored row.
                        objProp.PNRNoAry = new string[] {
                                intPNRNO.ToString()};
                        objProp.PassengerPhoneAry = new string[] {
                                AppShared.SafeString(dtblBooking.Rows[0]["PM_Passengermobile"])};
                        objProp.JM_EmailID = AppShared.SafeString(dtblBooking.Rows[0]["PM_Passengeremailid"]);
                        SaveSMS(objProp);
                        ITSMessageBox.Show("Email Saved in Passenger Details and Booking Details Send Successfully" + System.Environment.NewLine + System.Environment.NewLine + "To" + System.Environment.NewLine + this.strBookingMailText + System.Environment.NewLine + System.Environment.NewLine + "Via Email", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    }
                    CloseForm();
                    this.cmb_tocity.Focus();
                }
                else if ((this._EmailSms == AppShared.EmailSms.Sms))
                {
                    string strMobileNo = "";
                    if ((AppShared.SafeString(this.textBox1.Text) == ""))
                    {
                        ITSMessageBox.Show("PLEASE ADD MOBILE NUMBER", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                        this.textBox1.SelectionStart = 0;
                        this.textBox1.SelectionLength = this.textBox1.Text.Length;
                        this.textBox1.Focus();
                        return;
                    }
                    // ValidatePhoneNo hands back strMobileNo, and that value, not the raw box
                    // text, is the one saved and shown in the success message.
                    if ((AppShared.ValidatePhoneNo(this.textBox1.Text.Trim(), out strMobileNo) == false))
                    {
                        ITSMessageBox.Show("INVALID MOBILE NUMBER", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                        this.textBox1.SelectionStart = 0;
                        this.textBox1.SelectionLength = this.textBox1.Text.Length;
                        this.textBox1.Focus();
                        return;
                    }
                    if ((ITSMessageBox.Show("Do You Want To Save This Mobile Number In Passenger Details And Send SMS To Passenger ?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.No))
                    {
                        CloseForm();
                        return;
                    }
                    // The existing email from ReadBookingContact is passed back with the new
                    // number, so this call is used here to change the mobile number.
                    ITSBGW.UpdatePassengerEmailID(intPNRNO, this.strBookingMailText, strMobileNo);
                    System.Data.DataTable dtblBooking = ITSBGW.FetchAllBookingDataByPNRNO(intPNRNO, AppShared.Agent_ID);
                    if ((dtblBooking.Rows.Count > 0))
                    {
                        TelsaRio.Class.PROP.PROP_SaveTicket objProp = new TelsaRio.Class.PROP.PROP_SaveTicket(AppShared.Agent_ID, AppShared.Agent_CityID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                        objProp.CM_CompanyID = AppShared.ConvertToInt32(dtblBooking.Rows[0]["CM_CompanyID"]);
                        objProp.CM_CompanyName = this.curBookingVar.CompanyName;
                        objProp.JM_PNRNO = intPNRNO;
                        objProp.TranType = EnumMessageType.TICKET_BOOKED;
                        objProp.PM_PickupID = 0;
                        objProp.BTM_BookingTypeID = AppShared.ConvertToInt32(dtblBooking.Rows[0]["BTM_BookingTypeID"]);
                        objProp.PNRNoAry = new string[] {
                                intPNRNO.ToString()};
                        objProp.PassengerPhoneAry = new string[] {
                                AppShared.SafeString(dtblBooking.Rows[0]["PM_Passengermobile"])};
                        // Cleared so SaveSMS receives no email address for an SMS-only send.
                        objProp.JM_EmailID = "";
                        SaveSMS(objProp);
                        ITSMessageBox.Show("Mobile Number Saved in Passenger Details and Booking Details Send Successfully" + System.Environment.NewLine + System.Environment.NewLine + "To" + System.Environment.NewLine + strMobileNo + System.Environment.NewLine + System.Environment.NewLine + "Via SMS", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    }
                    // The SMS branch closes through CloseForm and does not move focus to the
                    // destination city box, unlike the email branch.
                    CloseForm();
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and the panel is closed as on success; steps already done,
                // such as the contact update, are not undone here.
                AppShared.ErrorLog(("Book_SaveEmailMobile.pictureSave_Click() EVENT : " + ex.ToString()));
                CloseForm();
                this.cmb_tocity.Focus();
            }
        }

        /// <summary>
        /// Cancel closes the panel and returns focus to the destination city box, as the email
        /// branch does.
        /// </summary>
        private void pictureClose_Click(object sender, System.EventArgs e)
        {
            CloseForm();
            this.cmb_tocity.Focus();
        }

        /// <summary>
        /// The hover handlers only toggle a 3D border on the Save and Close pictures as visual
        /// feedback.
        /// </summary>
        private void pictureSave_MouseEnter(object sender, System.EventArgs e)
        {
            pictureSave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }

        private void pictureSave_MouseLeave(object sender, System.EventArgs e)
        {
            pictureSave.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        private void pictureCancel_MouseEnter(object sender, System.EventArgs e)
        {
            pictureClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }

        private void pictureCancel_MouseLeave(object sender, System.EventArgs e)
        {
            pictureClose.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        private void backgroundWorkerEmailSms_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The sender is cast to BackgroundWorker so its cancellation flag can be read.
                System.ComponentModel.BackgroundWorker worker = ((System.ComponentModel.BackgroundWorker)(sender));
                // This worker only reports a pending cancellation and does no sending of bridator
                // own.
                if ((worker.CancellationPending == true))
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                AppShared.ErrorLog(ex.ToString());
            }
        }

        private void backgroundWorkerEmailSms_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Enter submits the PNR by calling the save handler directly, with pictureSave as the
        /// sender.
        /// </summary>
        private void txt_SetPNRNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Enter))
            {
                pictureSave_Click(this.pictureSave, new System.EventArgs());
            }
        }

        private void buttonFeedBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ShowDialog blocks until the feedback form closes, and only then does focus move
                // to txt_FeedBack.
                ITSFeedBack frmProp = new ITSFeedBack();
                frmProp.ShowDialog();
                this.txt_FeedBack.Focus();
            }
            catch (System.Exception ex)
            {
                // Errors from opening the feedback form are logged and not shown to the user.
                AppShared.ErrorLog(("DorveLin.buttonFeedBack_Click() : " + ex.ToString()));
            }
        }
        #endregion
    }
}
