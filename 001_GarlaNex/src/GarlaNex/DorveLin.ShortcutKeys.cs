using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Media;
using System.Web.UI.WebControls;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        // The screen's current booking variables, kept by GetSelectedRouteDetails.
        PROP_CurBookingVars CurrentTicket { get { return selectedRouteVars; } set { selectedRouteVars = value; } }
        bool ISCOUNTCHART;
        bool IsTopupRelated;
        bool ISFARECHART;
        #endregion

        #region Events

        /// <summary>
        /// Every shortcut check below runs in turn on the same key press; only branches that return
        /// stop the later checks, so a key matched by two branches runs both.
        /// </summary>
        private void DorveLin_KeyDown(object sender, KeyEventArgs e)
        {
            // Nudge the cursor while the pointer image is shown.
            if (pctMouseCursor.Visible)
            {
                Point currentpos = Cursor.Position;
                Cursor.Position = new Point(currentpos.X + 22000, Cursor.Position.Y);
            }

            //It is a primary shortcut to display account statement
            if (e.KeyCode == Keys.F7 && IsTopupRelated == true && TOPUPPOPUP != null)
            {
                // The picture box is looked up by name in the popup's controls; if the popup has
                // no control with that name the cast gives null and the shortcut does nothing.
                PictureBox pictureBox = TOPUPPOPUP.Controls["AccountStatement"] as PictureBox;// Controller
                if (pictureBox != null)
                {
                    AccountStatement_Click(pictureBox, new EventArgs());               
                }
            }

            //It is a primary shortcut to open account handling
            if (e.KeyCode == Keys.F8 && IsTopupRelated == true && TOPUPPOPUP != null)
            {
                PictureBox pictureBox = TOPUPPOPUP.Controls["AccountHandling"] as PictureBox;// Controller
                if (pictureBox != null)
                {
                    AccountStatement_Click(pictureBox, new EventArgs());
                }
            }

            //It is a primary shortcut to close the cancellation related panels
            if (e.KeyCode == Keys.F9)
            {
                // F9 is handled twice. When any of these panels is open, this branch closes them
                // and returns, so the second F9 branch (focus on booking search) runs only on a
                // later press once no panel is showing.
                if((PNLCANCELLATION.Visible||RELAXREQUSETPNL.Visible|| BANKDETAILSPNL.Visible || ACCESSCARDPNl.Visible|| AOTPUPHISTORYPNL.Visible|| CardsPNL.Visible))
                {
                    // Only PNLCANCELLATION is hidden here; the other panels in the condition are
                    // left to dataGridVIewBooking and hideBookingDetails.
                    PNLCANCELLATION.Visible = false;
                    dataGridVIewBooking(true, true);//Controller
                    hideBookingDetails();
                    return;
                }
            }

            //It is a primary shortcut to move the pointer to journey date
            if (e.Control)
            {
                if (e.KeyCode == Keys.D)
                {
                    ISFARECHART = ISCOUNTCHART = false;
                    this.cmbJourneyDate.Focus();
                    return;
                }
            }

            //It is a primary shortcut to reset the booking screen
            if (e.Control && e.KeyCode == Keys.R)
            {
                btnReset_Click(btnReset, new EventArgs());
            }

            //It is a primary shortcut to clear the passenger details
            if (e.Control)
            {
                if (e.KeyCode == Keys.N)
                {
                    ClearPreviousBooking();
                }
            }

            //It is a primary shortcut to move the pointer to destination city
            if (e.Control && e.KeyCode == Keys.PageDown)
            {
                this.cmb_tocity.Focus();
            }

            //It is a primary shortcut to move the pointer to newpassenger mobile number
            if (e.Control)
            {
                if (e.KeyCode == Keys.M)
                {
                    this.txt_mobile.Focus();
                }
            }

            //It is a primary shortcut to move the pointer to passenger password
            if (e.Control)
            {
                if (e.KeyCode == Keys.P)
                {
                    this.txt_bpass.Focus();
                }
            }

            //It is a primary shortcut to move the pointer to bus type
            if (e.Control)
            {
                if (e.KeyCode == Keys.PageUp)
                {
                    this.cmb_btype.Focus();
                }
            }

            //It is a primary shortcut to move the pointer to mobile number
            if (e.Control && e.KeyCode == Keys.L)
            {
                this.txt_lmobile.Focus();
            }

            //It is a primary shortcut to move the pointer to email
            if (e.Control && e.KeyCode == Keys.E)
            {
                this.txt_lemail.Focus();
            }

            //It is a primary shortcut to move the pointer to buses
            if (e.Control)
            {
                if (e.KeyCode == Keys.B)
                {
                    this.cmb_Bused.Focus();
                }
            }

            //It is a primary short cut to search cancallation booking
            if (e.KeyCode == Keys.F9)
            {
                ISFARECHART = ISCOUNTCHART = false;
                this.txtSeachBookingID.Focus();
                this.txtSeachBookingID.Text = "";
                
            }

            //Focus Fare text 
            if (e.Control && e.KeyCode == Keys.F2)
            {
                // Fare editing depends on the current agent's AllowFareChange right; without it a
                // message is shown and focus stays where it was.
                if (CurrentTicket.CurrentAgentRIGHTS.AllowFareChange == false)
                {
                    ITSMessageBox.Show("This Agent Haven't Permission To Change Fare...!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    return;
                }
                this.txtfare.Focus();
            }

            //It is a primary short cut to change the theme
            if (e.KeyCode == Keys.F7)
            {
                #region F7

                // The theme change is refused while the cancellation panel is open; the error text
                // comes from the current language and focus goes back to the destination city.
                if (PNLCANCELLATION.Visible)
                {
                    string strerror = "";
                    if (PNLCANCELLATION.Visible)
                    {
                        strerror = BusAgent_Language.CurrentLanguage.TopUpCancellationCantMakeError;
                    }
                    if (strerror != "")
                    {
                        ITSMessageBox.Show(strerror, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        ISFARECHART = ISCOUNTCHART = false;
                        this.cmb_tocity.Focus();
                        return;
                    }
                }

                // Steps the theme id up by one until it reaches Constants.CPN_COUNT, then wraps to
                // Constants.CPN_BLACK, so repeated F7 presses cycle through the themes.
                AppShared.Theme_Id = ((AppShared.Theme_Id < Constants.CPN_COUNT) ? AppShared.Theme_Id + 1 : Constants.CPN_BLACK);
                Load_Theme();

                #endregion
            }
 
            //Refersh
            if (e.KeyCode == Keys.F5)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Refresh and Search are disabled while the colour codes are reapplied so they
                // cannot be clicked during the work, and both are re-enabled afterwards.
                this.btn_Refresh.Enabled = this.btnSearch.Enabled = false;
                this.ApplyColorCode();

                this.Cursor = System.Windows.Forms.Cursors.Default;

                this.btn_Refresh.Enabled = this.btnSearch.Enabled = true;
            }

            //It is a primary short cut to load routes
            if (e.KeyCode == Keys.F3)
            {
                // Route loading is blocked while the cancellation panel is open, the same way as
                // the theme change and password change.
                if(PNLCANCELLATION.Visible)
                {
                    string strerror = "";
                    if(PNLCANCELLATION.Visible)
                    {
                        strerror = BusAgent_Language.CurrentLanguage.TopUpCancellationCantMakeError;
                    }
                    if(strerror != "")
                    {
                        ITSMessageBox.Show(strerror, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        ISFARECHART = ISCOUNTCHART = false;
                        this.cmb_tocity.Focus();
                        return;
                    }
                }

                // After the route grid is reloaded, the chart flags are cleared before focus goes
                // to the route time count, as the other focus shortcuts do.
                LoadRouteTimes(AppShared.ConvertToInt32(this.cmb_fcity.SelectedValue), AppShared.ConvertToInt32(this.cmb_tocity.SelectedValue));
                this.ISFARECHART = this.ISCOUNTCHART = false;
                this.cmb_RouteTimeCount.Focus();
            }
            
            //It is a primary short cut to manage agent rights
            if (e.KeyCode == Keys.F4)
            { 
                btnAgentRights_Click(btnAgentRights, new EventArgs());
            }

            //It is a primary short cut to handle the seat layout keys
            if (e.KeyCode == Keys.F6)
            {
                SeatLayout_KeyDown(sender, e);
            }

            //It is a primary short cut to display recent booking
            if (e.KeyCode == Keys.F10)
            {
                ShowRecentBooking();
            }

            //It is a primary short cut to open the usage manual
            if (e.KeyCode == Keys.F11)
            {
                try
                {
                    // The manual is opened only when the domain matches this portal address; for
                    // any other domain F11 does nothing.
                    if (AppShared.DomainName == "http://www.agentportal.example")
                    {
                        string file_name = AppDomain.CurrentDomain.BaseDirectory + @"Upload\Manual\BusAgent- Usage Instruction.pdf";
                        // The manual is downloaded only if it is missing locally, so later presses
                        // open the cached copy.
                        if (!System.IO.File.Exists(file_name))
                        {
                            AppShared.DownloadFile(AppShared.DomainName + "/Bus_Agent_Setup/Manual/BusAgent- Usage Instruction.pdf", file_name);
                        }
                        Process p = new Process();
                        // UseShellExecute lets the system open the PDF with whatever program is
                        // registered for it.
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.FileName = file_name;
                        p.Start();
                    }

                }
                catch (Exception ee)
                {
                    ITSMessageBox.Show(ee.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                }

            }
            //It is a primary short cut to change the agent password
            if (e.KeyCode == Keys.F12)
            {
                if (PNLCANCELLATION.Visible)
                {
                    string strerror = "";
                    if (PNLCANCELLATION.Visible)
                    {
                        strerror = BusAgent_Language.CurrentLanguage.TopUpCancellationCantMakeError;
                    }
                    if (strerror != "")
                    {
                        ITSMessageBox.Show(strerror, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        ISFARECHART = ISCOUNTCHART = false;
                        this.cmb_tocity.Focus();
                        return;
                    }
                }
                ITSChangePassword ITSChangePassword = new ITSChangePassword();
                ITSChangePassword.ShowDialog();
            }

            //It is primary short cut to print Report
            if (e.Alt && e.KeyCode == Keys.O  )
            {
                int strid = 7;
                int strprint;
                bool viewpnl = PrintNonIntegrated(strid, out strprint);
                if (viewpnl)
                {
                    // strprint must be a valid index in cmb_Reports, or setting SelectedIndex
                    // throws.
                    cmb_Reports.SelectedIndex = strprint;
                    GenerateReport();
                }
            }
            //It is primary short cut to print Report
            if (e.Alt && e.KeyCode == Keys.K)
            {
                int strid = 8;
                int strprint;
                bool viewpnl = PrintNonIntegrated(strid, out strprint);
                if (viewpnl)
                {
                    cmb_Reports.SelectedIndex = strprint;
                    GenerateReport();
                }
            }

            //It is primary short cut to print Report
            if (e.Alt )
            {
                if(e.KeyCode == Keys.P)
                {
                    int strid= 10;
                    int strprint;
                    bool viewpnl = PrintNonIntegrated(strid , out strprint);
                    if (viewpnl)
                    {
                        cmb_Reports.SelectedIndex = strprint;
                        GenerateReport();
                    }
                }                
            }

            //It is primary short cut to print Report
            if (e.Alt && e.KeyCode == Keys.L)
            {
                int strid = 11;
                int strprint;
                bool viewpnl = PrintNonIntegrated(strid, out strprint);
                if (viewpnl)
                {
                    cmb_Reports.SelectedIndex = strprint;
                    GenerateReport();
                }
            }

            //It is primary short cut to print Report
            if (e.Alt)
            {
                if (e.KeyCode == Keys.N)
                {
                    int strid = 17;
                    int strprint;
                    bool viewpnl = PrintNonIntegrated(strid, out strprint);
                    if (viewpnl)
                    {
                        cmb_Reports.SelectedIndex = strprint;
                        GenerateReport();
                    }
                }                
            }

            //It is primary short cut to print Report
            if (e.Alt )
            {
                if(e.KeyCode == Keys.C)
                { 
                    int strid = 6;
                    int strprint;
                    bool viewpnl = PrintNonIntegrated(strid, out strprint);
                    if (viewpnl)
                    {
                        cmb_Reports.SelectedIndex = strprint;
                        GenerateReport();
                    }
                }
            }
            //It is primary short cut to print Report
            if (e.Alt  )
            {
                if(e.KeyCode == Keys.R)
                {
                    int strid = 18;
                    int strprint;
                    bool viewpnl = PrintNonIntegrated(strid, out strprint);
                    if (viewpnl)
                    {
                        cmb_Reports.SelectedIndex = strprint;
                        GenerateReport();
                    }
                }                
            }

            //It is primary short cut to print Report
            if (e.Alt )
            {
                if(e.KeyCode == Keys.Q)
                {
                    int strid = 13;
                    int strprint;
                    bool viewpnl = PrintNonIntegrated(strid, out strprint);
                    if (viewpnl)
                    {
                        cmb_Reports.SelectedIndex = strprint;
                        GenerateReport();
                    }
                }                
            }

            //It is a primary short cut to show domain and route details
            if (e.Alt && e.Control && e.KeyCode == Keys.D1)
            {
                string strDomain = "";
                // Maps the numeric database setting to a label; any value other than 4, 0 or 5
                // leaves the label empty.
                switch ((int)AppShared.OnDatabase)
                {
                    case 4:
                        strDomain = "DMT34";
                        break;
                    case 0:
                        strDomain = "DMT";
                        break;
                    case 5: 
                        strDomain = "ITS";
                        break;
                }
                // An ITS_ServiceTax is created before its static tax values are read for the
                // message below.
                new ITS_ServiceTax();
                // cmb_Bused and cmb_cnty must have a selected value, since ToString is called on
                // SelectedValue directly.
                MessageBox.Show("Current Domain :" + strDomain + "\nCompanyCode : " + AppShared.CompanyCode + "\nRoute_ID : " + CurrentTicket.RM_RouteID + "/RouteTIME:" + CurrentTicket.RT_RouteTimeID + "/ ArrID :" + CurrentTicket.MainArragementID + "/ IsSameDay:" + CurrentTicket.RTM_ISSameDay + "/ FROMCITY" + CurrentTicket.RTM_FromCityID + "/TOCITY:" + CurrentTicket.RTM_ToCityID + "/ Bueses:" + cmb_Bused.SelectedValue.ToString() + "/ Countryid" + cmb_cnty.SelectedValue.ToString() + "/Serve:" + ITS_ServiceTax.ACBusServiceTax + "/Servdd" + ITS_ServiceTax.NonACBusServiceTax.ToString() + "/RegistrationID" + AppShared.RegistrationID.ToString() + "/TIME" + AppShared.Time1.ToString() + "/t" + AppShared.Time2.ToString() + "/Time" + AppShared.Time3.ToString() + "/Pro" + AppShared.ProcessID.ToString() + "/Exe" + AppShared.Currentexe_assemblyInfo.ToString() + "/IP" + AppShared.LiveIP.ToString(), AppShared.MessageTitle);
                return;
            }

            //It is a primary short cut to show agent login details
            if (e.Alt && e.Control && e.KeyCode == Keys.D2)
            {
                ITSMessageBox.Show("CompanyID : " + CurrentTicket.CM_CompanyID + "\nAgent_ID :" + AppShared.Agent_ID + "\nCompanyAgentENO :" + CurrentTicket.CompanyAgentID + "", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information, new Font("Walkman-Chanchal-12", 25.75f, FontStyle.Bold), Color.Red);
                return;
            }

            //It is a primary short cut to change the booking colors
            if (e.Alt)
            {
                if (e.Control && e.KeyCode == Keys.D3)
                {

                   // The four booking colours are passed into the settings dialog in this order;
                   // after it closes the theme is reapplied so any changed colours show.
                   Color[] CCt = new Color[4];
                    CCt[0] = AppShared.ConfirmColor;
                    CCt[1] = AppShared.AgentConfirmColor; 
                    CCt[2] = AppShared.AgentPhoneColor;
                    CCt[3] = AppShared.AgentCompanyCardBackColor;
                    ITSChangeSetting ITSChangeSetting = new ITSChangeSetting(CCt);
                    ITSChangeSetting.ShowDialog();

                    cmb_tocity.Focus();

                    this.ISFARECHART = this.ISCOUNTCHART = false;
                    this.Load_Theme();

                }
            }

            //It is a primary short cut to clear the memory
            if (e.Alt)
            {
                if (e.KeyCode == Keys.F1)
                {
                    try
                    {
                        // Pending window messages are processed before a full garbage collection
                        // is forced.
                        Application.DoEvents();
                        GC.Collect();
                    }
                    catch { AppShared.IsOfflineBookingOpen = false; }
                }
            }
        }
        #endregion

        #region Shortcut targets

        /// <summary>
        /// The account pictures of the top-up popup (statement and handling) both open the agent's
        /// balance and outstanding collection.
        /// </summary>
        private void AccountStatement_Click(object sender, EventArgs e)
        {
            btn_CheckBalance_Click(sender, e);
        }

        /// <summary>
        /// Shows or hides the bookings grid and sets whether it takes input.
        /// </summary>
        private void dataGridVIewBooking(bool p_Visible, bool p_Enabled)
        {
            dgvBookings.Visible = p_Visible;
            dgvBookings.Enabled = p_Enabled;
        }

        /// <summary>
        /// Hides the booking detail panels that F9 closes besides the cancellation panel.
        /// </summary>
        private void hideBookingDetails()
        {
            RELAXREQUSETPNL.Visible = false;
            BANKDETAILSPNL.Visible = false;
            ACCESSCARDPNl.Visible = false;
            AOTPUPHISTORYPNL.Visible = false;
            CardsPNL.Visible = false;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetBookingForm();
        }

        /// <summary>
        /// Reloads the selected service, and with it the agent rights of its company, into
        /// CurrentTicket (read by the fare-change shortcut and the detail shortcuts).
        /// </summary>
        private void btnAgentRights_Click(object sender, EventArgs e)
        {
            CurrentTicket = GetSelectedRouteDetails();
        }

        /// <summary>
        /// Moves the focus to the first usable seat of the seat chart on screen.
        /// </summary>
        private void SeatLayout_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Panel l_pnlChart = pnlUp.Visible ? pnlUp : pnlDn;
            foreach (Control l_ctlSeat in l_pnlChart.Controls)
            {
                if (l_ctlSeat is System.Windows.Forms.Button && l_ctlSeat.Enabled)
                {
                    l_ctlSeat.Focus();
                    e.Handled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Lists the tickets the agent booked today in the bookings grid.
        /// </summary>
        private void ShowRecentBooking()
        {
            string l_sToday = DateTime.Today.ToString(AppShared.DateDBFieldFormat);
            System.Data.DataTable l_dtBookings = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID,
                l_sToday, l_sToday, AppShared.Agent_ID, AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.BookingTicketInfoByAgentId);
            ShowBookings(l_dtBookings);
        }

        /// <summary>
        /// Finds a report id in the report list; true with its list position when it is listed.
        /// </summary>
        private bool PrintNonIntegrated(int p_ReportID, out int p_Index)
        {
            p_Index = -1;
            for (int i = 0; i < dtReports.Rows.Count; i++)
            {
                if (AppShared.ConvertToInt32(dtReports.Rows[i]["ReportID"]) == p_ReportID)
                {
                    p_Index = i;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
