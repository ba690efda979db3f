/*
 * Declares the state of a Windows Forms form, and a Label subclass whose text scrolls in a loop.
 * The form holds background workers, stopwatches, data tables, flags, colors and control fields,
 * with initial values shown on each field. Some tables, workers and stopwatches are created on the
 * spot. Others start as null until something assigns them, and a maintainer must tell the two
 * groups apart before reading from them. MarqueeLabel owns a Windows Forms timer whose every tick
 * rotates the label's text by one character; the timer only runs between calls to Start and Stop,
 * and it is released when the label is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TelsaRio.Class.PROP;
using static GarlaNex.AppShared;
using System.Diagnostics;
using System.Text;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Declaration
        public string time = "";
        bool m_sysButtonFound = false;
        /// <summary>
        /// The worker is created with its defaults, so progress reporting and cancellation support
        /// are both off unless set before use.
        /// </summary>
        private BackgroundWorker bg_ComboBinding = new BackgroundWorker();
        /// <summary>
        /// Both DateTime fields take the machine's local clock when the form object is built, so
        /// until reassigned they hold the construction moment, not a value read from a server or
        /// adjusted by any hour rule.
        /// </summary>
        public DateTime ServerDateTime = DateTime.Now;
        public DateTime DateByCompanyHour = DateTime.Now;
        int m_DateAdvInMonth = 0;
        /// <summary>
        /// Every Stopwatch here starts stopped with zero elapsed time; Elapsed stays at zero until
        /// Start or Restart is called on it.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        Stopwatch SW_FillSeat_BackgroundWorker = new Stopwatch();
        Stopwatch StopwatchFillBusType = new Stopwatch();
        Stopwatch SW_LoadBlockSeat = new Stopwatch();
        Stopwatch SW_btnFindSchedulePnl = new Stopwatch();
        Stopwatch btnContinueChart = new Stopwatch();
        Stopwatch btnContinueInf = new Stopwatch();
        Stopwatch SW_SeatChart = new Stopwatch();
        /// <summary>
        /// These four objects share their types with oPROP_ModifyData, oEmailSms, oLoadChart and
        /// objCurBookingVars further down; each pair is a separate field, so assigning one does not
        /// set the other.
        /// </summary>
        private PROP_ModifyData _prop_ModifyData = new PROP_ModifyData();
        private TransactionType transactionType;
        private EmailSms emailSms;
        private LoadChart loadChart;
        private PROP_CurBookingVars prop_CurBookingVars;

        string R2_start, R2_return;
        string R2_wayType;
        /// <summary>
        /// backgroundWorkerR2, backgroundWorkerSeat and backgroundWorkerBtnST are built with the
        /// form, while backgroundWorkerR1 on the next line has no initializer and stays null until
        /// assigned. Subscribing to its events or calling RunWorkerAsync on it before then throws
        /// NullReferenceException.
        /// </summary>
        BackgroundWorker backgroundWorkerR2 = new BackgroundWorker();
        BackgroundWorker backgroundWorkerR1;
        BackgroundWorker backgroundWorkerSeat = new BackgroundWorker();
        BackgroundWorker backgroundWorkerBtnST = new BackgroundWorker();

        string departTime = "";
        string returnTime = "";
        string R1_boardingPoints;
        string R1_dropingPoints;
        string R1_personDetails;
        string R2_SeatNos;
        int transit = 0;
        int transit2 = 0;
        int transitCount, transitCount2;
        int r2FrmAdd, r1FrmAdd;
        /// <summary>
        /// The running fares are doubles and the commission, charge and balance fields below are
        /// ints, so any sum that mixes them converts the ints to double.
        /// </summary>
        double r1TotalFare = 0;
        double r2TotalFare = 0;
        prop_DIProof prop_DIProof = new prop_DIProof();
        int Tcommission = 0;
        int Tcharge = 0;
        int Tservice = 0;
        int TinpuCharge = 0;
        int Bal_Cash_Ok = 0;
        int Bal_counter_Ok = 0;
        int Bal_Coll_Ok = 0;
        int Bal_Cash_Credit_Ok = 0;
        int Bal_counter_Credit_Ok = 0;
        int Bal_Coll_Credit_Ok = 0;
        /// <summary>
        /// Color.FromArgb with three arguments gives a fully opaque color from red, green and blue
        /// parts. GrdHeaderColor (255, 255, 255) therefore equals white, the same visible color as
        /// GridBackColor.
        /// </summary>
        Color GrdHeaderColor = Color.FromArgb(255, 255, 255);
        Color GrdUpColor = Color.FromArgb(244, 246, 252);
        Color GrdDownColor = Color.FromArgb(210, 229, 240);
        Color GrdBGColor = Color.FromArgb(235, 235, 235);
        Color GrdSelForeColor = Color.Black;
        Color GrdSelBackColor = Color.FromArgb(114, 159, 207);
        Color GridBackColor = Color.White;
        Color NormalColor = Color.FromArgb(251, 252, 249);
        bool myVariableSet = false;
        bool RouteTimeCount = false;
        bool SubCat_TotalSeats = false;
        bool TRdiscount = false;
        bool AcFare = false;
        bool TravelMart = false;

        /// <summary>
        /// All alert and mode flags start false; C# would default them to false anyway, and the
        /// explicit value only makes the start state visible.
        /// </summary>
        bool succAlert = false;
        bool bookCallAlert = false;
        bool canCallAlert = false;
        bool canRequestAlert = false;
        bool changedateAlert = false;
        bool eticketAlert = false;
        bool proformaAlert = false;
        bool progressAlert = false;
        bool shiftAlert = false;
        bool systemCloseAlert = false;
        bool custEtktAlert = false;
        bool custBookCallAlert = false;
        bool custCanCallbackAlert = false;
        bool custChangeDateAlert = false;
        bool custProgressAlert = false;
        bool custProformaAlert = false;
        bool R2_flag = false;
        bool activeReturn = false;

        /// <summary>
        /// Only dt_CityR2 and dtForDTR2 are created here, as empty tables with no columns. The
        /// other tables and ds_SBA are null until assigned, so code reading Rows on them first
        /// fails with NullReferenceException rather than seeing zero rows.
        /// </summary>
        DataTable dt_CityR2 = new DataTable();
        DataTable dt_SecondCityR2;
        DataTable dt_Cancel_DateTimeForAll;
        DataTable dt_CompanyNames_All;
        DataTable dt_BookingTypeR2;
        DataTable dt_FindSchedule;
        DataTable dtForDTR2 = new DataTable();
        DataSet ds_SBA;
        DataTable dt_BusType;
        DataTable dt_BusDetails;
        DataTable dt_allFare;
        DataTable dt_TicketNo;
        DataTable dt_AllLabour;
        DataTable dt_LabourFare;
        DataTable dt_ChartInfo;
        DataTable dt_onlySeats;
        DataTable dt_Report;
        private Panel panel2;
        /// <summary>
        /// The array holds 27 report names in a fixed order, so a position in it picks one report.
        /// The refund report entry ends with a space, and any exact text match against these names
        /// must include that space.
        /// </summary>
        string[] reportTypeNames = new string[] { "Booking Chart", "Sales Report", "Booking Talley SR", "Sales Talley", "Daily Schedule", "Passenger Manifest", "Service Star Distribution", "Sales Bills", "Route Collection Details", "Route Wise Pax List", "Schedule Wise Pax List", "Postal Feeding Sheet", "New Ticket", "Branch Talley", "Scanned Ticket", "Statement of Account", "Collection History & Handover Details", "Date Range Summary", "Ticket Revise Report", "Refund Report ", "Payment Report", "Booking Report", "Cancellation Report", "Credit Report", "Labour Report", "Refund Chart", "Cash Counters" };
        /// <summary>
        /// These string arrays have no initializer and are null until assigned, so their Length
        /// cannot be read before then.
        /// </summary>
        string[] billArr, handover, suppliment, aftCom, cusBill;
        string[] detailArr;
        Color navy_blue = Color.FromArgb(81, 103, 149);
        DataTable dt_updatingTicket;
        DataTable R2_dt_updatingTicket;
        string R1_SeatNos;
        int R1_updatingTicket;
        bool R1_flag = false;
        string txt_Navigation;
        string[] R1_selSeatArr;
        int R2_updatingTicket;
        AgentRights agentRights;
        string[] cp_user;
        private bool _PShiftBooking;
        private DataTable dt_subCat;
        private AppShared.SearchBy _searchBy;
        private string txt_PSIDNo;
        private DataTable dt_ResIDMultiTicket;
        int i_Edit;
        StringBuilder sb;
        string DbConnectionST;
        string[] paymentArr;
        /// <summary>
        /// components starts null and is only a container once something assigns it.
        /// </summary>
        private IContainer components = null;

        #region Booking screen state
        bool _OnceTowards, _OnceLD_LTDBRoute, _OnceLoadLtdBus, _OQLoadBus, _IsJorneyDateChanged, _OnceLoadJourneyDate;
        bool ST_isAllowTVStockAccess;
        bool _isPanelControlEvent;
        bool IsFromMOB;
        /// <summary>
        /// None of these stopwatches has an initializer, unlike the ones near the top; each is null
        /// until assigned, so calling Start on it first throws.
        /// </summary>
        Stopwatch _WatchSwitchBus, _WatchLoadData, _WatchLoadSeat, _WatchSwitchJrnyGrd, _WatchSwitchJrnyPanel, _WatchLoadLtdBus, _WatchLoadLtdRoute, _WatchLoadJourneyDate;
        PROP_ModifyData oPROP_ModifyData;
        EmailSms oEmailSms;
        LoadChart oLoadChart;
        PROP_CurBookingVars objCurBookingVars;
        string sHelpLine, sTerminalMsg, sHotLineNo, sMarqueeText, sITSMarqueeText, sCompanyMarqueeText, sRemarkForITS, sRemarkForCompany, sNoBusListMsg;
        prop_DIProof oCompanyAdvertisement;
        /// <summary>
        /// Color is a struct, so these fields start as Color.Empty rather than null. Painting with
        /// them before assignment gives an empty color, not an exception.
        /// </summary>
        Color SoldSeatColor, CompanySoldSeatColor, LockedSeatColor, CompanyLockSeatColor, ITSLockSeatColor, OnlineSoldColor, CanceledColor, NoSaleColor;
        Color FemaleSeatSelectedColor = Color.Pink;
        /// <summary>
        /// dtRUpSmallIndicator also starts as Color.Empty until assigned.
        /// </summary>
        Color dtRUpSmallIndicator;
        /// <summary>
        /// These tables and ds have no initializer and are null until assigned.
        /// </summary>
        DataTable dtFulFilled, dtBusinessVariable, dtData, dtBusProviderData, dtGrdDepatureWayPoints, dtGrdArrivalWayPoints, dtJourneyDate;
        DataSet ds;
        DataTable dtData_OB, dtData_IB, dtDataInfo, dtBusDetail, dtTicketDtl, dtPairedTkts, dtTrip, dtEMDNo, dtJourneyDetail, dsSoldSeats, dtOffLocRemarks, dtForTL, dtPsBuses;
        string sBFName, sSearchText, TransQRWith, s_ChartFilePath;
        AgentRights oAgentRights;
        /// <summary>
        /// The agent's online settings (OS_AllowToFetchAllPaxDetail) under the two names the parts
        /// use; Session is the selected service's company rights, as the save reads them.
        /// </summary>
        AgentRights Session { get { return SelectedCompanyRights; } }
        /// <summary>
        /// agentSettings gets a fresh AgentRights when the form is built, so it is not null before
        /// any settings are loaded into it.
        /// </summary>
        AgentRights agentSettings = new AgentRights();
        string[] oBorder, BGWriteLines;
        SearchBy srch;
        StringBuilder sTerminalInfo;
        /// <summary>
        /// The two limit messages carry their limits, 20 and 4 seats, only as text. Nothing shown
        /// here ties these numbers to a numeric check, so a changed limit has to be changed in the
        /// message as well.
        /// </summary>
        string SelSeatBT_ServerOnly = "Maximum 20 seats can be selected.";
        string onlyslectmax4allowed = "Maximum 4 seats can be selected.";
        string[] arr_allSeatsfromServer, arrFemaleName, arrMobileNoSeats, arrPaxName, arrGenderSeats;
        int _RouteTimeID;
        /// <summary>
        /// Every table and the DataSet from here to dsRoutePickupDrop are created empty when the
        /// form is built. Code can read their Rows or Tables collections at once and will see zero
        /// entries rather than null; columns must still be added before rows can hold data.
        /// </summary>
        DataTable _dtMainDataTable = new DataTable();
        DataTable _dtBookingDTable = new DataTable();
        DataTable _dtCompanyWiseDataTable = new DataTable();
        DataTable c1392873774fab2ebeffad71812232a53 = new DataTable();
        DataTable dtFromCities = new DataTable();
        DataTable dtToCities = new DataTable();
        DataTable dtJourneyDateList = new DataTable();
        DataTable dtRouteTimes = new DataTable();
        DataTable ccd15cb533960dc0a3195d880dcad1458 = new DataTable();
        DataTable c3f79ed632a93167a54d3a29c6eadc1fd = new DataTable();
        DataTable c82e5ecbadfcc3b7cb3896259300c7686 = new DataTable();
        DataTable c819b6d70f14a0e00c643e365363e63e9 = new DataTable();
        DataTable dtReports = new DataTable();
        DataSet dsRoutePickupDrop = new DataSet();
        /// <summary>
        /// selectedRouteVars is built with the form, while currentTransactionType and gstSearchBy
        /// keep their type defaults until assigned.
        /// </summary>
        PROP_CurBookingVars selectedRouteVars = new PROP_CurBookingVars();
        TransactionType currentTransactionType;
        SearchBy gstSearchBy;
        /// <summary>
        /// The route, city and index ints start at 0, and the drag seat numbers start at 0.0.
        /// </summary>
        int selectedRouteTimeID, savedFromCityID, savedToCityID, stopCityID, selectedRouteTimeIndex;
        double dragStartSeatNo, dragEndSeatNo;
        /// <summary>
        /// Every bool declared here starts false.
        /// </summary>
        bool hasStopBookings, matchJourneyDateText, c338108008e3e3bcf6bd9a623f735ffb0, c3f5e3b7d84e057b54297c660464f0738, dragEndSeatTaken;
        bool c4fb1901ab4e3ba6ed6e65842a3a5087c, seatDragStarted, isChartLoadPending, caea515a6c107918aae2ef5735cafa438, suppressSelectionEvents;
        bool cb362a66b87d8775dcdcec33b52b0c8f8, cbf7ae05646f751cf150054c5624a0ebe, useSeatChart2, isOrderLoaded, routeTimeSyncPending, cf91f37fae7d4a05cf0e488099a06b965;
        /// <summary>
        /// These strings start as non-null empty values, so they can be concatenated or compared
        /// before any assignment without a null check.
        /// </summary>
        string pnrSearchText = "", dragStartSeatText = "", ca37f59893ff32ee334b8dd18934c6116 = "", dragEndSeatText = "", seatLinkMode = "";
        Color lockedSeatColor;
        object cbfc7ab6cf835e35f3792e45c639c7399;
        #endregion
        #endregion

        public ComboBox cmb_Reports;
        private Panel panel1;
        public DateTimePicker dtp_date;
        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label3;
        private TextBox textBox1;
        private Label label4;
        private CheckBox checkBox1;
        private TextBox textBox2;
        private Label label5;
        private CheckBox checkBox2;
        public ComboBox cmb_btype;
        public ComboBox cmb_tocity;
        public ComboBox cmb_fcity;
        private Label label6;
        private Panel panel3;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Panel panel4;
        private Panel panel5;
        public TextBox txt_lemail;
        private Label label18;
        private Label label19;
        private GroupBox groupBox1;
        private Panel panel6;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private GroupBox groupBox4;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Label label30;
        private GroupBox groupBox9;
        private Panel panel7;
        private Label label31;
        private Label label32;
        private Label label33;
        private TextBox textBox3;
        private Label label34;
        private TextBox textBox4;
        private Label label35;
        private TextBox textBox5;
        private GroupBox groupBox10;
        private Timer timer1;
        private Label label36;
        private Label label37;
        private Label label38;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private ToolTip toolTip1;
        private Panel panel8;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Panel panel9;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private Panel panel10;
        private Button button1;
        private Button button2;
        private Label label47;
        private Label label48;
        private Label label49;
        private Panel panel11;
        private Panel panel12;
        public LinkLabel linkCollection;
        private Button button3;
        private Panel panel13;
        private LinkLabel linkLabel1;
        private Timer timer2;
        private Panel panel14;
        private Label label50;
        private Label label51;
        private ProgressBar progressBar1;
        private TextBox textBox12;
        private Label label52;
        private Timer timer3;
        private Panel panel15;
        private Timer timer4;
        private Label label53;
        public ComboBox cmb_RouteTimeCount;
        private Timer timer5;
        private Timer timer6;
        private Panel panel16;
        private Label label54;
        private Label label55;
        private Label label56;
        private Timer timer7;
        private Timer timer8;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Timer timer9;
        private Panel panel17;
        private Label label64;
        private Label label65;
        private Label label66;
        private Panel panel18;
        public ComboBox cmbJourneyDate;
        private GroupBox groupBox13;
        private Label label67;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private LinkLabel linkLabel2;
        private Label label68;
        private Label label69;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label70;
        private Label label71;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private PictureBox pictureBox8;
        private TextBox textBox13;
        private Label label76;
        private Label label77;
        private Button button4;
        private Button button5;
        private BackgroundWorker backgroundWorker1;
        private LinkLabel linkLabel3;
        private Label label78;
        private ProgressBar progressBar2;
        private Label label79;
        private Label label80;
        private BackgroundWorker backgroundWorker2;
        private BackgroundWorker backgroundWorker3;
        private TextBox textBox14;
        private BackgroundWorker backgroundWorker4;
        private Button button6;
        private Button button7;
        private Label label81;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private Button button8;
        private Panel panel19;
        private DataGridView dataGridView2;
        private Label label82;
        private Panel panel20;
        private TextBox textBox15;
        private Label label83;
        private Button button9;
        private Button button10;
        private GroupBox groupBox14;
        private TextBox textBox16;
        private BackgroundWorker backgroundWorker5;
        private BackgroundWorker backgroundWorker6;
        private Panel panel21;
        private Label label84;
        private Label label85;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private TextBox textBox17;
        private Label label86;
        private Button button11;
        private Button button12;
        private BackgroundWorker backgroundWorker7;
        private BackgroundWorker backgroundWorker8;
        private Button button13;
        private BackgroundWorker backgroundWorker9;
        private Button button14;
        private Button button15;
        private Panel panel22;
        private Label label87;
        private Label label88;
        private TextBox textBox18;
        private Panel panel23;
        private Label label89;
        private Label label90;
        private Button button16;
        private Label label91;
        private Label label92;
        private Label label93;
        private Timer timer10;
        private PictureBox pictureBox13;
        private Label label94;
        private Label label95;
        private Label label96;
        private PictureBox pictureBox14;
        private CheckBox checkBox3;
        private Label label97;
        private ComboBox comboBox3;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label101;
        private Panel panel24;
        private LinkLabel linkLabel4;
        private Label label102;
        private LinkLabel linkLabel5;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private Panel panel25;
    }

    /// <summary>
    /// Label that scrolls its text one character to the left on every tick of its timer.
    /// </summary>
    public class MarqueeLabel : Label
    {
        /// <summary>
        /// The timer is System.Windows.Forms.Timer, the only Timer type in scope, so Tick runs on
        /// the UI thread and may set Text directly. It is created disabled with the default 100 ms
        /// interval.
        /// </summary>
        private Timer tmrScroll = new Timer();

        /// <summary>
        /// The constructor only wires the tick handler once; the text does not move until Start is
        /// called.
        /// </summary>
        public MarqueeLabel()
        {
            tmrScroll.Tick += new EventHandler(tmrScroll_Tick);
        }

        /// <summary>
        /// The value goes straight to the timer. A Windows Forms timer rejects values below 1 with
        /// ArgumentOutOfRangeException, and a change made while running takes effect from the next
        /// interval.
        /// </summary>
        public int Interval
        {
            get { return tmrScroll.Interval; }
            set { tmrScroll.Interval = value; }
        }

        /// <summary>
        /// Start and Stop only switch the timer. Stop leaves the text in its current rotated
        /// position rather than restoring it.
        /// </summary>
        public void Start()
        {
            tmrScroll.Start();
        }

        public void Stop()
        {
            tmrScroll.Stop();
        }

        /// <summary>
        /// The rotated string is written back into Text, so Text always holds the current scroll
        /// position, and assigning new Text restarts the loop from that new value.
        /// </summary>
        private void tmrScroll_Tick(object sender, EventArgs e)
        {
            // The length check skips empty text, where Substring(0, 1) would throw
            // ArgumentOutOfRangeException. It also skips single characters, which would rotate to
            // themselves.
            if (this.Text.Length > 1)
            {
                // The first character moves to the end, so "ABCD" becomes "BCDA" on one tick and
                // "CDAB" on the next, returning to "ABCD" after as many ticks as the text has
                // characters.
                this.Text = this.Text.Substring(1) + this.Text.Substring(0, 1);
            }
        }

        /// <summary>
        /// The timer is disposed only on the disposing path, so it stops raising Tick once the
        /// label is released. base.Dispose then frees the label itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmrScroll.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
