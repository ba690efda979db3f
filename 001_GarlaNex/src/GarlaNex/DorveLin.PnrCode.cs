/*
 * Handles a ticket number typed into the booking ID box: viewing its booking, cancelling it, and
 * putting a phone ticket on hold. Each action first checks the number with CheckValidation, then
 * blocks the bus inputs with blockbuses(true) and fetches the booking rows through
 * ITSBGW.FetchAllBookingDataByPNRNO. Every path then frees the inputs again with blockbuses(). The
 * handlers share EnterPNRNumber, which reads and writes the text box directly, and they reset
 * txbox_EnterCodeKeyDown to false on most exits.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Assigning to this rewrites what the agent sees in the box, so stripping text here also
        /// changes the screen.
        /// </summary>
        string EnterPNRNumber { get { return txtSeachBookingID.Text; } set { txtSeachBookingID.Text = value; } }
        /// <summary>
        /// The two link handlers set this to a text from StringDecryptor when CheckValidation
        /// rejects the number.
        /// </summary>
        string Validatepnr;
        bool isDashBoard;
        /// <summary>
        /// Cleared on every refusal, on cancellation, and at the end of the cancel handler.
        /// </summary>
        bool txbox_EnterCodeKeyDown;
        #endregion

        /// <summary>
        /// Returns false without prompting when the ticket has no booking rows or the agent answers
        /// No. After Yes, it returns the result of PutPhoneTicketOnHold. A selectedbtn of 0 picks
        /// one prompt text and any other value picks another, and the value is also passed to the
        /// hold call.
        /// </summary>
        bool ValidateSeatStatus(bool RefreshBusLayout, int selectedbtn)
        {
            bool isSuccess = false;
            // errorMessage is replaced as each stage is reached, so the catch shows the text for
            // the last stage entered.
            string errorMessage = StringDecryptor.Decrypt(60891);
            try
            {
                DataTable dtCancelledSeat = ITSBGW.FetchAllBookingDataByPNRNO(AppShared.ConvertToInt32(EnterPNRNumber), AppShared.Agent_ID);
                // With no rows nothing is shown and the method returns false.
                if (dtCancelledSeat.Rows.Count > 0)
                {
                    // Button2 is the default, so pressing Enter answers No.
                    if (ITSMessageBox.Show(StringDecryptor.Decrypt(60902) + (selectedbtn == 0 ? StringDecryptor.Decrypt(60978) : StringDecryptor.Decrypt(60955)) + StringDecryptor.Decrypt(60991), AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.No)
                    {
                        System.GC.Collect();
                        txbox_EnterCodeKeyDown = false;
                        // Frees the inputs, since blockbuses takes false by default.
                        blockbuses();
                        return isSuccess;
                    }
                    else
                    {
                        System.Windows.Forms.Application.DoEvents();
                        errorMessage = StringDecryptor.Decrypt(61018);
                        String userInfo = AppShared.CompanyCode + StringDecryptor.Decrypt(40627) + AppShared.CurrentUserName;
                        isSuccess = ITSBGW.PutPhoneTicketOnHold(AppShared.Branch_User_Id, AppShared.ConvertToInt32(EnterPNRNumber), selectedbtn, userInfo);

                        string buttonText;
                        if (isSuccess != false)
                        {
                            // If worker 2 is busy, it is cancelled. Worker 1 is then cancelled if
                            // it is busy, or started if it is idle. If worker 2 is idle, only
                            // worker 2 is started.
                            if (backgroundWorker2.IsBusy)
                            {
                                backgroundWorker2.CancelAsync();
                                if (backgroundWorker1.IsBusy)
                                {
                                    backgroundWorker1.CancelAsync();
                                }
                                else
                                {
                                    backgroundWorker1.RunWorkerAsync();
                                }
                            }
                            else
                            {
                                backgroundWorker2.RunWorkerAsync();
                            }

                            // Relabels the seat buttons of this ticket in the right-hand layout.
                            foreach (Control ctrl in pnl_RightBusLayout.Controls)
                            {
                                if (ctrl is Button)
                                {
                                    // Only the buttons whose tag is this ticket number are
                                    // relabelled.
                                    if (AppShared.SafeString((ctrl as Button).Tag) == EnterPNRNumber)
                                    {
                                        // A tag can only equal an empty EnterPNRNumber when both
                                        // are empty; this skips that case.
                                        if (AppShared.SafeString((ctrl as Button).Tag) != "")
                                        {
                                            buttonText = (ctrl as Button).Text;
                                            // Removing all three texts before appending the first
                                            // one means a button that already carries it ends up
                                            // with exactly one copy.
                                            buttonText = buttonText.Replace(StringDecryptor.Decrypt(5495), "");
                                            buttonText = buttonText.Replace(StringDecryptor.Decrypt(43149), "");
                                            buttonText = buttonText.Replace(StringDecryptor.Decrypt(24132), "");
                                            (ctrl as Button).Text = buttonText + StringDecryptor.Decrypt(5495);
                                        }
                                    }
                                }
                            }
                            errorMessage = StringDecryptor.Decrypt(61041);
                            // When no layout refresh is requested, the refresh timer is restarted,
                            // so the next automatic refresh is a full interval away. Both branches
                            // recolour the seats.
                            if (RefreshBusLayout == false)
                            {
                                ResetTimer();
                                ApplyColorCode();
                            }
                            else
                            {
                                ApplyColorCode();
                            }
                        }
                    }
                }
            }
            catch
            {
                ITSMessageBox.Show(errorMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
            }
            return isSuccess;
        }



        /// <summary>
        /// An empty box gets its own message before CheckValidation runs. A valid number is shown
        /// through viewBookingDetail with p_Modify false, which frees the inputs when it finishes.
        /// </summary>
        void txbox_EnterCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            System.Windows.Forms.Application.DoEvents();
            try
            {
                if (EnterPNRNumber == "")
                {
                    ITSMessageBox.Show(StringDecryptor.Decrypt(61064), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    txbox_EnterCodeKeyDown = false;
                    cmb_tocity.Focus();
                }
                else if (CheckValidation(StringDecryptor.Decrypt(24467)))
                {
                    Validatepnr = StringDecryptor.Decrypt(60394);
                }
                else
                {
                    // Strips the same text that CheckValidation strips, so a number it accepted
                    // also converts here.
                    EnterPNRNumber = EnterPNRNumber.Replace(StringDecryptor.Decrypt(43187), "");

                    blockbuses(true);
                    viewBookingDetail(AppShared.ConvertToInt32(EnterPNRNumber), false);
                }
            }
            catch (Exception Exp)
            {
                ITSMessageBox.Show(StringDecryptor.Decrypt(60866) + Exp.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(Exp.Message);
            }
        }

        /// <summary>
        /// Cancels the typed ticket after validation, two refusal checks and a Yes/No confirmation,
        /// then hands it to xbtn_Cancel_Click with false.
        /// </summary>
        void lbl_CncelBkng_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            try
            {
                if (CheckValidation(StringDecryptor.Decrypt(61127)))
                {
                    Validatepnr = StringDecryptor.Decrypt(60407);
                    return;
                }
                // Writes the stripped number back to the box before converting it.
                EnterPNRNumber = EnterPNRNumber.Replace(StringDecryptor.Decrypt(43187), "");
                int TicketNumber = AppShared.ConvertToInt32(EnterPNRNumber);
                blockbuses(true);
                System.Windows.Forms.Application.DoEvents();
                DataTable dtCancelledSeat = ITSBGW.FetchAllBookingDataByPNRNO(TicketNumber, AppShared.Agent_ID);
                if (dtCancelledSeat.Rows.Count > 0)
                {
                    // A nonzero value in this column of the first row refuses the cancellation.
                    int check = AppShared.ConvertToInt32(dtCancelledSeat.Rows[0][StringDecryptor.Decrypt(43251)]);
                    if (check != 0)
                    {
                        blockbuses();
                        ITSMessageBox.Show(StringDecryptor.Decrypt(43807), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        cmb_tocity.Focus();
                        isDashBoard = false;
                        txbox_EnterCodeKeyDown = false;
                        return;
                    }
                    else if (AppShared.ConvertToInt32(dtCancelledSeat.Rows[0][StringDecryptor.Decrypt(10135)]) != AppShared.Agent_ID)
                    {
                        blockbuses();
                        ITSMessageBox.Show(StringDecryptor.Decrypt(43807), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        isDashBoard = false;
                        txbox_EnterCodeKeyDown = false;
                        cmb_tocity.Focus();
                        return;
                    }
                }
                // With no rows both checks are skipped. After a Yes, reading Rows[0] below throws
                // and the catch reports it.
                System.Windows.Forms.Application.DoEvents();

                // The default button is No, so Enter does not cancel.
                if (ITSMessageBox.Show(StringDecryptor.Decrypt(60566), AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Yes)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // The markup dialog is modal and must close before the cancel call runs. It is
                    // skipped when this column equals the compared text.
                    if (dtCancelledSeat.Rows[0][StringDecryptor.Decrypt(9067)].ToString() != StringDecryptor.Decrypt(55990))
                    {
                        ITSMarkUp MarkUpInfo = new ITSMarkUp();
                        MarkUpInfo.ShowDialog();
                    }
                    System.Windows.Forms.Application.DoEvents();
                    xbtn_Cancel_Click(TicketNumber, false);
                }
            }
            catch (Exception Exp)
            {
                ITSMessageBox.Show(StringDecryptor.Decrypt(61142) + Exp.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(Exp.Message);
            }
            // Runs after a confirmed cancel, a No, or a caught exception, but not after the early
            // returns, which reset these themselves.
            txbox_EnterCodeKeyDown = false;
            cmb_tocity.Focus();
            blockbuses(false);
        }

        #region PNR code box helpers
        /// <summary>
        /// Restarts the seat-chart refresh timer after the chart was updated by hand.
        /// </summary>
        private void ResetTimer()
        {
            // Stopping before starting makes the timer count a full interval from now.
            tmr_refresh.Stop();
            tmr_refresh.Start();
        }

        /// <summary>
        /// True when the typed ticket number cannot be used for the action (empty or not a
        /// positive number); the action text is shown to the agent and focus goes back to the
        /// destination box.
        /// </summary>
        private bool CheckValidation(string p_Action)
        {
            // The number is accepted only after stripping and trimming. For example, " 123 "
            // becomes 123 and passes, while "0", "-5", "abc" and anything beyond int.MaxValue fail
            // TryParse or the check for a value above zero.
            int nPNRNo;
            if (int.TryParse(AppShared.SafeString(EnterPNRNumber).Replace(StringDecryptor.Decrypt(43187), "").Trim(), out nPNRNo) && nPNRNo > 0)
            {
                return false;
            }
            // The message shown is whatever p_Action text the caller passed.
            ITSMessageBox.Show(p_Action, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
            txbox_EnterCodeKeyDown = false;
            cmb_tocity.Focus();
            return true;
        }

        /// <summary>
        /// Blocks (true) or frees the bus inputs and the bus layout while a booking is handled.
        /// </summary>
        private void blockbuses(bool p_Block = false)
        {
            // ToogleControlsHabilty takes an enable flag, so it gets the inverse of p_Block.
            // Blocking also shows the wait cursor.
            ToogleControlsHabilty(!p_Block);
            pnl_RightBusLayout.Enabled = !p_Block;
            this.Cursor = p_Block ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Shows the booking of the PNR: loaded into the screen for modification when p_Modify,
        /// otherwise its action panel (cancel, reprint, modify, e-mail, SMS). The bus inputs are
        /// freed afterwards.
        /// </summary>
        private void viewBookingDetail(int p_PNRNo, bool p_Modify)
        {
            // The booking is fetched again here instead of reusing rows from the caller.
            DataTable dtBooking = ITSBGW.FetchAllBookingDataByPNRNO(p_PNRNo, AppShared.Agent_ID);
            if (dtBooking.Rows.Count == 0)
            {
                ITSMessageBox.Show("No Records Found for the Pnr No:" + p_PNRNo, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
            }
            else if (p_Modify)
            {
                // In modify mode the whole booking table is handed to DoBooking.
                DoBooking(dtBooking);
            }
            else
            {
                // mPNRNo is set before LoadBookingByPNR runs, which receives the BP_Status of the
                // first row.
                mPNRNo = p_PNRNo.ToString();
                LoadBookingByPNR(AppShared.ConvertToInt32(dtBooking.Rows[0]["BP_Status"]));
            }
            // Reached on all three branches, including when no records are found.
            blockbuses(false);
        }
        #endregion
    }
}
