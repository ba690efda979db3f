/*
 * Builds the DorveLin booking form's starting state in two phases: before InitializeComponent it
 * creates background workers, stopwatches, empty tables, empty strings and seat colours, and after
 * it adjusts the designer controls. Later steps depend on earlier ones: the server date is read
 * before the remark label is checked against it, and the journey-date table is filled before it is
 * bound to its drop-down. The constructor then sets up the marquee, timers, tooltip and collection
 * link. Last, it reads a text file of colour codes into the shared confirm and agent fore colours,
 * or writes that file with default lines when it is missing. The small helpers at the end each set
 * one piece of visible state for the constructor.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

using TelsaRio.Class.PROP;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        public DorveLin()
        {
            // Each boolean field here is true only when the integer returned by the call is
            // non-zero; the same pattern sets every flag, visibility and cancellation switch in
            // this constructor.
            _OnceTowards = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56488) != 0;
            // The stopwatches are created stopped and at zero; only the bus-switch watch is
            // started further down.
            BW_LtdBus = new System.ComponentModel.BackgroundWorker();
            _WatchSwitchBus = new System.Diagnostics.Stopwatch();
            _WatchLoadData = new System.Diagnostics.Stopwatch();
            _WatchLoadSeat = new System.Diagnostics.Stopwatch();
            _WatchSwitchJrnyGrd = new System.Diagnostics.Stopwatch();
            _WatchSwitchJrnyPanel = new System.Diagnostics.Stopwatch();
            _WatchLoadLtdBus = new System.Diagnostics.Stopwatch();
            _WatchLoadLtdRoute = new System.Diagnostics.Stopwatch();
            _WatchLoadJourneyDate = new System.Diagnostics.Stopwatch();
            oPROP_ModifyData = new TelsaRio.Class.PROP.PROP_ModifyData();
            // These two objects come from a cast, so the call's result must be of the named
            // AppShared type or the cast throws before the form is built.
            oEmailSms = (AppShared.EmailSms) A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56492);
            oLoadChart = (AppShared.LoadChart) A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56496);
            objCurBookingVars = new PROP_CurBookingVars();
            BW_SMSETicket = new System.ComponentModel.BackgroundWorker();
            BW_LtdRoute = new System.ComponentModel.BackgroundWorker();
            BW_OffLocRemarks = new System.ComponentModel.BackgroundWorker();
            BW_NewCompany = new System.ComponentModel.BackgroundWorker();
            // The message and marquee strings start as empty rather than null, so checks such as
            // the remark test in ShowHideDIRemark can compare them with "" safely.
            sHelpLine = "";
            sTerminalMsg = "";
            sHotLineNo = "";
            sMarqueeText = "";
            sITSMarqueeText = "";
            sCompanyMarqueeText = "";
            sRemarkForITS = "";
            sRemarkForCompany = "";
            sNoBusListMsg = "";
            oCompanyAdvertisement = new TelsaRio.Class.PROP.prop_DIProof();
            // Fixed colours for each seat state; nothing in this constructor or the helpers below
            // changes them.
            SoldSeatColor = Color.Yellow;
            CompanySoldSeatColor = Color.Turquoise;
            LockedSeatColor = Color.Magenta;
            CompanyLockSeatColor = Color.MediumVioletRed;
            ITSLockSeatColor = Color.Goldenrod;
            OnlineSoldColor = Color.LightGreen;
            CanceledColor = Color.Cyan;
            NoSaleColor = Color.LemonChiffon;
            _OnceLD_LTDBRoute = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56500) != 0;
            _OnceLoadLtdBus = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56504) != 0;
            _OQLoadBus = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56508) != 0;
            ST_isAllowTVStockAccess = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56512) != 0;
            _IsJorneyDateChanged = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56516) != 0;
            _OnceLoadJourneyDate = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56520) != 0;
            // These tables and the DataSet start empty; dtJourneyDate is replaced further down by
            // the table that FillJourneyDateDropDown hands back.
            dtFulFilled = new DataTable();
            dtBusinessVariable = new DataTable();
            dtData = new DataTable();
            dtBusProviderData = new DataTable();
            dtGrdDepatureWayPoints = new DataTable();
            dtGrdArrivalWayPoints = new DataTable();
            dtJourneyDate = new DataTable();
            ds = new DataSet();
            dtData_OB = new DataTable();
            dtData_IB = new DataTable();
            dtDataInfo = new DataTable();
            dtBusDetail = new DataTable();
            dtTicketDtl = new DataTable();
            dtPairedTkts = new DataTable();
            dtTrip = new DataTable();
            dtEMDNo = new DataTable();
            dtJourneyDetail = new DataTable();
            // Color.FromArgb takes alpha, red, green and blue in that order, and each must be from
            // 0 to 255 or it throws ArgumentException.
            dtRUpSmallIndicator = Color.FromArgb(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56524), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56528), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56532), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56536));
            dsSoldSeats = new DataTable();
            dtOffLocRemarks = new DataTable();
            sBFName = "";
            sSearchText = "";
            oAgentRights = new AppShared.AgentRights();
            // Both string arrays are sized by a looked-up count, and their elements stay null
            // until other code fills them.
            oBorder = new string[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56540)];
            dtForTL = new DataTable();
            // Searching starts in the Day mode of AppShared.SearchBy.
            srch = AppShared.SearchBy.Day;
            TransQRWith = "";
            dtPsBuses = new DataTable();
            sTerminalInfo = new System.Text.StringBuilder();
            s_ChartFilePath = "";
            BGWriteLines = new string[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56548)];
            // Controls referenced from here on are used only after this call, and the values set
            // below overwrite whatever the designer gave them.
            InitializeComponent();
            this.PB_Logo.Location = new System.Drawing.Point(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56552), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56556));
            this.PB_Logo.Size = new System.Drawing.Size(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56560), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56564));
            this.LogoBW.Location = new System.Drawing.Point(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56568), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56572));
            this.LogoBW.Size = new System.Drawing.Size(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56576), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56580));
            this.LogoBW.BackColor = System.Drawing.Color.White;
            this.lblTerminalMsg.Location = new System.Drawing.Point(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56584), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56588));
            this.lblTerminalMsg.Size = new System.Drawing.Size(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56592), A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56596));
            // The header labels show the logged-in agent's name and city taken from AppShared.
            this.lblCompanyName.Text = AppShared.Agent_Name;
            this.lblCompCity.Text = AppShared.Agent_CityName;
            // A BackgroundWorker whose WorkerSupportsCancellation is false throws
            // InvalidOperationException when CancelAsync is called on it, so these flags decide
            // which workers can be stopped.
            this.BW_LtdBus.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56600) != 0;
            this.BW_SMSETicket.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56604) != 0;
            this.BW_LtdRoute.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56608) != 0;
            this.BW_OffLocRemarks.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56612) != 0;
            this.BW_NewCompany.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56616) != 0;
            this.BW_NoBusList.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56620) != 0;
            this.BW_HelpLine.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56624) != 0;
            this.BW_TerminalMsg.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56628) != 0;
            this.BW_CmpMarquee.WorkerSupportsCancellation = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56632) != 0;
            this.PB_HideShowRightPane.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56636) != 0;

            // The two logo boxes get one pair of visibility flags for a single-company agent and
            // another pair when the agent has several companies.
            if (!AppShared.HasMultipleCompany)
            {
                this.LogoBW.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56640) != 0;
                this.PB_Logo.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56644) != 0;
            }
            else
            {
                this.LogoBW.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56648) != 0;
                this.PB_Logo.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56652) != 0;
            }

            // Centring must follow the size changes above, because CenterImage places the picture
            // inside the box's current bounds.
            PictureviewIntheCenterOfPictureBox();
            ShowHideRightPane(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56656) != 0);
            // ServerDateTime has to be set before ShowHideDIRemark runs, since that method
            // compares the company date with it.
            ServerDateTime = AppShared.GetServerDateTime;
            DateByCompanyHour = ITSBGW.FetchDateByCompanyDayHour(AppShared.Company_Id);
            // The drop-down table is replaced through the out parameter; AcceptChanges marks all
            // its rows unchanged so the binding starts from a clean state.
            AppShared.FillJourneyDateDropDown(out dtJourneyDate);
            dtJourneyDate.AcceptChanges();
            // Setting DataSource on a ComboBox can raise its selection events, so the binding is
            // enclosed by two assignments of _isPanelControlEvent that any handler reading the
            // flag sees during binding.
            _isPanelControlEvent = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56660) != 0;
            cmbJourneyDate.DataSource = dtJourneyDate;
            cmbJourneyDate.DisplayMember = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5249);
            cmbJourneyDate.ValueMember = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5222);
            _isPanelControlEvent = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56664) != 0;
            // If both remark strings are still empty at this point, the label text is cleared and
            // the label is hidden whatever the dates are.
            ShowHideDIRemark(DateByCompanyHour);
            GenerateDataFromXML();
            AppShared.MessageFromLogin = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56668) != 0;
            // SetCompanyFlags assigns ST_isAllowTVStockAccess again, replacing the value it was
            // given at the top of the constructor.
            SetCompanyFlags(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56672) != 0, A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56676) != 0);
            GenerateITSMarqueeXML();
            GenerateCompanyMarqueeXML();
            // The marquee is configured, started and then given empty text; its content is left to
            // code that runs later.
            MarqueeControl.Enabled = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56680) != 0;
            MarqueeControl.Interval = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56684);
            MarqueeControl.Start();
            MarqueeControl.Text = "";
            // The version label joins fixed text, the help-line number, one of two strings chosen
            // by comparing AppShared.OnDatabase with a constant, and AppShared.ITSVersion.
            this.lbSoftwareVersions.Text = string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86806), AppShared.HelpLineNo, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86877), (int)AppShared.OnDatabase == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56700) ? A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86891) : A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86882), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86900), AppShared.ITSVersion, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(35438));
            // With upper casing set, text entered into this control is converted to capitals.
            this.lblSetHelpLineNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // The cargo label's visibility takes one of two flags, chosen by whether
            // ABRM_AllowCargoBooking equals a looked-up value.
            this.lbCargoBooking.Visible = AppShared.ABRM_AllowCargoBooking == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56720) ? A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56724) != 0 : A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56728) != 0;

            // The cargo label keeps its designer text unless AppShared.CargoLabelText differs from
            // the compared string.
            if (AppShared.CargoLabelText != A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(23873))
            {
                lbCargoBooking.Text = AppShared.CargoLabelText.ToString();
            }

            // The timer is stopped before its settings change; if the flag given to Enabled is
            // true, that assignment starts it again with the new interval.
            Timer_InfoSMS.Stop();
            Timer_InfoSMS.Enabled = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56732) != 0;
            Timer_InfoSMS.Interval = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56736);
            // The schedule timer control takes the same size and position as pnlBagages, so it
            // covers that panel exactly.
            this.ScheduleRunTimer.Size = pnlBagages.Size;
            this.ScheduleRunTimer.Location = pnlBagages.Location;
            // Reset stops and zeroes a Stopwatch, so after these calls the bus-switch watch runs
            // from zero and the load-data watch is stopped at zero.
            _WatchSwitchBus.Reset();
            _WatchSwitchBus.Stop();
            _WatchSwitchBus.Start();
            _WatchLoadData.Reset();
            _WatchLoadData.Stop();
            User_Collection();
            // Calling the click handler directly with a new, empty link runs the same code as a
            // user click on linkCollection.
            linkLabelCollection_LinkClicked(linkCollection, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
            ToolTipMouseHover.ToolTipIcon = ToolTipIcon.Info;
            ToolTipMouseHover.ShowAlways = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56744) != 0;
            ToolTipMouseHover.IsBalloon = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56748) != 0;
            ToolTipMouseHover.ToolTipTitle = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24705);

            // Any exception in the colour-file block is caught and ignored, so the form still
            // opens; colours already set before the failure stay set.
            try
            {
                // The file path is the application base directory, then AppShared.ITSObjectFolder,
                // then a fixed name, and the same path is built again in both branches.
                if (File.Exists(string.Concat(AppDomain.CurrentDomain.BaseDirectory, AppShared.ITSObjectFolder, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(30554))))
                {
                    string[] cPrinter = new string[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56752)];
                    // ReadAllLines returns a new array, so the array sized just above is discarded
                    // and only the file's line count matters from here on.
                    cPrinter = File.ReadAllLines(string.Concat(AppDomain.CurrentDomain.BaseDirectory, AppShared.ITSObjectFolder, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(30554)));

                    // Colours are taken only when the line count passes the lower bound and then
                    // exactly matches one of two counts; any other count leaves all four shared
                    // colours as they were.
                    if (cPrinter.Length > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56756))
                    {
                        if (cPrinter.Length == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56760))
                        {
                            // Every colour value from the file is joined to the same prefix before
                            // ColorTranslator.FromHtml parses it; a line it cannot parse throws
                            // and ends the block.
                            AppShared.ConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56764)]));
                            AppShared.AgentConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56768)]));
                            // In this layout the file supplies only the two confirm colours; phone
                            // and company-card colours both come from one fixed HTML colour
                            // string.
                            AppShared.AgentPhoneForeColor = ColorTranslator.FromHtml(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86923));
                            AppShared.AgentCompanyCardForeColor = ColorTranslator.FromHtml(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(86923));
                        }
                        else if (cPrinter.Length == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56772))
                        {
                            // In this layout the file supplies all four colours, each from its own
                            // line.
                            AppShared.ConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56776)]));
                            AppShared.AgentConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56780)]));
                            AppShared.AgentPhoneForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56784)]));
                            AppShared.AgentCompanyCardForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56788)]));
                        }
                    }
                }
                else
                {
                    // With no file present, a default array is filled with two colour strings;
                    // entries never assigned stay null.
                    string[] cPrinter = new string[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56792)];
                    cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56796)] = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(31584);
                    cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56800)] = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(31597);
                    string path = string.Concat(AppDomain.CurrentDomain.BaseDirectory, AppShared.ITSObjectFolder, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(30554));

                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }

                    // The file is first created empty and closed, so the StreamWriter below opens
                    // an existing file and overwrites it.
                    using (FileStream fs = File.Create(path))
                    {
                        fs.Close();
                    }

                    using (StreamWriter sw = new StreamWriter(path))
                    {
                        // Entries are written from the start index with the looked-up step; for a
                        // null entry WriteLine writes an empty line, so the file keeps one line
                        // for each visited slot.
                        for (int i = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56804); i < cPrinter.Length; i += A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56808))
                        {
                            sw.WriteLine(cPrinter[i]);
                        }

                        sw.Close();
                    }

                    // The confirm colours come from the same defaults just written, so the next
                    // start reads those values back from the file.
                    AppShared.ConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56812)]));
                    AppShared.AgentConfirmForeColor = ColorTranslator.FromHtml(string.Concat(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), cPrinter[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(56816)]));
                    // This branch sets the phone colour to Maroon and leaves
                    // AgentCompanyCardForeColor unchanged.
                    AppShared.AgentPhoneForeColor = Color.Maroon;
                }
            }
            catch { }

            // The DI tracker timer starts only after every field, control and colour above is in
            // place, including when the colour block failed.
            Timer_DITracker.Start();
        }

        /// <summary>
        /// Application.DoEvents handles queued window messages on the UI thread before returning,
        /// so other event handlers of this form can run in the middle of the calling method.
        /// </summary>
        private void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the company logos centred inside their picture boxes.
        /// </summary>
        private void PictureviewIntheCenterOfPictureBox()
        {
            // CenterImage does not scale the picture, so an image larger than its box is clipped
            // equally on the edges.
            this.PB_Logo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.LogoBW.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        /// <summary>
        /// Shows or hides the right-hand pane (service list and ticket details).
        /// </summary>
        private void ShowHideRightPane(bool isShow)
        {
            // Only pnlSummary changes; the visibility of the PB_HideShowRightPane toggle is set
            // separately in the constructor.
            this.pnlSummary.Visible = isShow;
        }

        /// <summary>
        /// Shows the company remark (or else the ITS remark) in the terminal-message label while
        /// the given company date has not passed the server date.
        /// </summary>
        private void ShowHideDIRemark(DateTime p_CompanyDate)
        {
            // The company remark wins whenever it is non-empty; for example, an empty company
            // remark and an ITS remark "X" give "X".
            string remark = sRemarkForCompany != "" ? sRemarkForCompany : sRemarkForITS;
            this.lblTerminalMsg.Text = remark;
            // The text is assigned even when the label stays hidden; comparing .Date ignores time
            // of day, so a company date one day after the server date, or on the same day, shows a
            // non-empty remark.
            this.lblTerminalMsg.Visible = remark != "" && p_CompanyDate.Date >= ServerDateTime.Date;
        }

        /// <summary>
        /// Sets the company flags of the screen: checks whether the agent has more than one
        /// company (shows or hides the company controls) and whether TV stock access is allowed.
        /// </summary>
        private void SetCompanyFlags(bool p_CheckMultipleCompany, bool p_AllowTVStockAccess)
        {
            // CheckMultipleCompany runs only when asked, while the TV stock flag is assigned on
            // every call, whichever value it has.
            if (p_CheckMultipleCompany)
            {
                CheckMultipleCompany();
            }
            ST_isAllowTVStockAccess = p_AllowTVStockAccess;
        }
    }
}
