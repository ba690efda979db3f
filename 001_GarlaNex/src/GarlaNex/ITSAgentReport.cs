/*
 * Shows agent-level Crystal reports in a viewer and picks the report from
 * appCurBkEntryVar.ReportID. The constructor applies theme colours and sets up the date pickers.
 * For journey-bound reports the dates are fixed to the journey start and the inputs are locked;
 * for date-range reports the user picks a range and presses Search. Journey-bound reports are
 * built from the timer tick that Load restarts, and date-range reports from btnSearch_Click. Every
 * branch follows one sequence: download the .rpt file if it is missing locally (database mode
 * only), query a DataTable through ITSBGW, show a message if it is empty, and otherwise bind it
 * and hand the document to the viewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class ITSAgentReport : Form
    {
        /// <summary>
        /// When true, Escape anywhere on the form closes it through ITSAgentReport_KeyDown, which
        /// runs first because KeyPreview is set. When false, Escape is handled per control and
        /// steps focus backwards. Only the constructor sets it, according to report type.
        /// </summary>
        bool boolIsDateComboNextControl = false;
        /// <summary>
        /// The constructor replaces this default instance with the caller's object, so every report
        /// branch reads ReportID, journey, route and company values from the caller's booking
        /// context.
        /// </summary>
        PROP_CurBookingVars appCurBkEntryVar = new PROP_CurBookingVars();

        /// <summary>
        /// InitializeComponent must run first because every control touched below is created there.
        /// After it, the constructor stores the context, applies colours and configures the pickers
        /// by ReportID.
        /// </summary>
        public ITSAgentReport(PROP_CurBookingVars paraCurBookingVars)
        {
            InitializeComponent();
            appCurBkEntryVar = paraCurBookingVars;

            // The viewer takes the form's themed back colour so the report area matches the rest
            // of the window.
            BackColor = AppShared.FormBackColor;
            crystalReportViewer1.BackColor = BackColor;

            btnSearch.BackColor = AppShared.SearchBackColor;
            btnSearch.ForeColor = AppShared.SearchForeColor;

            if (AppShared.Theme_Id == (int)AppShared.ThemeColour.Theme_Company)
            {
                lblNo1.ForeColor = System.Drawing.Color.White;
                lblOr1.ForeColor = System.Drawing.Color.White;
                lblOr2.ForeColor = System.Drawing.Color.White;
                lblMessage.ForeColor = System.Drawing.Color.White;
                grpbxAgentReports.ForeColor = System.Drawing.Color.White;
            }
            // Under the green theme the Search text is black instead of AppShared.SearchForeColor.
            if (AppShared.Theme_Id == (int)AppShared.ThemeColour.Theme_Green)
            {
                btnSearch.ForeColor = System.Drawing.Color.Black;
            }
            
            // Both labels, the message, the title label and the group box caption are drawn in the
            // Search button's back colour.
            lblNo1.ForeColor = btnSearch.BackColor;
            lblOr1.ForeColor = btnSearch.BackColor;
            lblOr2.ForeColor = btnSearch.BackColor;
            lblMessage.ForeColor = btnSearch.BackColor;
            grpbxAgentReports.ForeColor = btnSearch.BackColor;

            // CustomFormat only takes effect with Format set to Custom; this replaces the
            // designer's dd/MM/yyyy pattern with AppShared.DateShowFormat.
            dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = AppShared.DateShowFormat;

            dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = AppShared.DateShowFormat;

            // Journey-bound reports: both pickers show the journey start date and are disabled,
            // Search is disabled, and Escape closes the form. The report itself is built by
            // timerControl_Tick once Load restarts the timer.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_SeatPlanwise | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Daywise_Report |
                appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Journeywise_Report | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.BookingSummary)
            {
                dtpFromDate.Value = appCurBkEntryVar.JM_JourneyStartDate;
                dtpToDate.Value = appCurBkEntryVar.JM_JourneyStartDate;
                btnSearch.Enabled = cnsCommon.TrueFalse.FALSE;//Disabling Search
                dtpFromDate.Enabled = cnsCommon.TrueFalse.FALSE;
                dtpToDate.Enabled = cnsCommon.TrueFalse.FALSE;
                boolIsDateComboNextControl = cnsCommon.TrueFalse.TRUE;
            }            
            else if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_Today | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_But_Not_Closed | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Self_Tkts_Today
                 | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Business_Target)
            {
                // Date-range reports default to the ten days ending on the company's current day.
                // For example, a CompanyDayHourDate on the 20th puts the From picker on the 10th
                // and the To picker on the 20th.
                DateTime aDt = appCurBkEntryVar.CompanyDayHourDate;
                dtpFromDate.Value = aDt.AddDays(-10);
                dtpToDate.Value = appCurBkEntryVar.CompanyDayHourDate;
                btnSearch.Enabled = cnsCommon.TrueFalse.TRUE;
                dtpFromDate.Enabled = cnsCommon.TrueFalse.TRUE;
                dtpToDate.Enabled = cnsCommon.TrueFalse.TRUE;
                dtpFromDate.Focus();
                // With the flag off, Escape walks back through Search, To and From, and only
                // Escape on From closes the form.
                boolIsDateComboNextControl = cnsCommon.TrueFalse.FALSE;
            }
        }

        /// <summary>
        /// Decides whether the report is produced automatically (timer) or on demand (Search). The
        /// designer enables the timer at construction with a 100 ms interval.
        /// </summary>
        private void ITSAgentReport_Load(object sender, EventArgs e)
        {

            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_SeatPlanwise | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Daywise_Report |
                appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Journeywise_Report | appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.BookingSummary)
            {
                // Stop then Start resets the interval, so the first tick comes about 100 ms after
                // Load, from the message loop. The timer is left running here; the matching tick
                // branch stops it.
                timerControl.Stop();
                timerControl.Start();

                pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                return;
            }
            // Reports built from Search do not use the timer, so it is stopped and the tick
            // handler never fires for them.
            timerControl.Stop();
            
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Builds the date-range report for the current ReportID through independent if blocks.
        /// Each block stops at an early return when its data is empty and shows the matching
        /// validation message instead.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Hides any message left by an earlier search before a new result is produced.
            lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
            string aReportFile;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
            string strFromDt;
            string strToDt;
            DataTable dtbl;
            DataTable dtblAgentAlloted;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocumentSub;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocumentSubUnClosedSB;

            // Today's tickets: the main report is bound to booked tickets and its subreport to
            // cancelled tickets, over the same date range.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_Today)
            {
                timerControl.Stop();

                aReportFile = cnsCRReportFiles.BookedTktDetails;
                // If the report file is missing and the app runs in database mode, the downloading
                // message is shown. DoEvents lets it paint before the blocking download from
                // DomainName plus the online report folder into ReportFilePath. In file mode
                // nothing is fetched. Either way the message is hidden again.
                if (File.Exists(AppShared.ReportFilePath + aReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + aReportFile, AppShared.ReportFilePath + aReportFile);
                    }
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                // Setting FileName loads the report definition, which OpenSubreport and
                // SetDataSource below need.
                crReportDocument = new ReportDocument();
                crReportDocument.FileName = AppShared.ReportFilePath + aReportFile;

                // These date-range queries send dates in AppShared.DateDBFieldFormat, while the
                // timer reports pass DateShowFormat strings.
                strFromDt = dtpFromDate.Value.ToString(AppShared.DateDBFieldFormat);
                strToDt = dtpToDate.Value.ToString(AppShared.DateDBFieldFormat);
                dtbl = new DataTable();
                // Both queries share the branch, agent and date arguments; only the final
                // AgentReports value selects booked or cancelled rows.
                dtbl = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                      AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_BookedTkts);
                dtblAgentAlloted = new DataTable();
                dtblAgentAlloted = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                     AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_CancelledTkts);
                // The empty message appears only when both tables are empty. If either has rows,
                // the report renders, possibly with an empty main body or an empty subreport.
                if (dtbl.Rows.Count == 0)
                {
                    if (dtblAgentAlloted.Rows.Count == 0)
                    {
                        lblMessage.Text = cnsMessages.Rpt_Tkts_Booked_TodayValidationMsg;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        return;
                    }
                }
                // The logo is shown only alongside a rendered report, and every message path hides
                // it.
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                // The subreport is opened by name from the main document and given its own data
                // source, separate from the main report's table.
                crReportDocumentSub = new ReportDocument();
                crReportDocumentSub = crReportDocument.OpenSubreport(cnsCRSubReportFiles.AgentCancelRpt);
                crReportDocumentSub.SetDataSource(dtblAgentAlloted);

                crReportDocument.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocument;
                crReportDocument.Load(AppShared.ReportFilePath + aReportFile);
            }

            // Tickets booked but not closed: same structure as today's report, with its own report
            // file, query kinds and subreport name.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_But_Not_Closed)
            {
                pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;

                aReportFile = cnsCRReportFiles.BookedTktsNotClosed;
                if (File.Exists(AppShared.ReportFilePath + aReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + aReportFile, AppShared.ReportFilePath + aReportFile);
                    }
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                crReportDocumentSubUnClosedSB = new ReportDocument();
                crReportDocumentSubUnClosedSB.FileName = AppShared.ReportFilePath + aReportFile;

                strFromDt = dtpFromDate.Value.ToString(AppShared.DateDBFieldFormat);
                strToDt = dtpToDate.Value.ToString(AppShared.DateDBFieldFormat);
                dtbl = new DataTable();
                dtbl = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                      AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_But_Not_Closed_Tkts);
                dtblAgentAlloted = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                     AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_But_Not_Closed_CancelledTkts);
                // Unlike today's report, only the main table decides here, so cancelled rows alone
                // still end in the validation message.
                if (dtbl.Rows.Count == 0)
                {
                    lblMessage.Text = cnsMessages.Rpt_Tkts_Booked_Not_Closed_ValidationMsg;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                    return;
                }
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                crReportDocumentSub = new ReportDocument();
                crReportDocumentSub = crReportDocumentSubUnClosedSB.OpenSubreport(cnsCRSubReportFiles.AgentNotClosedCancelRpt);
                crReportDocumentSub.SetDataSource(dtblAgentAlloted);

                crReportDocumentSubUnClosedSB.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocumentSubUnClosedSB;
                crReportDocumentSubUnClosedSB.Load(AppShared.ReportFilePath + aReportFile);
            }

            // Self-booked tickets for the range: a single table and no subreport.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Self_Tkts_Today)
            {
                timerControl.Stop();

                aReportFile = cnsCRReportFiles.SelfBookedTktDetails;
                if (File.Exists(AppShared.ReportFilePath + aReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + aReportFile, AppShared.ReportFilePath + aReportFile);
                    }
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                crReportDocument = new ReportDocument();
                crReportDocument.FileName = AppShared.ReportFilePath + aReportFile;

                strFromDt = dtpFromDate.Value.ToString(AppShared.DateDBFieldFormat);
                strToDt = dtpToDate.Value.ToString(AppShared.DateDBFieldFormat);
                dtbl = new DataTable();
                dtbl = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                      AppShared.CAM_CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_SelfTkts);
                if (dtbl.Rows.Count == 0)
                {
                    lblMessage.Text = cnsMessages.Rpt_Self_Tkts_Booked_Today_ValidationMsg;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                    return;
                }
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                crReportDocument.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocument;
                crReportDocument.Load(AppShared.ReportFilePath + aReportFile);
            }

            // Reached only when no branch returned early. Focus moves back to Search, whose Escape
            // handler sends it on to the To picker.
            btnSearch.Focus();
        }

        /// <summary>
        /// Builds the journey-bound reports automatically. Each branch stops the timer before doing
        /// anything else, so a report is queried and bound once per Load rather than every 100 ms.
        /// </summary>
        private void timerControl_Tick(object sender, EventArgs e)
        {
            string aReportFile;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
            string strFromDt;
            string strToDt;
            DataTable dtbl;
            string strReportFile;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocumentJourneywise;
            string aJourDtBaseOK;

            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Tkts_Booked_SeatPlanwise)
            {
                timerControl.Stop();

                // Seat-plan report. The file check and download steps match those in
                // btnSearch_Click.
                aReportFile = cnsCRReportFiles.BookedTktDetailsBySeatPlan;
                if (File.Exists(AppShared.ReportFilePath + aReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + aReportFile, AppShared.ReportFilePath + aReportFile);
                    }
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                crReportDocument = new ReportDocument();
                crReportDocument.FileName = AppShared.ReportFilePath + aReportFile;

                // Dates go out in DateShowFormat. The company agent ID comes from the booking
                // context, not AppShared.CAM_CompanyAgentID as in the Search reports.
                strFromDt = dtpFromDate.Value.ToString(AppShared.DateShowFormat);
                strToDt = dtpToDate.Value.ToString(AppShared.DateShowFormat);
                dtbl = new DataTable();
                dtbl = ITSBGW.GetAgentReportsByAgentID(AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, strFromDt, strToDt, AppShared.Agent_ID,
                                                       appCurBkEntryVar.CompanyAgentID, ITSBGW.AgentReports.Tkts_Booked_SeatPlanwise);
                if (dtbl.Rows.Count == 0)
                {
                    lblMessage.Text = cnsMessages.Rpt_Tkts_Booked_SeatPlanwise_ValidationMsg;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                    return;
                }
                // Reshaping happens only after the empty check. ConvertDateStringTime returns a
                // new sorted table, which replaces dtbl before binding.
                dtbl = ConvertDateStringTime(dtbl);
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                crReportDocument.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocument;
                crReportDocument.Load(AppShared.ReportFilePath + aReportFile);
            }

            // Route-wise chart for the single selected journey. Only the From date is read; both
            // pickers hold the journey start date for this report.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.Journeywise_Report)
            {
                timerControl.Stop();

                strReportFile = cnsCRReportFiles.AgentSeatPlanWiseTotalCollectionRpt;
                if (File.Exists(AppShared.ReportFilePath + strReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + strReportFile, AppShared.ReportFilePath + strReportFile);
                    }
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                crReportDocumentJourneywise = new ReportDocument();
                crReportDocumentJourneywise.FileName = AppShared.ReportFilePath + strReportFile;

                aJourDtBaseOK = dtpFromDate.Value.ToString(AppShared.DateShowFormat);
                dtbl = new DataTable();
                // The journey is identified by company, date, from/to city, route, route time,
                // start and city times, arrangement and same-day flag, together with the agent.
                dtbl = ITSBGW.FetchMainRouteWiseChart(appCurBkEntryVar.CM_CompanyID, aJourDtBaseOK, appCurBkEntryVar.RTM_FromCityID, appCurBkEntryVar.RTM_ToCityID,
                                                      appCurBkEntryVar.RM_RouteID, appCurBkEntryVar.RT_RouteTimeID, appCurBkEntryVar.JM_JourneyStartTime, appCurBkEntryVar.JM_JourneyCityTime,
                                                      AppShared.Agent_ID, appCurBkEntryVar.MainArragementID,appCurBkEntryVar.RTM_ISSameDay);

                if (dtbl.Rows.Count == 0)
                {
                    lblMessage.Text = cnsMessages.Rpt_Journeywise_ValidationMsg;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                    return;
                }
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                crReportDocumentJourneywise.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocumentJourneywise;
                crReportDocumentJourneywise.Load(AppShared.ReportFilePath + strReportFile);
            }

            // Route-wise booking summary for the same selected journey, bound to its own report
            // file.
            if (appCurBkEntryVar.ReportID == (int)AppShared.AgentWiseReports.BookingSummary)
            {
                timerControl.Stop();

                strReportFile = cnsCRReportFiles.BookingSummaryRouteWise;
                if (File.Exists(AppShared.ReportFilePath + strReportFile) == false)
                {
                    if (AppShared.OnDatabase == AppShared.OnDatabaseOrFile.OnDatabase)
                    {
                        lblMessage.Text = cnsMessages.Downloading_Report;
                        pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                        lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                        Application.DoEvents();
                        AppShared.DownloadFile(AppShared.DomainName + cnsCRReportFiles.ReportFolder_OnlineWeb + strReportFile, AppShared.ReportFilePath + strReportFile);
                    }
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.FALSE;
                    Application.DoEvents();
                }
                crReportDocumentJourneywise = new ReportDocument();
                crReportDocumentJourneywise.FileName = AppShared.ReportFilePath + strReportFile;

                string strBookSummaryDate = dtpFromDate.Value.ToString(AppShared.DateShowFormat);
                dtbl = new DataTable();
                // Unlike FetchMainRouteWiseChart, this call passes MainArragementID before
                // Agent_ID and adds CompanyAgentID, so keep the argument order aligned with its
                // signature.
                dtbl = ITSBGW.FetchBookingSummaryByRoute(appCurBkEntryVar.CM_CompanyID, strBookSummaryDate, appCurBkEntryVar.RTM_FromCityID, appCurBkEntryVar.RTM_ToCityID,
                                                      appCurBkEntryVar.RM_RouteID, appCurBkEntryVar.RT_RouteTimeID, appCurBkEntryVar.JM_JourneyStartTime, appCurBkEntryVar.JM_JourneyCityTime,
                                                      appCurBkEntryVar.MainArragementID, AppShared.Agent_ID,appCurBkEntryVar.CompanyAgentID, appCurBkEntryVar.RTM_ISSameDay);

                if (dtbl.Rows.Count == 0)
                {
                    lblMessage.Text = cnsMessages.Rpt_BookingSummary_ValidationMsg;
                    pbAgentLogo.Visible = cnsCommon.TrueFalse.FALSE;
                    lblMessage.Visible = cnsCommon.TrueFalse.TRUE;
                    return;
                }
                pbAgentLogo.Visible = cnsCommon.TrueFalse.TRUE;

                crReportDocumentJourneywise.SetDataSource(dtbl);
                crystalReportViewer1.ReportSource = crReportDocumentJourneywise;
                crReportDocumentJourneywise.Load(AppShared.ReportFilePath + strReportFile);
            }
        }

        /// <summary>
        /// Enter moves forward from From to To to Search. Escape on From, the first field, closes
        /// the form.
        /// </summary>
        private void dtpFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                dtpToDate.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Escape on To goes back to From rather than closing.
        /// </summary>
        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                dtpFromDate.Focus();
            }
        }

        /// <summary>
        /// Only Escape is handled here, moving focus back to To; Enter is left to the button's own
        /// click handling.
        /// </summary>
        private void btnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtpToDate.Focus();
            }
        }

        /// <summary>
        /// Because KeyPreview is set, this runs before the control handlers. It closes the form
        /// only when the flag marks a journey-bound report, whose pickers and Search are disabled
        /// and so cannot take Escape themselves.
        /// </summary>
        private void ITSAgentReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (boolIsDateComboNextControl)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Reshapes seat-plan rows for display in three passes over colJourneyCityTime text: tag
        /// morning/evening and pad times, build a clock time, then assign a display bucket. It
        /// finishes with a sort. Any exception is logged, and the table is returned as far as it
        /// was changed, unsorted.
        /// </summary>
        private DataTable ConvertDateStringTime(DataTable aDtbl)
        {
            try
            {
                // Adds four columns. colJourneyCityTime, colAmPm, colJourneyStartTime and
                // colSortOrder must already exist in the query result. A missing one, or adding a
                // name that already exists, throws into the catch below.
                DataColumn aDc = aDtbl.Columns.Add(cnsGrid.colBookingDateTime, typeof(string));
                DataColumn aDcJTime = aDtbl.Columns.Add(cnsGrid.colJourneyTime, typeof(string));
                aDtbl.Columns.Add(cnsGrid.colMorE, typeof(string));
                aDtbl.Columns.Add(cnsGrid.colDisplayTime, typeof(int));

                string[] strTime;
                string strDate;
                string aMorE;
                string strMinute;
                int aHour;
                int aMinute;
                DateTime dtTime;
                int aLoop = 0;

                // Pass 1: fills colMorE and the padded time strings for every row.
                while (aLoop < aDtbl.Rows.Count)
                {
                    // Any city time whose text lacks the cnsCommon.Morning marker is tagged
                    // Evening, including empty values.
                    if (!AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyCityTime]).Contains(cnsCommon.Morning))
                    {
                        aDtbl.Rows[aLoop][cnsGrid.colMorE] = cnsCommon.Evening;
                    }
                    else
                    {
                        aDtbl.Rows[aLoop][cnsGrid.colMorE] = cnsCommon.Morning;
                    }

                    strTime = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyCityTime]).Split(':');
                    strDate = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyCityTime]);

                    // When the part before the first colon has a single character, the whole text
                    // gets the cnsCommon.Constant0 prefix so single-digit hours line up with
                    // two-digit ones.
                    if (strTime != null && strTime.Length >= 2)
                    {
                        if (strTime[0].Length == 1)
                        {
                            strDate = cnsCommon.Constant0 + AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyCityTime]);
                        }
                    }

                    // The padded text overwrites colJourneyStartTime and fills the new
                    // colBookingDateTime.
                    aDtbl.Rows[aLoop][cnsGrid.colBookingDateTime] = strDate;
                    aDtbl.Rows[aLoop][cnsGrid.colJourneyStartTime] = strDate;
                    aLoop += 1;
                }

                // Pass 2 reads the unpadded city time again and converts it to a formatted clock
                // time in colJourneyTime. Rows without a colon get no value.
                aLoop = 0;
                while (aLoop < aDtbl.Rows.Count)
                {
                    strTime = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyCityTime]).Split(':');
                    // The conversion is driven by the existing colAmPm column, not by the colMorE
                    // tag from pass 1.
                    aMorE = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colAmPm]);
                    if (strTime.Length >= 2)
                    {
                        aHour = AppShared.ConvertToInt32(strTime[0]);
                        strMinute = strTime[1].Replace(cnsCommon.Morning, "");
                        strMinute = strMinute.Replace(cnsCommon.Evening, "");
                        aMinute = AppShared.ConvertToInt32(strMinute);
                        // Morning hours are kept as they are; other hours map to 12 to 23. For
                        // example, 7 becomes 19 and 12 stays 12. Only morning hours outside 0 to
                        // 23 or minutes outside 0 to 59 can make the DateTime constructor throw.
                        aHour = aMorE == cnsCommon.Morning ? aHour : aHour % 12 + 12;
                        dtTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, aHour, aMinute, 0);
                        // A morning hour of 12 is written as cnsCommon.MidnightHour followed by
                        // the minutes in AppShared.TwoDigitFormat instead of the TimeFormat text.
                        if (aMorE == cnsCommon.Morning && aHour == 12)
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colJourneyTime] = cnsCommon.MidnightHour + aMinute.ToString(AppShared.TwoDigitFormat);
                        }
                        else
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colJourneyTime] = dtTime.ToString(cnsCommon.TimeFormat);
                        }
                    }
                    aLoop += 1;
                }

                // Pass 3: gives each row a bucket in both colDisplayTime and colSortOrder, using
                // colMorE and the hour parsed back from colJourneyTime.
                aLoop = 0;
                while (aLoop < aDtbl.Rows.Count)
                {
                    aMorE = aDtbl.Rows[aLoop][cnsGrid.colMorE].ToString();
                    // Morning rows: hours 1 to 5 get bucket 4. Hour 0, including rows with no
                    // colon in colJourneyTime, gets 3. Every other hour gets 1.
                    if (aMorE == cnsCommon.Morning)
                    {
                        strTime = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyTime]).Split(':');
                        aHour = 0;
                        if (strTime.Length > 1)
                        {
                            aHour = AppShared.ConvertToInt32(strTime[0]);
                        }
                        if (aHour > 0 && aHour <= 5)
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colDisplayTime] = 4;
                            aDtbl.Rows[aLoop][cnsGrid.colSortOrder] = 4;
                        }
                        else if (aHour == 0)
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colDisplayTime] = 3;
                            aDtbl.Rows[aLoop][cnsGrid.colSortOrder] = 3;
                        }
                        else
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colDisplayTime] = 1;
                            aDtbl.Rows[aLoop][cnsGrid.colSortOrder] = 1;
                        }
                    }
                    // Evening rows with any positive hour get bucket 2. An evening row with no
                    // parsable hour gets no bucket.
                    if (aMorE == cnsCommon.Evening)
                    {
                        strTime = AppShared.SafeString(aDtbl.Rows[aLoop][cnsGrid.colJourneyTime]).Split(':');
                        aHour = 0;
                        if (strTime.Length > 1)
                        {
                            aHour = AppShared.ConvertToInt32(strTime[0]);
                        }
                        if (aHour > 0)
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colDisplayTime] = 2;
                            aDtbl.Rows[aLoop][cnsGrid.colSortOrder] = 2;
                        }
                        // Hour 12 is checked after the positive-hour test, so it overrides bucket
                        // 2 with 1 and joins the morning day-time group.
                        if (aHour == 12)
                        {
                            aDtbl.Rows[aLoop][cnsGrid.colDisplayTime] = 1;
                            aDtbl.Rows[aLoop][cnsGrid.colSortOrder] = 1;
                        }
                    }
                    aLoop += 1;
                }

                // Sorting the default view and copying it with ToTable gives a new table in bucket
                // order; aDtbl is pointed at that copy.
                aDtbl.DefaultView.Sort = cnsGrid.SortDisplayTime;
                aDtbl = aDtbl.DefaultView.ToTable();
            }
            catch (Exception aEx)
            {
                // The full exception text is logged after the report-table error prefix. No
                // message is shown, and the caller still binds whatever table is returned.
                AppShared.ErrorLog(cnsMessages.Err_Tkt_Report_Table_Coln + aEx.ToString());
            }
            // Returns the sorted copy on success; otherwise it returns the table the caller passed
            // in, carrying any columns or values written before the failure.
            return aDtbl;
        }
    }
}
