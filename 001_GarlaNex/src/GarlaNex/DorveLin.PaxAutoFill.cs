/*
 * Handles passenger-detail entry and counter-ticket printing for the booking form.
 * AutoFillPaxDetail copies values from one numbered row of passenger text boxes into the empty
 * boxes of the next row, after Frm_Load may restyle the control that raised it.
 * ValidatePassengerDetail scans a panel's text boxes and reports whether a required one is blank.
 * PrintTickets fetches a bus's ticket data, picks a Crystal Reports template and downloads it if
 * absent, adds markup to the fares and recomputes the total. It then prints the ticket, exports a
 * PDF and records the print count.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region PaxAutoFill

        /// <summary>
        /// The sender's name must be at least 12 characters long, because Substring(0, 12) cuts the
        /// prefix compared below and Remove(0, 12) leaves the trailing row number.
        /// </summary>
        private void AutoFillPaxDetail(object ctrl, EventArgs e)
        {
            // Passes a culture message as the name prefix, so a sender whose name starts with it
            // is reset through ResetControl before any copying.
            Frm_Load(ctrl, AppShared.Messages.GetMessageByCulture(46726));

            // The fetch-all checkbox or the company right selects pnl_multiSeat; otherwise the
            // current-booking panel is used.
            Panel pnlPaxDetail = (chkFetchAllPaxDetail.Checked || SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_multiSeat : pnl_currentBookingSeats;
            Control.ControlCollection crtlControlsInPanel = pnlPaxDetail.Controls;
            int totalCnt = crtlControlsInPanel.Count;
            int index = pnlPaxDetail.Controls.IndexOf(ctrl as Control);
            int numSeatsToBook = AppShared.ConvertToInt32(t_NoOfSeats.Text);

            if (((Control)ctrl).Name.ToString().Substring(0, 12) == AppShared.Messages.GetMessageByCulture(46758))
            {
                if (SelectedCompanyRights.OS_AllowToFetchAllPaxDetail)
                {
                    // This branch only runs when the right is set, so the condition here always
                    // picks pnl_multiSeat.
                    Panel pnlPaxDetail1 = (chkFetchAllPaxDetail.Checked || SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_multiSeat : pnl_currentBookingSeats;

                    // Each pair looks up the current row's box and the row above it, searching
                    // nested controls. For a sender named with the 12-character prefix plus "3",
                    // the boxes ending in 3 are filled from those ending in 2.
                    Control[] fName = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46773) + AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)), true);
                    Control[] fRange = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46773) + (AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)) - 1), true);
                    Control[] lName = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46794) + AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)), true);
                    Control[] lRange = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46794) + (AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)) - 1), true);
                    Control[] sType = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46813) + AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)), true);
                    Control[] sRange = pnlPaxDetail1.Controls.Find(AppShared.Messages.GetMessageByCulture(46813) + (AppShared.ConvertToInt32(((Control)ctrl).Name.Remove(0, 12)) - 1), true);
                    // Copying needs both first boxes to exist. A box is overwritten only when it
                    // is blank after trimming, so text the user has typed stays.
                    if (fName.Length > 0 && fRange.Length > 0)
                    {
                        if (((TextBox)fName[0]).Text.ToString().Trim() == "")
                        {
                            ((TextBox)fName[0]).Text = ((TextBox)fRange[0]).Text;
                        }
                        if (((TextBox)lName[0]).Text.ToString().Trim() == "")
                        {
                            ((TextBox)lName[0]).Text = ((TextBox)lRange[0]).Text;
                        }
                        if (((TextBox)sType[0]).Text.ToString().Trim() == "")
                        {
                            ((TextBox)sType[0]).Text = ((TextBox)sRange[0]).Text;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Entering a passenger field whose name starts with namePrefix marks its row (bold)
        /// through ResetControl.
        /// </summary>
        private void Frm_Load(object ctrl, string namePrefix)
        {
            // Senders that are not controls, or whose names lack the prefix, are ignored.
            if (ctrl is Control && ((Control)ctrl).Name.StartsWith(namePrefix))
            {
                ResetControl((Control)ctrl);
            }
        }

        /// <summary>
        /// Returns true when a required text box is empty, so true means the panel fails
        /// validation; an empty panel returns false.
        /// </summary>
        private bool ValidatePassengerDetail(Panel panelToValidatePax)
        {
            bool flag = false;
            int i = 0;

            foreach (Control c in panelToValidatePax.Controls)
            {
                // In single-booking mode every text box in the panel must be filled, visible or
                // not, and the scan stops at the first blank.
                if (!chkFetchAllPaxDetail.Checked && (!SelectedCompanyRights.OS_AllowToFetchAllPaxDetail))
                {
                    if (c is TextBox)
                    {
                        if ((c as TextBox).Text == "")
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                else
                {
                    if (c is TextBox)
                    {
                        // In fetch-all mode only one text box in eight is checked. i starts at 0,
                        // so the 1st box is checked and i becomes 2. The 2nd to 8th boxes raise i
                        // to 9, and the 9th box is checked because i > 8. The 1st, 9th and 17th
                        // boxes are checked, in the panel's control order. Controls that are not
                        // text boxes do not advance i.
                        if (i == 0 || i > 8)
                        {
                            i = 1;
                            // A hidden box at a checked position still restarts the count but
                            // cannot fail validation.
                            if ((c as TextBox).Visible)
                            {
                                if ((c as TextBox).Text == "")
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        i = i + 1;
                    }
                }
            }

            return flag;
        }
        #endregion

        #region 

        /// <summary>
        /// Returns true when the bus has ticket rows and no outer exception occurs. Errors inside
        /// the Crystal Reports block are shown to the user but leave the result true.
        /// </summary>
        private bool PrintTickets(int busId)
        {
            bool flag = false;
            try
            {
                DataTable dtTkt1 = ITSBGW.FetchTicketPrintData(busId);

                string ReportPath = "";

                // PrintReportID 0 selects the plain template and 1 selects an opcode-prefixed A5
                // template. Any other value selects A4.
                if (AppShared.PrintReportID == 0)
                {
                    ReportPath = AppShared.ReportFilePath + "CounterTicket.rpt";
                }
                else if (AppShared.PrintReportID == 1)//A5 Ticket Size
                {
                    ReportPath = AppShared.ReportFilePath + dtTkt1.Rows[0]["opcode"].ToString() + "CounterTicketA5.rpt";

                    if (!System.IO.File.Exists(ReportPath))
                    {
                        try
                        {
                            System.Net.WebClient CTicket = new System.Net.WebClient();
                            // When the A5 file is missing it is downloaded from the Report folder
                            // on AppShared.DomainName. A failure is shown in a message box and
                            // processing continues.
                            CTicket.DownloadFile("http://" + AppShared.DomainName + "/Report/" + AppShared.ConvertToInt32(dtTkt1.Rows[0]["opcode"])
                                    + "CounterTicketA5.rpt", AppShared.ReportFilePath + AppShared.ConvertToInt32(dtTkt1.Rows[0]["opcode"]) + "CounterTicketA5.rpt");
                        }
                        catch (Exception mex)
                        {
                            MessageBox.Show(mex.Message);
                        }


                    }
                }
                else//Default A4 - Ticket Size
                {
                    ReportPath = AppShared.ReportFilePath + "CounterTicketA4.rpt";
                }

                if(dtTkt1.Rows.Count > 0)
                {
                    // These two opcodes override the size choice with the Tlc template.
                    if (AppShared.ConvertToInt32(dtTkt1.Rows[0]["opcode"]) == 5107 || AppShared.ConvertToInt32(dtTkt1.Rows[0]["opcode"]) == 5108)
                    {
                        ReportPath = AppShared.ReportFilePath + "CounterTicketTlc.rpt";
                    }
                }
                


                // Any template still missing is fetched from ITSBGW_Url with a user-agent header.
                // Failures are swallowed, so a missing file shows up only when the report is
                // loaded below.
                if (!System.IO.File.Exists(ReportPath))
                {
                    try
                    {
                        System.Net.WebClient CTicket1 = new System.Net.WebClient();
                        CTicket1.Headers.Add("user-agent", AppShared.AppPlatform + AppShared.CurrentGalveVexAssembly);
                        CTicket1.DownloadFile(AppShared.ITSBGW_Url + "Report/" + System.IO.Path.GetFileName(ReportPath), ReportPath);
                    }
                    catch
                    {

                    }
                }


                flag = dtTkt1.Rows.Count > 0;

                if (dtTkt1.Rows.Count > 0)
                {
                    //Calculating TicketFare + Markup
                    int totSeats = 0;
                    int midSeats = 0;
                    double fareAmount = 0;
                    double midSeatsfareAmount = 0;
                    double totAdditionalSeatFare = 0;
                    double MidProtection = 0;
                    CrystalDecisions.CrystalReports.Engine.ReportDocument CD = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    CrystalDecisions.Windows.Forms.CrystalReportViewer CrystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();

                    try
                    {
                        // Markup is added once per seat. With ticketfare 1000, AddMarkUpAmount 50
                        // and noofseat 2, fareAmount becomes 1100.
                        totSeats = AppShared.ConvertToInt32(dtTkt1.Rows[0]["noofseat"]);
                        fareAmount = AppShared.ConvertToDouble(dtTkt1.Rows[0]["ticketfare"]);
                        fareAmount = fareAmount + (AppShared.AddMarkUpAmount * totSeats);

                        // Mid seats get the same per-seat markup on their own fare.
                        midSeats = AppShared.ConvertToInt32(dtTkt1.Rows[0]["MidSeats"]);
                        midSeatsfareAmount = AppShared.ConvertToDouble(dtTkt1.Rows[0]["MidSeatFare"]);
                        midSeatsfareAmount = midSeatsfareAmount + (AppShared.AddMarkUpAmount * midSeats);
                        
                        dtTkt1.Rows[0]["ticketfare"] = fareAmount;
                        dtTkt1.Rows[0]["MidSeatFare"] = midSeatsfareAmount;

                        // A convenience_fee of zero falls back to the fourth '°'-separated field
                        // of adultconcat. For "a°b°c°40" that gives 40. Both values are read as
                        // integers.
                        totAdditionalSeatFare = AppShared.ConvertToInt32(dtTkt1.Rows[0]["convenience_fee"]) == 0 ? AppShared.ConvertToInt32(dtTkt1.Rows[0]["adultconcat"].ToString().Split('°')[3]) : AppShared.ConvertToInt32(dtTkt1.Rows[0]["convenience_fee"]);
                        // A blank MidProtection counts as 0.
                        MidProtection = String.IsNullOrEmpty(dtTkt1.Rows[0]["MidProtection"].ToString()) ? 0 : AppShared.ConvertToDouble(dtTkt1.Rows[0]["MidProtection"]);

                        // Continuing the example with no mid seats and no MidProtection, totalfare
                        // is 1100 + 0 + 40 + 0 = 1140.
                        dtTkt1.Rows[0]["totalfare"] = (fareAmount + midSeatsfareAmount + totAdditionalSeatFare + MidProtection);
                        // Commits the edited fares so the row is unchanged before the report binds
                        // to the table.
                        dtTkt1.AcceptChanges();


                        // Loads the template, binds the adjusted table and refreshes the data
                        // before printing.
                        CD.FileName = ReportPath;
                        CD.SetDataSource(dtTkt1);
                        CD.Refresh();

                        // Prints one collated copy; start and end page 0 print all pages.
                        CD.PrintToPrinter(1, true, 0, 0);
                        // Overwrites CounterTicket.pdf in the application base directory. The
                        // print count is recorded only after printing and export both succeed.
                        CD.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, System.AppDomain.CurrentDomain.BaseDirectory + @"\CounterTicket.pdf");
                        ITSBGW.SetTicketPrintCount(busId);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Crystal Report:" + ex.Message);
                    }
                    finally
                    {
                        // Closes and disposes the report and viewer whether or not printing
                        // failed.
                        CD.Close();
                        CD.Dispose();
                        CrystalReportViewer1.Dispose();
                    }
                }
                else
                {
                    ITSMessageBox.Show("No data available for Bus-" + busId, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                }
            }
            catch (Exception ex)
            {
                flag = false;
                // Every outer failure is logged. The user is warned only for the listed texts, and
                // the invalid-client text counts only together with the connection text.
                AppShared.ErrorLog("GalveVex Report Print :" + ex.ToString());
                string strInvalidClient = "ITSBGW.Client is invalid.";
                string strInvalidUserContact = "Invalid User";
                string strTimeOut = "Unable to connect to the remote server";
                string strInvalidKey = "ITSKEY is Invalid";
                string strDetailsNotAvailable = "TicketCode Details Not Available.";

                if ((ex.ToString().Contains(strInvalidClient) && ex.ToString().Contains(strTimeOut)) ||
                    (ex.ToString().Contains(strInvalidUserContact)) ||
                    (ex.ToString().Contains(strInvalidKey)) ||
                    (ex.ToString().Contains(strDetailsNotAvailable)))
                {
                    ITSMessageBox.Show("Upgrade this \r\n Contact the Contoso Customer Support Help Desk for assistance.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                }
            }

            return flag;
        }
    }

    #endregion
}
