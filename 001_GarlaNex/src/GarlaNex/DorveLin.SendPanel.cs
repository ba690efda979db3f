using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Drawing2D;
namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        bool IsA4;
        // The send panel is placed by the form's own reading direction.
        bool IsLTR { get { return this.RightToLeft != RightToLeft.Yes; } }
        // The channel the panel opens for is the one the save (DorveLin.SendPanelSave.cs) acts on.
        AppShared.EmailSms _ReservationChannel { get { return _EmailSms; } set { _EmailSms = value; } }
        // The send box is textBox1 (read by the save, DorveLin.SendPanelSave.cs).
        TextBox ctlSendTo { get { return textBox1; } }
        // The booking's mobile number and e-mail as read by Clean(); they prefill the send box.
        string MobileNum { get { return strBookingMsgText; } }
        string EmailAddress { get { return strBookingMailText; } }
        #endregion

        /// <summary>
        /// Clears the send panel and reads the booking of the PNR in txt_SetPNRNo.
        /// </summary>
        private void Clean()
        {
            ctlSendTo.Text = "";
            ReadBookingContact(AppShared.ConvertToInt32(txt_SetPNRNo.Text));
        }

        /// <summary>
        /// Reads the booking's mobile number and e-mail (the contact not being changed is saved back
        /// as it is) and takes the current booking; both contacts are empty when no booking is found.
        /// </summary>
        private void ReadBookingContact(int intPNRNO)
        {
            try
            {
                strBookingMsgText = "";
                strBookingMailText = "";
                curBookingVar = selectedRouteVars;
                if (intPNRNO > 0)
                {
                    System.Data.DataTable dtblBooking = ITSBGW.FetchAllBookingDataByPNRNO(intPNRNO, AppShared.Agent_ID);
                    if (dtblBooking.Rows.Count > 0)
                    {
                        strBookingMsgText = AppShared.SafeString(dtblBooking.Rows[0]["PM_Passengermobile"]);
                        strBookingMailText = AppShared.SafeString(dtblBooking.Rows[0]["PM_Passengeremailid"]);
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("DorveLin.ReadBookingContact() : " + ex.ToString());
            }
        }

        /// <summary>
        /// Enables or disables the ticket print buttons. No export control exists on this screen
        /// (the PDF is written by the print itself), so the export flag has nothing to switch.
        /// </summary>
        private void SetPrintExportEnabled(bool isPrintEnabled, bool isExportEnabled)
        {
            btn_print.Enabled = isPrintEnabled;
            btn_PrintMulti.Enabled = isPrintEnabled;
        }

        /// <summary>
        /// Closes the send panel and gives print and export back.
        /// </summary>
        private void CloseForm()
        {
            ctlPnlSMS.Visible = false;
            SetPrintExportEnabled(true, true);
        }

        /// <summary>
        /// Opens the send panel for the SMS channel: it sets the channel, the input length limit
        /// and the note, then fills the box with the customer's mobile number.
        /// </summary>
        private void lblEmailSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.DoEvents();//Allow Cancel print and export cancel which are p[rocessing
            Clean();
            try
            {
                try
                {
                    this.IsA4 = (int)Enum.Parse(typeof(CommonEnum.PrintFormat), "A4PORTAIT") == 0;
                    txtFocus.Focus();
                    // Print and export stay disabled while the panel is open.
                    SetPrintExportEnabled(false, false);
                    this.ctlPnlSMS.Visible = true;
                    this._ReservationChannel = (AppShared.EmailSms)Enum.Parse(typeof(AppShared.EmailSms), "SMS");
                    this.ctlSendTo.MaxLength = (int)Enum.Parse(typeof(AppShared.SendToLength), "SMS");
                    this.lblNote.Text = AppShared.SMS.GetCaption(1094);

                    if (!IsLTR)
                    {
                        // For right-to-left layout the panel sits right of the ticket preview's
                        // left edge by a third of its width plus 100. For example, with X=200 and
                        // Width=900 it lands at X=600.
                        ctlPnlSMS.Location = new Point(ctlPNLTickets.Location.X + ctlPNLTickets.Width / 3 + 100, ctlPNLTickets.Location.Y);
                    }
                    else
                    {
                        // For left-to-right layout the panel shifts left of the preview by a
                        // quarter of its width plus 100. With X=200 and Width=900 that gives -125,
                        // which can place it partly off-screen.
                        ctlPnlSMS.Location = new Point(ctlPNLTickets.Location.X - ctlPNLTickets.Width / 4 - 100, ctlPNLTickets.Location.Y);
                    }

                    ctlPnlSMS.BackColor = ctlHeaderBar.BackColor;
                    ctlPnlSMS.BringToFront();
                    ctlSendTo.Text = MobileNum;
                    // The whole prefilled text is selected, so typing replaces it instead of
                    // appending to it.
                    ctlSendTo.SelectionStart = 0;
                    ctlSendTo.SelectionLength = ctlSendTo.Text.Length;
                    ctlSendTo.Focus();
                }
                catch (Exception EX)
                {
                    AppShared.ErrorLog("lblEmailSMS_LinkClicked" + EX.ToString());
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(ex.ToString());
            }
            Application.DoEvents();//Allow Cancel print and export cancel which are p[rocessing

        }

        /// <summary>
        /// Same as the SMS handler but for e-mail. It uses the e-mail length limit and note and
        /// prefills EmailAddress. It has no DoEvents calls and no outer catch.
        /// </summary>
        private void lblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Clean();
            try
            {
                this.IsA4 = (int)Enum.Parse(typeof(CommonEnum.PrintFormat), "A4PORTAIT") == 0;
                txtFocus.Focus();
                SetPrintExportEnabled(false, false);
                this.ctlPnlSMS.Visible = true;
                this._ReservationChannel = (AppShared.EmailSms)Enum.Parse(typeof(AppShared.EmailSms), "EMAIL", true);
                this.ctlSendTo.MaxLength = (int)Enum.Parse(typeof(AppShared.SendToLength), "EMAIL");
                this.lblNote.Text = AppShared.SMS.GetCaption(1116);
                if (!IsLTR)
                {
                    ctlPnlSMS.Location = new Point(ctlPNLTickets.Location.X + ctlPNLTickets.Width / 3 + 100, ctlPNLTickets.Location.Y);
                }
                else
                {
                    ctlPnlSMS.Location = new Point(ctlPNLTickets.Location.X - ctlPNLTickets.Width / 4 - 100, ctlPNLTickets.Location.Y);
                }

                ctlPnlSMS.BackColor = ctlHeaderBar.BackColor;
                ctlPnlSMS.BringToFront();
                ctlSendTo.Text = EmailAddress;
                ctlSendTo.SelectionStart = 0;
                ctlSendTo.SelectionLength = ctlSendTo.Text.Length;
                ctlSendTo.Focus();
            }
            catch (Exception EX)
            {
                AppShared.ErrorLog("lblEmailSMS_LinkClicked" + EX.ToString());
            }


        }
    }

    /// <summary>
    /// Print layouts of the ticket (read by name).
    /// </summary>
    public static class CommonEnum
    {
        public enum PrintFormat
        {
            A4PORTAIT
        }
    }
}
