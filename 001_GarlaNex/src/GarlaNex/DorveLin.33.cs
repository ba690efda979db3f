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
                    bool isFocused = ctlSendTo.Focus();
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
                this._ReservationChannel = (AppShared.EmailSms)Enum.Parse(typeof(AppShared.EmailSms), "EMAIL");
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
                bool isFocused = ctlSendTo.Focus();
            }
            catch (Exception EX)
            {
                AppShared.ErrorLog("lblEmailSMS_LinkClicked" + EX.ToString());
            }


        }
    }
}
