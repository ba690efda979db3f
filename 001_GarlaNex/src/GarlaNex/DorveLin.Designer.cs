namespace GarlaNex
{
    partial class DorveLin
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbBusNOLink2 = new System.Windows.Forms.LinkLabel();
            this.cmbBusNOLink = new System.Windows.Forms.LinkLabel();
            this.lbl_CncelBkng = new System.Windows.Forms.LinkLabel();
            this.txbox_EnterCode = new System.Windows.Forms.LinkLabel();
            this.txt_gstsearch = new System.Windows.Forms.TextBox();
            this.btn_Acrobat = new System.Windows.Forms.Button();
            this.btn_SearchInPanel = new System.Windows.Forms.Button();
            this.btn_goToFindAvailablities = new System.Windows.Forms.Button();
            this.btn_DeleteSlip = new System.Windows.Forms.Button();
            this.btn_Search = new System.Windows.Forms.Button();
            this.btn_NewBook = new System.Windows.Forms.Button();
            this.btn_CheckBalance = new System.Windows.Forms.Button();
            this.btn_RouteFilter = new System.Windows.Forms.Button();
            this.btn_BookingType = new System.Windows.Forms.Button();
            this.queryTool = new System.Windows.Forms.Button();
            this.btnRefreshGSTList = new System.Windows.Forms.Button();
            this.BtnViewPanel = new System.Windows.Forms.Button();
            this.cbx_SearchByType = new System.Windows.Forms.ComboBox();
            this.ToCitySyncAPI_BGW = new System.ComponentModel.BackgroundWorker();
            this.FromCitySyncAPI_BGW = new System.ComponentModel.BackgroundWorker();
            this.GetSync_APITokenInfo = new System.ComponentModel.BackgroundWorker();
            this.bgw_GetAllToolTip = new System.ComponentModel.BackgroundWorker();
            this.bgw_GetRoutes = new System.ComponentModel.BackgroundWorker();
            this.bgw_FetchSeats = new System.ComponentModel.BackgroundWorker();
            this.toolStripLabel2 = new System.Windows.Forms.Label();
            this.toolStripLogout = new System.Windows.Forms.Button();
            this.roundLbl = new System.Windows.Forms.PictureBox();
            this.picBoxExit = new System.Windows.Forms.PictureBox();
            this.picBoxRouteTime = new System.Windows.Forms.PictureBox();
            this.txt_SeatNo = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCacheFile = new System.Windows.Forms.Label();
            this.progressBarCache = new System.Windows.Forms.ProgressBar();
            this.AccountHandling = new System.Windows.Forms.PictureBox();
            this.AccountStatement = new System.Windows.Forms.PictureBox();
            this.cmb_from = new System.Windows.Forms.ComboBox();
            this.LEDDetailsViewSlideLeft = new System.Windows.Forms.Timer(this.components);
            this.LblDateTime = new System.Windows.Forms.Label();
            this.linkSales = new System.Windows.Forms.LinkLabel();
            this.linkPayment = new System.Windows.Forms.PictureBox();
            this.lnkCargoLogin = new System.Windows.Forms.LinkLabel();
            this.picbRemove = new System.Windows.Forms.PictureBox();
            this.picbAdd = new System.Windows.Forms.PictureBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.lblfresh = new System.Windows.Forms.Label();
            this.lblDisco = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblIDNumber = new System.Windows.Forms.Label();
            this.lblIDetails = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblage = new System.Windows.Forms.Label();
            this.cb_freshh = new System.Windows.Forms.TextBox();
            this.cb_discount = new System.Windows.Forms.TextBox();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.cb_icard = new System.Windows.Forms.TextBox();
            this.cb_city = new System.Windows.Forms.TextBox();
            this.t_Name = new System.Windows.Forms.TextBox();
            this.t_Age = new System.Windows.Forms.TextBox();
            this.c308c9179022b7f4f87f77b8aa60a7077 = new System.Windows.Forms.Panel();
            this.pnlmain3 = new System.Windows.Forms.Panel();
            this.pnlmain2 = new System.Windows.Forms.Panel();
            this.backgroundWorkerEmailSms = new System.ComponentModel.BackgroundWorker();
            this.buttonFeedBack = new System.Windows.Forms.Button();
            this.lblEmail = new System.Windows.Forms.LinkLabel();
            this.lblEmailSMS = new System.Windows.Forms.LinkLabel();
            this.lnk_ADLABS = new System.Windows.Forms.LinkLabel();
            this.PnlTransit = new System.Windows.Forms.Panel();
            this.PassengerBox6 = new System.Windows.Forms.TextBox();
            this.c03b1993c07967b56416add1ed3446b12 = new System.Windows.Forms.Label();
            this.PassengerBox5 = new System.Windows.Forms.TextBox();
            this.PassengerBox4 = new System.Windows.Forms.TextBox();
            this.PassengerBox3 = new System.Windows.Forms.TextBox();
            this.PassengerBox2 = new System.Windows.Forms.TextBox();
            this.PassengerBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxControlInOutPerson = new System.Windows.Forms.GroupBox();
            this.linkToChangeCompany = new System.Windows.Forms.LinkLabel();
            this.linkLabelHideResult = new System.Windows.Forms.LinkLabel();
            this.btnShowSearch = new System.Windows.Forms.LinkLabel();
            this.linkLabelWebStatisticsForbidden = new System.Windows.Forms.LinkLabel();
            this.linkLabelWebStatistics = new System.Windows.Forms.LinkLabel();
            this.linkLabelUnlockForbidden = new System.Windows.Forms.LinkLabel();
            this.txtbus = new System.Windows.Forms.TextBox();
            this.tbl_mobno = new System.Windows.Forms.TextBox();
            this.txt_bus = new System.Windows.Forms.TextBox();
            this.txt_session = new System.Windows.Forms.TextBox();
            this.txt_counter = new System.Windows.Forms.TextBox();
            this.Rb_all = new System.Windows.Forms.RadioButton();
            this.ACCESSCARDPNl = new System.Windows.Forms.Panel();
            this.AOTPUPHISTORYPNL = new System.Windows.Forms.Panel();
            this.BANKDETAILSPNL = new System.Windows.Forms.Panel();
            this.CardsPNL = new System.Windows.Forms.Panel();
            this.PNLCANCELLATION = new System.Windows.Forms.Panel();
            this.PnlSessionInfo = new System.Windows.Forms.Panel();
            this.RELAXREQUSETPNL = new System.Windows.Forms.Panel();
            this.TOPUPPOPUP = new System.Windows.Forms.Panel();
            this.btnAgentRights = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.btn_PrintMulti = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.btn_cancelticket = new System.Windows.Forms.Button();
            this.btn_cartordr = new System.Windows.Forms.Button();
            this.btn_collect = new System.Windows.Forms.Button();
            this.btn_idproof = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_printall = new System.Windows.Forms.CheckBox();
            this.btn_printtime = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_srvtax = new System.Windows.Forms.Button();
            this.btn_updateticket = new System.Windows.Forms.Button();
            this.txtOpenTicketPnr = new System.Windows.Forms.TextBox();
            this.bgwSendSms = new System.ComponentModel.BackgroundWorker();
            this.pnlLedBanner1 = new System.Windows.Forms.Panel();
            this.bgwLoadRouteTimes = new System.ComponentModel.BackgroundWorker();
            this.pnlColorLegend = new System.Windows.Forms.Panel();
            this.pnlPaxEntry = new System.Windows.Forms.Panel();
            this.lblLastBookingType = new System.Windows.Forms.Label();
            this.c25ffbf01d5b2bfc6aaf78e24ca52289b = new System.Windows.Forms.Panel();
            this.txtBookedSeats = new System.Windows.Forms.TextBox();
            this.t_Text = new System.Windows.Forms.TextBox();
            this.lblLastBookingStatus = new System.Windows.Forms.Label();
            this.pnlMarker = new System.Windows.Forms.Panel();
            this.pnlCompanyCaption = new System.Windows.Forms.Panel();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.pnlSlider = new System.Windows.Forms.Panel();
            this.txtTCAmountSeatCount = new System.Windows.Forms.TextBox();
            this.txtAgentPhoneCount = new System.Windows.Forms.TextBox();
            this.TmrMultiColorCaption = new System.Windows.Forms.Timer(this.components);
            this.txtAgentCaption = new System.Windows.Forms.TextBox();
            this.pnlLedBanner2 = new System.Windows.Forms.Panel();
            this.c567a9aad4bfe4e6372726f4d96b38fa0 = new System.Windows.Forms.CheckBox();
            this.c58bd08901e23bd5781678e880891bbbf = new System.Windows.Forms.Panel();
            this.lblLastBookingDate = new System.Windows.Forms.Label();
            this.c67d6dd90ccfa0710d1daaec3a4991fd3 = new System.Windows.Forms.Panel();
            this.txtServiceChargesSeatCount = new System.Windows.Forms.TextBox();
            this.txtFareSeatCount = new System.Windows.Forms.TextBox();
            this.pnlAgentCaption = new System.Windows.Forms.Panel();
            this.t_PassengerName = new System.Windows.Forms.TextBox();
            this.TmrPnlLShow = new System.Windows.Forms.Timer(this.components);
            this.txtTextLength = new System.Windows.Forms.TextBox();
            this.bgwRefreshRouteData = new System.ComponentModel.BackgroundWorker();
            this.txtAvailableSeats = new System.Windows.Forms.TextBox();
            this.txtBalanceCaption = new System.Windows.Forms.TextBox();
            this.txtTempleTaxSeatCount = new System.Windows.Forms.TextBox();
            this.txtPhoneNumberLength = new System.Windows.Forms.TextBox();
            this.txtConfirmCount = new System.Windows.Forms.TextBox();
            this.lblLastBookingHeader = new System.Windows.Forms.Label();
            this.txtAgentConfirmCount = new System.Windows.Forms.TextBox();
            this.chkSTaxSeatCount = new System.Windows.Forms.CheckBox();
            this.lblLastBookingAmount = new System.Windows.Forms.Label();
            this.cb_samepax = new System.Windows.Forms.CheckBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.pnlStopBooking = new System.Windows.Forms.Panel();
            this.lblLastBookingTime = new System.Windows.Forms.Label();
            this.txtFareTotal = new System.Windows.Forms.TextBox();
            this.txtCommissionTotal = new System.Windows.Forms.TextBox();
            this.txtGBSTaxSeatCount = new System.Windows.Forms.TextBox();
            this.txtSubTotal = new System.Windows.Forms.TextBox();
            this.txtTotalSeats = new System.Windows.Forms.TextBox();
            this.progressBarChartLoad = new System.Windows.Forms.ProgressBar();
            this.lblLastBookingPNR = new System.Windows.Forms.Label();
            this.cecb11e16585d6f60f6b49d30766db4be = new System.Windows.Forms.Panel();
            this.lblLastBookingRoute = new System.Windows.Forms.Label();
            this.DispLblSlideLeft = new System.Windows.Forms.Timer(this.components);
            this.pnlCurrentSeatChart = new System.Windows.Forms.Panel();
            this.txtCompanyCardCount = new System.Windows.Forms.TextBox();
            this.chkBoxAll = new System.Windows.Forms.CheckBox();
            this.chkGST = new System.Windows.Forms.CheckBox();
            this.chkNotAllowToPrint = new System.Windows.Forms.CheckBox();
            this.chk_gst = new System.Windows.Forms.CheckBox();
            this.chk_officialtrip = new System.Windows.Forms.CheckBox();
            this.chk_otIService = new System.Windows.Forms.CheckBox();
            this.chk_srvtax = new System.Windows.Forms.CheckBox();
            this.chk_turntime = new System.Windows.Forms.CheckBox();
            this.chkbx_ticketallown = new System.Windows.Forms.CheckBox();
            this.cmbAgent = new System.Windows.Forms.ComboBox();
            this.cmb_Bused = new System.Windows.Forms.ComboBox();
            this.cmb_Drop = new System.Windows.Forms.ComboBox();
            this.cmb_Route = new System.Windows.Forms.ComboBox();
            this.cmb_cat = new System.Windows.Forms.ComboBox();
            this.cmb_cnty = new System.Windows.Forms.ComboBox();
            this.cmb_dropoffpoint = new System.Windows.Forms.ComboBox();
            this.cmb_japprox = new System.Windows.Forms.ComboBox();
            this.cmb_jtime = new System.Windows.Forms.ComboBox();
            this.cmb_pickuppoint = new System.Windows.Forms.ComboBox();
            this.cmb_pointname = new System.Windows.Forms.ComboBox();
            this.cmb_returnbookingtype = new System.Windows.Forms.ComboBox();
            this.cmb_table = new System.Windows.Forms.ComboBox();
            this.cmb_tname = new System.Windows.Forms.ComboBox();
            this.cmb_to = new System.Windows.Forms.ComboBox();
            this.ctlHeaderBar = new System.Windows.Forms.Panel();
            this.ctlPNLTickets = new System.Windows.Forms.Panel();
            this.ctlPnlSMS = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.drp_jdate = new System.Windows.Forms.TextBox();
            this.dynamicpanel = new System.Windows.Forms.Panel();
            this.edt_bkset = new System.Windows.Forms.TextBox();
            this.edt_booktime = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grd_QuickBooking = new System.Windows.Forms.DataGridView();
            this.grddettimes = new System.Windows.Forms.Panel();
            this.labRoute = new System.Windows.Forms.TextBox();
            this.lblBusNo = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblNetAmount = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblPNRNo = new System.Windows.Forms.Label();
            this.lblRoundUp = new System.Windows.Forms.Label();
            this.lblSelectedRoute = new System.Windows.Forms.Label();
            this.lblSelectedSeats = new System.Windows.Forms.Label();
            this.lblTotalFare = new System.Windows.Forms.Label();
            this.lbl_CardRemarks = new System.Windows.Forms.Label();
            this.lbl_RouteCount = new System.Windows.Forms.Label();
            this.lbl_RoutePickUpAddress = new System.Windows.Forms.Label();
            this.lbl_currfair = new System.Windows.Forms.Label();
            this.lbl_fare = new System.Windows.Forms.Label();
            this.lbl_fareData = new System.Windows.Forms.Label();
            this.lbl_lazchecker = new System.Windows.Forms.Label();
            this.lbl_loading = new System.Windows.Forms.Label();
            this.lbl_loadingmsg = new System.Windows.Forms.Label();
            this.lbl_mainfair = new System.Windows.Forms.Label();
            this.lbl_needname = new System.Windows.Forms.Label();
            this.lbl_noseat = new System.Windows.Forms.Label();
            this.lbl_pnr = new System.Windows.Forms.Label();
            this.lbl_pnrno = new System.Windows.Forms.Label();
            this.lbl_save = new System.Windows.Forms.Label();
            this.lbl_seatcount = new System.Windows.Forms.Label();
            this.lbl_srvtax = new System.Windows.Forms.Label();
            this.lbl_tax = new System.Windows.Forms.Label();
            this.lbl_tiket = new System.Windows.Forms.Label();
            this.lbl_total = new System.Windows.Forms.Label();
            this.lbl_view = new System.Windows.Forms.Label();
            this.magicbox = new System.Windows.Forms.Panel();
            this.p_view = new System.Windows.Forms.PictureBox();
            this.pb_save = new System.Windows.Forms.PictureBox();
            this.pctMouseCursor = new System.Windows.Forms.PictureBox();
            this.picBoxClose = new System.Windows.Forms.PictureBox();
            this.picBoxMinimize = new System.Windows.Forms.PictureBox();
            this.picBoxNext = new System.Windows.Forms.PictureBox();
            this.picBoxPlay = new System.Windows.Forms.PictureBox();
            this.picBoxPrevious = new System.Windows.Forms.PictureBox();
            this.picBoxStop = new System.Windows.Forms.PictureBox();
            this.picBoxTop = new System.Windows.Forms.PictureBox();
            this.picBx_bookingmode = new System.Windows.Forms.PictureBox();
            this.picSave = new System.Windows.Forms.PictureBox();
            this.pnlActiveChart = new System.Windows.Forms.Panel();
            this.pnlActivePanel = new System.Windows.Forms.Panel();
            this.pnlAgent = new System.Windows.Forms.Panel();
            this.pnlBookingActions = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.pnlCashCollected = new System.Windows.Forms.Panel();
            this.pnlCheaps = new System.Windows.Forms.Panel();
            this.pnlDn = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPassengerDetail = new System.Windows.Forms.Panel();
            this.pnlPassengerGrid = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.pnlUp = new System.Windows.Forms.Panel();
            this.pnl_BookingForGroup = new System.Windows.Forms.Panel();
            this.pnl_BookingForIndividual = new System.Windows.Forms.Panel();
            this.pnl_Card = new System.Windows.Forms.Panel();
            this.pnl_Customer = new System.Windows.Forms.Panel();
            this.pnl_JourneyTime = new System.Windows.Forms.Panel();
            this.pnl_LoungeingBookingSlip = new System.Windows.Forms.Panel();
            this.pnl_RightBusLayout = new System.Windows.Forms.Panel();
            this.pnl_booking = new System.Windows.Forms.Panel();
            this.pnl_controls = new System.Windows.Forms.Panel();
            this.pnl_currentBookingSeats = new System.Windows.Forms.Panel();
            this.pnl_goToFindAvailablities = new System.Windows.Forms.Panel();
            this.pnl_main = new System.Windows.Forms.Panel();
            this.pnl_multiSeat = new System.Windows.Forms.Panel();
            this.pnl_quick_booking = new System.Windows.Forms.Panel();
            this.pnl_rdate = new System.Windows.Forms.Panel();
            this.pnl_scan = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.rdgarea = new System.Windows.Forms.Panel();
            this.rdgdaterange = new System.Windows.Forms.Panel();
            this.rdgseat = new System.Windows.Forms.Panel();
            this.tmrLeft = new System.Windows.Forms.Timer(this.components);
            this.tmr_bloading = new System.Windows.Forms.Timer(this.components);
            this.tmr_refresh = new System.Windows.Forms.Timer(this.components);
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtAltMobileNo = new System.Windows.Forms.TextBox();
            this.txtBusStop = new System.Windows.Forms.TextBox();
            this.txtCAgentCommPer = new System.Windows.Forms.TextBox();
            this.txtCInternetCommPer = new System.Windows.Forms.TextBox();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.txtFocus = new System.Windows.Forms.TextBox();
            this.txtIdNumber = new System.Windows.Forms.TextBox();
            this.txtLocalCommPer = new System.Windows.Forms.TextBox();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.txtNoOfSeats = new System.Windows.Forms.TextBox();
            this.txtPNRAmount = new System.Windows.Forms.TextBox();
            this.txtPNRNo = new System.Windows.Forms.TextBox();
            this.txtPassengerName = new System.Windows.Forms.TextBox();
            this.txtRAgentCommPer = new System.Windows.Forms.TextBox();
            this.txtRInternetCommPer = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtSCommPer = new System.Windows.Forms.TextBox();
            this.txtSeachBookingID = new System.Windows.Forms.TextBox();
            this.txtSessionTextField = new System.Windows.Forms.TextBox();
            this.txt_ACSeatQty = new System.Windows.Forms.TextBox();
            this.txt_ACSeatRate = new System.Windows.Forms.TextBox();
            this.txt_ACSleeperQty = new System.Windows.Forms.TextBox();
            this.txt_ACSleeperRate = new System.Windows.Forms.TextBox();
            this.txt_ACSlumberQty = new System.Windows.Forms.TextBox();
            this.txt_ACSlumberRate = new System.Windows.Forms.TextBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.txt_NoOfSeat = new System.Windows.Forms.TextBox();
            this.txt_NonACSeatQty = new System.Windows.Forms.TextBox();
            this.txt_NonACSeatRate = new System.Windows.Forms.TextBox();
            this.txt_NonACSleeperQty = new System.Windows.Forms.TextBox();
            this.txt_NonACSleeperRate = new System.Windows.Forms.TextBox();
            this.txt_NonACSlumberQty = new System.Windows.Forms.TextBox();
            this.txt_NonACSlumberRate = new System.Windows.Forms.TextBox();
            this.txt_Phone1 = new System.Windows.Forms.TextBox();
            this.txt_Phone2 = new System.Windows.Forms.TextBox();
            this.txt_Pname = new System.Windows.Forms.TextBox();
            this.txt_Remarks = new System.Windows.Forms.TextBox();
            this.txt_SearchInPanel = new System.Windows.Forms.TextBox();
            this.txt_altrntn = new System.Windows.Forms.TextBox();
            this.txt_aslumqty = new System.Windows.Forms.TextBox();
            this.txt_aslumrate = new System.Windows.Forms.TextBox();
            this.txt_asqty = new System.Windows.Forms.TextBox();
            this.txt_assqty = new System.Windows.Forms.TextBox();
            this.txt_atoken = new System.Windows.Forms.TextBox();
            this.txt_balance = new System.Windows.Forms.TextBox();
            this.txt_bookingno = new System.Windows.Forms.TextBox();
            this.txt_bpass = new System.Windows.Forms.TextBox();
            this.txt_btoken = new System.Windows.Forms.TextBox();
            this.txt_cardNo = new System.Windows.Forms.TextBox();
            this.txt_cell = new System.Windows.Forms.TextBox();
            this.txt_cellre = new System.Windows.Forms.TextBox();
            this.txt_compny = new System.Windows.Forms.TextBox();
            this.txt_from = new System.Windows.Forms.TextBox();
            this.txt_lmobile = new System.Windows.Forms.TextBox();
            this.txt_membershipID = new System.Windows.Forms.TextBox();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.txt_nic = new System.Windows.Forms.TextBox();
            this.txt_nslumqty = new System.Windows.Forms.TextBox();
            this.txt_nslumrate = new System.Windows.Forms.TextBox();
            this.txt_nsqty = new System.Windows.Forms.TextBox();
            this.txt_nsrate = new System.Windows.Forms.TextBox();
            this.txt_nssqty = new System.Windows.Forms.TextBox();
            this.txt_nssrate = new System.Windows.Forms.TextBox();
            this.txt_onlyPNR = new System.Windows.Forms.TextBox();
            this.txt_originalTotal = new System.Windows.Forms.TextBox();
            this.txt_paid = new System.Windows.Forms.TextBox();
            this.txt_payNow = new System.Windows.Forms.TextBox();
            this.txt_pno = new System.Windows.Forms.TextBox();
            this.txt_ptn = new System.Windows.Forms.TextBox();
            this.txt_ptnr = new System.Windows.Forms.TextBox();
            this.txt_queue = new System.Windows.Forms.TextBox();
            this.txt_reasion = new System.Windows.Forms.TextBox();
            this.txt_reference = new System.Windows.Forms.TextBox();
            this.txt_remarks = new System.Windows.Forms.TextBox();
            this.txt_srate = new System.Windows.Forms.TextBox();
            this.txt_ssrate = new System.Windows.Forms.TextBox();
            this.txt_tele = new System.Windows.Forms.TextBox();
            this.txt_to = new System.Windows.Forms.TextBox();
            this.txt_total_pax = new System.Windows.Forms.TextBox();
            this.txt_totalpax = new System.Windows.Forms.TextBox();
            this.txt_totaltab = new System.Windows.Forms.TextBox();
            this.txtccontact = new System.Windows.Forms.TextBox();
            this.txtcustid = new System.Windows.Forms.TextBox();
            this.txtfare = new System.Windows.Forms.TextBox();
            this.xbtn_Cancel = new System.Windows.Forms.Panel();
            this.BW_CmpMarquee = new System.ComponentModel.BackgroundWorker();
            this.BW_HelpLine = new System.ComponentModel.BackgroundWorker();
            this.BW_NoBusList = new System.ComponentModel.BackgroundWorker();
            this.BW_TerminalMsg = new System.ComponentModel.BackgroundWorker();
            this.Blocks = new System.Windows.Forms.Panel();
            this.Blocks_MOB = new System.Windows.Forms.Panel();
            this.ItsMarquee = new System.Windows.Forms.Label();
            this.LogoBW = new System.Windows.Forms.PictureBox();
            this.MarqueeControl = new GarlaNex.MarqueeLabel();
            this.PB_HideShowRightPane = new System.Windows.Forms.PictureBox();
            this.PB_Logo = new System.Windows.Forms.PictureBox();
            this.ScheduleRunTimer = new System.Windows.Forms.Panel();
            this.Timer_DITracker = new System.Windows.Forms.Timer(this.components);
            this.Timer_InfoSMS = new System.Windows.Forms.Timer(this.components);
            this.ToolTipMouseHover = new System.Windows.Forms.ToolTip(this.components);
            this.TxtBkDt = new System.Windows.Forms.TextBox();
            this.TxtBkDt_To = new System.Windows.Forms.TextBox();
            this.pnlGST = new System.Windows.Forms.Panel();
            this.txtGSTSearchNo = new System.Windows.Forms.TextBox();
            this.BusScheduleLink = new System.Windows.Forms.LinkLabel();
            this.lblRouteTimeCount = new System.Windows.Forms.Label();
            this.chkFetchAllPaxDetail = new System.Windows.Forms.CheckBox();
            this.lblJourneyDateText = new System.Windows.Forms.Label();
            this.cmbBookType = new System.Windows.Forms.ComboBox();
            this.lblAvailableService = new System.Windows.Forms.Label();
            this.c5158c70b6312a47e2f45ff0ed2bef6c9 = new System.Windows.Forms.Panel();
            this.c556e09a96607549be3b75c3d0fb6b39f = new System.Windows.Forms.Panel();
            this.txtTCAmount = new System.Windows.Forms.TextBox();
            this.btnDragSeat = new System.Windows.Forms.Button();
            this.txtTempleTax = new System.Windows.Forms.TextBox();
            this.c6b483dbccd419e754c175ebe8deb00ac = new System.Windows.Forms.TextBox();
            this.pnlBusNoSuggestions = new System.Windows.Forms.Panel();
            this.pnlGSTList = new System.Windows.Forms.Panel();
            this.c801eafa3c61961d37d2baa199745ff51 = new System.Windows.Forms.Panel();
            this.txtSTax = new System.Windows.Forms.TextBox();
            this.txtGBSTax = new System.Windows.Forms.TextBox();
            this.lblServiceDetails = new System.Windows.Forms.Label();
            this.ca1681d126be6c5b184fc6b9ce01f07f1 = new System.Windows.Forms.Panel();
            this.bookingGroupBox = new System.Windows.Forms.GroupBox();
            this.lblSelectedDate = new System.Windows.Forms.Label();
            this.bookingGrid = new System.Windows.Forms.DataGridView();
            this.cc8323e3807397e82a864ff83da945dc5 = new System.Windows.Forms.ComboBox();
            this.sharedToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cd4668989b35360c5f461236dbe0842ed = new System.Windows.Forms.ComboBox();
            this.lnkCompanyFilter = new System.Windows.Forms.LinkLabel();
            this.txtServiceCharges = new System.Windows.Forms.TextBox();
            this.t_NoOfSeats = new System.Windows.Forms.TextBox();
            this.picAgentCommission = new System.Windows.Forms.PictureBox();
            this.cfa4a7b17f76c0162776bf99715623502 = new System.Windows.Forms.Panel();
            this.txtFareAmount = new System.Windows.Forms.TextBox();
            this.t_PhoneNumber = new System.Windows.Forms.TextBox();
            this.chkAllPax = new System.Windows.Forms.CheckBox();
            this.chk_FemalePax = new System.Windows.Forms.CheckBox();
            this.dat_chkDt = new System.Windows.Forms.DateTimePicker();
            this.dgvBookings = new System.Windows.Forms.DataGridView();
            this.grpPassenger = new System.Windows.Forms.GroupBox();
            this.lbCargoBooking = new System.Windows.Forms.Label();
            this.lbSoftwareVersions = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblCompCity = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblJourneyDate = new System.Windows.Forms.Label();
            this.lblJourneyFrom = new System.Windows.Forms.Label();
            this.lblJourneyTo = new System.Windows.Forms.Label();
            this.lblRouteTitle = new System.Windows.Forms.Label();
            this.lblSetHelpLineNo = new System.Windows.Forms.TextBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTerminalMsg = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_NoSeat_disp = new System.Windows.Forms.Label();
            this.lbl_SeatCount_0_0 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_0_1 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_0_2 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_1_0 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_1_1 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_1_2 = new System.Windows.Forms.Label();
            this.lbl_SeatCount_Total = new System.Windows.Forms.Label();
            this.lbl_bottom_up = new System.Windows.Forms.Label();
            this.linkBookingReports = new System.Windows.Forms.LinkLabel();
            this.linkCollectionReports = new System.Windows.Forms.LinkLabel();
            this.pnlAllPax = new System.Windows.Forms.Panel();
            this.pnlBagages = new System.Windows.Forms.Panel();
            this.pnlBooking = new System.Windows.Forms.Panel();
            this.pnlContact = new System.Windows.Forms.Panel();
            this.pnlFare = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlJourney = new System.Windows.Forms.Panel();
            this.pnlPax = new System.Windows.Forms.Panel();
            this.pnlPayment = new System.Windows.Forms.Panel();
            this.pnlRoute = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSeatMap = new System.Windows.Forms.Panel();
            this.pnlSeats = new System.Windows.Forms.Panel();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.txt_SeatCount_0_0 = new System.Windows.Forms.TextBox();
            this.txt_SeatCount_0_1 = new System.Windows.Forms.TextBox();
            this.txt_SeatCount_0_2 = new System.Windows.Forms.TextBox();
            this.txt_SeatCount_1_0 = new System.Windows.Forms.TextBox();
            this.txt_SeatCount_1_1 = new System.Windows.Forms.TextBox();
            this.txt_SeatCount_1_2 = new System.Windows.Forms.TextBox();
            this.txt_chkRemk = new System.Windows.Forms.TextBox();
            this.txt_pax_tot = new System.Windows.Forms.TextBox();
            this.pnlSeatChart1 = new System.Windows.Forms.Panel();
            this.pnlSeatChart2 = new System.Windows.Forms.Panel();
            this.chkReturn = new System.Windows.Forms.CheckBox();
            this.chkTransit = new System.Windows.Forms.CheckBox();
            this.chkMultiStage = new System.Windows.Forms.CheckBox();
            this.chkMultiAxle = new System.Windows.Forms.CheckBox();
            this.chkAC = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.chkToTime = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmb_Reports = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_btype = new System.Windows.Forms.ComboBox();
            this.cmb_tocity = new System.Windows.Forms.ComboBox();
            this.cmb_fcity = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txt_lemail = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.linkCollection = new System.Windows.Forms.LinkLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.cmb_RouteTimeCount = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbJourneyDate = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.BodP_SPL_cancel_captcha = new System.Windows.Forms.Panel();
            this.BodP_SPL_Seats = new System.Windows.Forms.Panel();
            this.BodL_ActualDateYear = new System.Windows.Forms.Label();
            this.BodG_SPL_Filter = new System.Windows.Forms.GroupBox();
            this.BodG_SPL_PrintTickerType = new System.Windows.Forms.GroupBox();
            this.BodG_SPL_BusTypes = new System.Windows.Forms.GroupBox();
            this.BodG_SPL_Reports = new System.Windows.Forms.GroupBox();
            this.BodP_Form_name = new System.Windows.Forms.Panel();
            this.BodP_SPL_name = new System.Windows.Forms.Panel();
            this.BodP_SPL_mobile = new System.Windows.Forms.Panel();
            this.BodP_SPL_pobile = new System.Windows.Forms.Panel();
            this.pnlMainInput = new System.Windows.Forms.Panel();
            this.bookingGroupBox.SuspendLayout();
            this.pnlBooking.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlJourney.SuspendLayout();
            this.pnlPax.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlSeatMap.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bookingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_HideShowRightPane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAgentCommission)).BeginInit();
            this.SuspendLayout();
            // 
            // Blocks
            // 
            this.Blocks.Location = new System.Drawing.Point(6, 256);
            this.Blocks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Blocks.Name = "Blocks";
            this.Blocks.Size = new System.Drawing.Size(280, 90);
            // 
            // Blocks_MOB
            // 
            this.Blocks_MOB.Location = new System.Drawing.Point(6, 350);
            this.Blocks_MOB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Blocks_MOB.Name = "Blocks_MOB";
            this.Blocks_MOB.Size = new System.Drawing.Size(280, 90);
            // 
            // ItsMarquee
            // 
            this.ItsMarquee.Location = new System.Drawing.Point(6, 2);
            this.ItsMarquee.AutoSize = false;
            this.ItsMarquee.Name = "ItsMarquee";
            this.ItsMarquee.Size = new System.Drawing.Size(600, 18);
            // 
            // LogoBW
            // 
            this.LogoBW.Location = new System.Drawing.Point(6, 4);
            this.LogoBW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoBW.TabStop = false;
            this.LogoBW.Name = "LogoBW";
            this.LogoBW.Size = new System.Drawing.Size(120, 56);
            // 
            // MarqueeControl
            // 
            this.MarqueeControl.Location = new System.Drawing.Point(612, 2);
            this.MarqueeControl.Name = "MarqueeControl";
            this.MarqueeControl.Size = new System.Drawing.Size(200, 18);
            // 
            // PB_HideShowRightPane
            // 
            this.PB_HideShowRightPane.Location = new System.Drawing.Point(990, 20);
            this.PB_HideShowRightPane.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_HideShowRightPane.TabStop = false;
            this.PB_HideShowRightPane.Name = "PB_HideShowRightPane";
            this.PB_HideShowRightPane.Size = new System.Drawing.Size(24, 24);
            // 
            // PB_Logo
            // 
            this.PB_Logo.Location = new System.Drawing.Point(6, 4);
            this.PB_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Logo.TabStop = false;
            this.PB_Logo.Name = "PB_Logo";
            this.PB_Logo.Size = new System.Drawing.Size(120, 56);
            // 
            // ScheduleRunTimer
            // 
            this.ScheduleRunTimer.Location = new System.Drawing.Point(452, 372);
            this.ScheduleRunTimer.Name = "ScheduleRunTimer";
            this.ScheduleRunTimer.Size = new System.Drawing.Size(300, 60);
            // 
            // TxtBkDt
            // 
            this.TxtBkDt.Location = new System.Drawing.Point(6, 440);
            this.TxtBkDt.Name = "TxtBkDt";
            this.TxtBkDt.Size = new System.Drawing.Size(90, 21);
            // 
            // TxtBkDt_To
            // 
            this.TxtBkDt_To.Location = new System.Drawing.Point(102, 440);
            this.TxtBkDt_To.Name = "TxtBkDt_To";
            this.TxtBkDt_To.Size = new System.Drawing.Size(90, 21);
            // 
            // pnlGST
            // 
            this.pnlGST.Location = new System.Drawing.Point(198, 440);
            this.pnlGST.Name = "pnlGST";
            this.pnlGST.Size = new System.Drawing.Size(90, 40);
            // 
            // txtGSTSearchNo
            // 
            this.txtGSTSearchNo.Location = new System.Drawing.Point(1090, 22);
            this.txtGSTSearchNo.Name = "txtGSTSearchNo";
            this.txtGSTSearchNo.Size = new System.Drawing.Size(80, 21);
            // 
            // BusScheduleLink
            // 
            this.BusScheduleLink.Location = new System.Drawing.Point(6, 6);
            this.BusScheduleLink.AutoSize = false;
            this.BusScheduleLink.Name = "BusScheduleLink";
            this.BusScheduleLink.Size = new System.Drawing.Size(206, 18);
            // 
            // lblRouteTimeCount
            // 
            this.lblRouteTimeCount.Location = new System.Drawing.Point(6, 54);
            this.lblRouteTimeCount.AutoSize = false;
            this.lblRouteTimeCount.Name = "lblRouteTimeCount";
            this.lblRouteTimeCount.Size = new System.Drawing.Size(206, 18);
            // 
            // chkFetchAllPaxDetail
            // 
            this.chkFetchAllPaxDetail.Location = new System.Drawing.Point(6, 231);
            this.chkFetchAllPaxDetail.Name = "chkFetchAllPaxDetail";
            this.chkFetchAllPaxDetail.Size = new System.Drawing.Size(280, 21);
            // 
            // lblJourneyDateText
            // 
            this.lblJourneyDateText.Location = new System.Drawing.Point(6, 186);
            this.lblJourneyDateText.AutoSize = false;
            this.lblJourneyDateText.Name = "lblJourneyDateText";
            this.lblJourneyDateText.Size = new System.Drawing.Size(206, 18);
            // 
            // cmbBookType
            // 
            this.cmbBookType.Location = new System.Drawing.Point(1014, 22);
            this.cmbBookType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBookType.FormattingEnabled = true;
            this.cmbBookType.Name = "cmbBookType";
            this.cmbBookType.Size = new System.Drawing.Size(70, 21);
            // 
            // lblAvailableService
            // 
            this.lblAvailableService.Location = new System.Drawing.Point(6, 78);
            this.lblAvailableService.AutoSize = false;
            this.lblAvailableService.Name = "lblAvailableService";
            this.lblAvailableService.Size = new System.Drawing.Size(206, 18);
            // 
            // c5158c70b6312a47e2f45ff0ed2bef6c9
            // 
            this.c5158c70b6312a47e2f45ff0ed2bef6c9.Location = new System.Drawing.Point(294, 440);
            this.c5158c70b6312a47e2f45ff0ed2bef6c9.Name = "c5158c70b6312a47e2f45ff0ed2bef6c9";
            this.c5158c70b6312a47e2f45ff0ed2bef6c9.Size = new System.Drawing.Size(90, 40);
            // 
            // c556e09a96607549be3b75c3d0fb6b39f
            // 
            this.c556e09a96607549be3b75c3d0fb6b39f.Location = new System.Drawing.Point(390, 440);
            this.c556e09a96607549be3b75c3d0fb6b39f.Name = "c556e09a96607549be3b75c3d0fb6b39f";
            this.c556e09a96607549be3b75c3d0fb6b39f.Size = new System.Drawing.Size(90, 40);
            // 
            // txtTCAmount
            // 
            this.txtTCAmount.Location = new System.Drawing.Point(6, 106);
            this.txtTCAmount.Name = "txtTCAmount";
            this.txtTCAmount.Size = new System.Drawing.Size(280, 21);
            // 
            // btnDragSeat
            // 
            this.btnDragSeat.Location = new System.Drawing.Point(6, 6);
            this.btnDragSeat.UseVisualStyleBackColor = true;
            this.btnDragSeat.Visible = false;
            this.btnDragSeat.Name = "btnDragSeat";
            this.btnDragSeat.Size = new System.Drawing.Size(40, 30);
            // 
            // txtTempleTax
            // 
            this.txtTempleTax.Location = new System.Drawing.Point(6, 56);
            this.txtTempleTax.Name = "txtTempleTax";
            this.txtTempleTax.Size = new System.Drawing.Size(280, 21);
            // 
            // c6b483dbccd419e754c175ebe8deb00ac
            // 
            this.c6b483dbccd419e754c175ebe8deb00ac.Location = new System.Drawing.Point(486, 440);
            this.c6b483dbccd419e754c175ebe8deb00ac.Name = "c6b483dbccd419e754c175ebe8deb00ac";
            this.c6b483dbccd419e754c175ebe8deb00ac.Size = new System.Drawing.Size(90, 21);
            // 
            // pnlBusNoSuggestions
            // 
            this.pnlBusNoSuggestions.Location = new System.Drawing.Point(6, 40);
            this.pnlBusNoSuggestions.Name = "pnlBusNoSuggestions";
            this.pnlBusNoSuggestions.Size = new System.Drawing.Size(200, 24);
            // 
            // pnlGSTList
            // 
            this.pnlGSTList.Location = new System.Drawing.Point(582, 440);
            this.pnlGSTList.Name = "pnlGSTList";
            this.pnlGSTList.Size = new System.Drawing.Size(90, 40);
            // 
            // c801eafa3c61961d37d2baa199745ff51
            // 
            this.c801eafa3c61961d37d2baa199745ff51.Location = new System.Drawing.Point(6, 486);
            this.c801eafa3c61961d37d2baa199745ff51.Name = "c801eafa3c61961d37d2baa199745ff51";
            this.c801eafa3c61961d37d2baa199745ff51.Size = new System.Drawing.Size(90, 40);
            // 
            // txtSTax
            // 
            this.txtSTax.Location = new System.Drawing.Point(6, 6);
            this.txtSTax.Name = "txtSTax";
            this.txtSTax.Size = new System.Drawing.Size(280, 21);
            // 
            // txtGBSTax
            // 
            this.txtGBSTax.Location = new System.Drawing.Point(6, 31);
            this.txtGBSTax.Name = "txtGBSTax";
            this.txtGBSTax.Size = new System.Drawing.Size(280, 21);
            // 
            // lblServiceDetails
            // 
            this.lblServiceDetails.Location = new System.Drawing.Point(6, 30);
            this.lblServiceDetails.AutoSize = false;
            this.lblServiceDetails.Name = "lblServiceDetails";
            this.lblServiceDetails.Size = new System.Drawing.Size(206, 18);
            // 
            // ca1681d126be6c5b184fc6b9ce01f07f1
            // 
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Location = new System.Drawing.Point(102, 486);
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Name = "ca1681d126be6c5b184fc6b9ce01f07f1";
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Size = new System.Drawing.Size(90, 40);
            // 
            // bookingGroupBox
            // 
            this.bookingGroupBox.Controls.Add(this.bookingGrid);
            this.bookingGroupBox.Location = new System.Drawing.Point(6, 234);
            this.bookingGroupBox.Name = "bookingGroupBox";
            this.bookingGroupBox.Size = new System.Drawing.Size(206, 200);
            // 
            // lblSelectedDate
            // 
            this.lblSelectedDate.Location = new System.Drawing.Point(6, 210);
            this.lblSelectedDate.AutoSize = false;
            this.lblSelectedDate.Name = "lblSelectedDate";
            this.lblSelectedDate.Size = new System.Drawing.Size(206, 18);
            // 
            // bookingGrid
            // 
            this.bookingGrid.Location = new System.Drawing.Point(6, 18);
            this.bookingGrid.AllowUserToAddRows = false;
            this.bookingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bookingGrid.Name = "bookingGrid";
            this.bookingGrid.Size = new System.Drawing.Size(194, 176);
            // 
            // cc8323e3807397e82a864ff83da945dc5
            // 
            this.cc8323e3807397e82a864ff83da945dc5.Location = new System.Drawing.Point(6, 102);
            this.cc8323e3807397e82a864ff83da945dc5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cc8323e3807397e82a864ff83da945dc5.FormattingEnabled = true;
            this.cc8323e3807397e82a864ff83da945dc5.Name = "cc8323e3807397e82a864ff83da945dc5";
            this.cc8323e3807397e82a864ff83da945dc5.Size = new System.Drawing.Size(206, 21);
            // 
            // cd4668989b35360c5f461236dbe0842ed
            // 
            this.cd4668989b35360c5f461236dbe0842ed.Location = new System.Drawing.Point(6, 129);
            this.cd4668989b35360c5f461236dbe0842ed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cd4668989b35360c5f461236dbe0842ed.FormattingEnabled = true;
            this.cd4668989b35360c5f461236dbe0842ed.Name = "cd4668989b35360c5f461236dbe0842ed";
            this.cd4668989b35360c5f461236dbe0842ed.Size = new System.Drawing.Size(206, 21);
            // 
            // lnkCompanyFilter
            // 
            this.lnkCompanyFilter.Location = new System.Drawing.Point(780, 46);
            this.lnkCompanyFilter.AutoSize = false;
            this.lnkCompanyFilter.Name = "lnkCompanyFilter";
            this.lnkCompanyFilter.Size = new System.Drawing.Size(200, 16);
            // 
            // txtServiceCharges
            // 
            this.txtServiceCharges.Location = new System.Drawing.Point(6, 131);
            this.txtServiceCharges.Name = "txtServiceCharges";
            this.txtServiceCharges.Size = new System.Drawing.Size(280, 21);
            // 
            // t_NoOfSeats
            // 
            this.t_NoOfSeats.Location = new System.Drawing.Point(842, 22);
            this.t_NoOfSeats.Name = "t_NoOfSeats";
            this.t_NoOfSeats.Size = new System.Drawing.Size(50, 21);
            // 
            // picAgentCommission
            // 
            this.picAgentCommission.Location = new System.Drawing.Point(6, 156);
            this.picAgentCommission.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAgentCommission.TabStop = false;
            this.picAgentCommission.Name = "picAgentCommission";
            this.picAgentCommission.Size = new System.Drawing.Size(206, 24);
            // 
            // cfa4a7b17f76c0162776bf99715623502
            // 
            this.cfa4a7b17f76c0162776bf99715623502.Location = new System.Drawing.Point(198, 486);
            this.cfa4a7b17f76c0162776bf99715623502.Name = "cfa4a7b17f76c0162776bf99715623502";
            this.cfa4a7b17f76c0162776bf99715623502.Size = new System.Drawing.Size(90, 40);
            // 
            // txtFareAmount
            // 
            this.txtFareAmount.Location = new System.Drawing.Point(6, 81);
            this.txtFareAmount.Name = "txtFareAmount";
            this.txtFareAmount.Size = new System.Drawing.Size(280, 21);
            // 
            // t_PhoneNumber
            // 
            this.t_PhoneNumber.Location = new System.Drawing.Point(898, 22);
            this.t_PhoneNumber.Name = "t_PhoneNumber";
            this.t_PhoneNumber.Size = new System.Drawing.Size(110, 21);
            // 
            // chkAllPax
            // 
            this.chkAllPax.Location = new System.Drawing.Point(294, 486);
            this.chkAllPax.Name = "chkAllPax";
            this.chkAllPax.Size = new System.Drawing.Size(90, 18);
            // 
            // chk_FemalePax
            // 
            this.chk_FemalePax.Location = new System.Drawing.Point(6, 181);
            this.chk_FemalePax.Name = "chk_FemalePax";
            this.chk_FemalePax.Size = new System.Drawing.Size(280, 21);
            // 
            // dat_chkDt
            // 
            this.dat_chkDt.Location = new System.Drawing.Point(390, 486);
            this.dat_chkDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dat_chkDt.Name = "dat_chkDt";
            this.dat_chkDt.Size = new System.Drawing.Size(110, 21);
            // 
            // dgvBookings
            // 
            this.dgvBookings.Location = new System.Drawing.Point(506, 486);
            this.dgvBookings.AllowUserToAddRows = false;
            this.dgvBookings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBookings.Name = "dgvBookings";
            this.dgvBookings.Size = new System.Drawing.Size(90, 40);
            // 
            // grpPassenger
            // 
            this.grpPassenger.Location = new System.Drawing.Point(602, 486);
            this.grpPassenger.Name = "grpPassenger";
            this.grpPassenger.Size = new System.Drawing.Size(90, 40);
            // 
            // lbCargoBooking
            // 
            this.lbCargoBooking.Location = new System.Drawing.Point(870, 24);
            this.lbCargoBooking.AutoSize = false;
            this.lbCargoBooking.Name = "lbCargoBooking";
            this.lbCargoBooking.Size = new System.Drawing.Size(140, 16);
            // 
            // lbSoftwareVersions
            // 
            this.lbSoftwareVersions.Location = new System.Drawing.Point(612, 22);
            this.lbSoftwareVersions.AutoSize = false;
            this.lbSoftwareVersions.Name = "lbSoftwareVersions";
            this.lbSoftwareVersions.Size = new System.Drawing.Size(250, 18);
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(450, 6);
            this.lblCaption.AutoSize = false;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(200, 16);
            // 
            // lblCompCity
            // 
            this.lblCompCity.Location = new System.Drawing.Point(410, 46);
            this.lblCompCity.AutoSize = false;
            this.lblCompCity.Name = "lblCompCity";
            this.lblCompCity.Size = new System.Drawing.Size(160, 16);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(140, 46);
            this.lblCompanyName.AutoSize = false;
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(260, 16);
            // 
            // lblJourneyDate
            // 
            this.lblJourneyDate.Location = new System.Drawing.Point(298, 4);
            this.lblJourneyDate.AutoSize = false;
            this.lblJourneyDate.Name = "lblJourneyDate";
            this.lblJourneyDate.Size = new System.Drawing.Size(136, 16);
            // 
            // lblJourneyFrom
            // 
            this.lblJourneyFrom.Location = new System.Drawing.Point(6, 4);
            this.lblJourneyFrom.AutoSize = false;
            this.lblJourneyFrom.Name = "lblJourneyFrom";
            this.lblJourneyFrom.Size = new System.Drawing.Size(140, 16);
            // 
            // lblJourneyTo
            // 
            this.lblJourneyTo.Location = new System.Drawing.Point(152, 4);
            this.lblJourneyTo.AutoSize = false;
            this.lblJourneyTo.Name = "lblJourneyTo";
            this.lblJourneyTo.Size = new System.Drawing.Size(140, 16);
            // 
            // lblRouteTitle
            // 
            this.lblRouteTitle.Location = new System.Drawing.Point(580, 46);
            this.lblRouteTitle.AutoSize = false;
            this.lblRouteTitle.Name = "lblRouteTitle";
            this.lblRouteTitle.Size = new System.Drawing.Size(190, 16);
            // 
            // lblSetHelpLineNo
            // 
            this.lblSetHelpLineNo.Location = new System.Drawing.Point(870, 2);
            this.lblSetHelpLineNo.Name = "lblSetHelpLineNo";
            this.lblSetHelpLineNo.Size = new System.Drawing.Size(140, 20);
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Location = new System.Drawing.Point(140, 30);
            this.lblSubTitle.AutoSize = false;
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(300, 16);
            // 
            // lblTerminalMsg
            // 
            this.lblTerminalMsg.Location = new System.Drawing.Point(450, 26);
            this.lblTerminalMsg.AutoSize = false;
            this.lblTerminalMsg.Name = "lblTerminalMsg";
            this.lblTerminalMsg.Size = new System.Drawing.Size(300, 16);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(140, 6);
            this.lblTitle.AutoSize = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 22);
            // 
            // lbl_NoSeat_disp
            // 
            this.lbl_NoSeat_disp.Location = new System.Drawing.Point(6, 444);
            this.lbl_NoSeat_disp.AutoSize = false;
            this.lbl_NoSeat_disp.Name = "lbl_NoSeat_disp";
            this.lbl_NoSeat_disp.Size = new System.Drawing.Size(280, 21);
            // 
            // lbl_SeatCount_0_0
            // 
            this.lbl_SeatCount_0_0.Location = new System.Drawing.Point(6, 532);
            this.lbl_SeatCount_0_0.AutoSize = false;
            this.lbl_SeatCount_0_0.Name = "lbl_SeatCount_0_0";
            this.lbl_SeatCount_0_0.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_0_1
            // 
            this.lbl_SeatCount_0_1.Location = new System.Drawing.Point(102, 532);
            this.lbl_SeatCount_0_1.AutoSize = false;
            this.lbl_SeatCount_0_1.Name = "lbl_SeatCount_0_1";
            this.lbl_SeatCount_0_1.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_0_2
            // 
            this.lbl_SeatCount_0_2.Location = new System.Drawing.Point(198, 532);
            this.lbl_SeatCount_0_2.AutoSize = false;
            this.lbl_SeatCount_0_2.Name = "lbl_SeatCount_0_2";
            this.lbl_SeatCount_0_2.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_1_0
            // 
            this.lbl_SeatCount_1_0.Location = new System.Drawing.Point(294, 532);
            this.lbl_SeatCount_1_0.AutoSize = false;
            this.lbl_SeatCount_1_0.Name = "lbl_SeatCount_1_0";
            this.lbl_SeatCount_1_0.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_1_1
            // 
            this.lbl_SeatCount_1_1.Location = new System.Drawing.Point(390, 532);
            this.lbl_SeatCount_1_1.AutoSize = false;
            this.lbl_SeatCount_1_1.Name = "lbl_SeatCount_1_1";
            this.lbl_SeatCount_1_1.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_1_2
            // 
            this.lbl_SeatCount_1_2.Location = new System.Drawing.Point(486, 532);
            this.lbl_SeatCount_1_2.AutoSize = false;
            this.lbl_SeatCount_1_2.Name = "lbl_SeatCount_1_2";
            this.lbl_SeatCount_1_2.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_SeatCount_Total
            // 
            this.lbl_SeatCount_Total.Location = new System.Drawing.Point(582, 532);
            this.lbl_SeatCount_Total.AutoSize = false;
            this.lbl_SeatCount_Total.Name = "lbl_SeatCount_Total";
            this.lbl_SeatCount_Total.Size = new System.Drawing.Size(90, 16);
            // 
            // lbl_bottom_up
            // 
            this.lbl_bottom_up.Location = new System.Drawing.Point(6, 22);
            this.lbl_bottom_up.AutoSize = false;
            this.lbl_bottom_up.Name = "lbl_bottom_up";
            this.lbl_bottom_up.Size = new System.Drawing.Size(600, 18);
            // 
            // linkBookingReports
            // 
            this.linkBookingReports.Location = new System.Drawing.Point(780, 26);
            this.linkBookingReports.AutoSize = false;
            this.linkBookingReports.Name = "linkBookingReports";
            this.linkBookingReports.Size = new System.Drawing.Size(100, 16);
            // 
            // linkCollectionReports
            // 
            this.linkCollectionReports.Location = new System.Drawing.Point(880, 26);
            this.linkCollectionReports.AutoSize = false;
            this.linkCollectionReports.Name = "linkCollectionReports";
            this.linkCollectionReports.Size = new System.Drawing.Size(100, 16);
            // 
            // pnlAllPax
            // 
            this.pnlAllPax.Location = new System.Drawing.Point(6, 578);
            this.pnlAllPax.Name = "pnlAllPax";
            this.pnlAllPax.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlBagages
            // 
            this.pnlBagages.Location = new System.Drawing.Point(452, 372);
            this.pnlBagages.Name = "pnlBagages";
            this.pnlBagages.Size = new System.Drawing.Size(300, 60);
            // 
            // pnlBooking
            // 
            this.pnlBooking.Controls.Add(this.ScheduleRunTimer);
            this.pnlBooking.Controls.Add(this.TxtBkDt);
            this.pnlBooking.Controls.Add(this.TxtBkDt_To);
            this.pnlBooking.Controls.Add(this.pnlGST);
            this.pnlBooking.Controls.Add(this.c5158c70b6312a47e2f45ff0ed2bef6c9);
            this.pnlBooking.Controls.Add(this.c556e09a96607549be3b75c3d0fb6b39f);
            this.pnlBooking.Controls.Add(this.c6b483dbccd419e754c175ebe8deb00ac);
            this.pnlBooking.Controls.Add(this.pnlGSTList);
            this.pnlBooking.Controls.Add(this.c801eafa3c61961d37d2baa199745ff51);
            this.pnlBooking.Controls.Add(this.ca1681d126be6c5b184fc6b9ce01f07f1);
            this.pnlBooking.Controls.Add(this.cfa4a7b17f76c0162776bf99715623502);
            this.pnlBooking.Controls.Add(this.chkAllPax);
            this.pnlBooking.Controls.Add(this.dat_chkDt);
            this.pnlBooking.Controls.Add(this.dgvBookings);
            this.pnlBooking.Controls.Add(this.grpPassenger);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_0_0);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_0_1);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_0_2);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_1_0);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_1_1);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_1_2);
            this.pnlBooking.Controls.Add(this.lbl_SeatCount_Total);
            this.pnlBooking.Controls.Add(this.pnlAllPax);
            this.pnlBooking.Controls.Add(this.pnlBagages);
            this.pnlBooking.Controls.Add(this.pnlContact);
            this.pnlBooking.Controls.Add(this.pnlFare);
            this.pnlBooking.Controls.Add(this.pnlJourney);
            this.pnlBooking.Controls.Add(this.pnlPax);
            this.pnlBooking.Controls.Add(this.pnlPayment);
            this.pnlBooking.Controls.Add(this.pnlRoute);
            this.pnlBooking.Controls.Add(this.pnlSeatMap);
            this.pnlBooking.Controls.Add(this.pnlSeats);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_0_0);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_0_1);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_0_2);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_1_0);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_1_1);
            this.pnlBooking.Controls.Add(this.txt_SeatCount_1_2);
            this.pnlBooking.Controls.Add(this.txt_chkRemk);
            this.pnlBooking.Controls.Add(this.panel1);
            this.pnlBooking.Controls.Add(this.comboBox1);
            this.pnlBooking.Controls.Add(this.panel3);
            this.pnlBooking.Controls.Add(this.label9);
            this.pnlBooking.Controls.Add(this.label10);
            this.pnlBooking.Controls.Add(this.label11);
            this.pnlBooking.Controls.Add(this.label12);
            this.pnlBooking.Controls.Add(this.label13);
            this.pnlBooking.Controls.Add(this.label14);
            this.pnlBooking.Controls.Add(this.label15);
            this.pnlBooking.Controls.Add(this.label16);
            this.pnlBooking.Controls.Add(this.label17);
            this.pnlBooking.Controls.Add(this.panel4);
            this.pnlBooking.Controls.Add(this.txt_lemail);
            this.pnlBooking.Controls.Add(this.label18);
            this.pnlBooking.Controls.Add(this.label19);
            this.pnlBooking.Controls.Add(this.groupBox1);
            this.pnlBooking.Controls.Add(this.groupBox2);
            this.pnlBooking.Controls.Add(this.groupBox3);
            this.pnlBooking.Controls.Add(this.label20);
            this.pnlBooking.Controls.Add(this.label21);
            this.pnlBooking.Controls.Add(this.label22);
            this.pnlBooking.Controls.Add(this.label23);
            this.pnlBooking.Controls.Add(this.label24);
            this.pnlBooking.Controls.Add(this.groupBox4);
            this.pnlBooking.Controls.Add(this.label25);
            this.pnlBooking.Controls.Add(this.label26);
            this.pnlBooking.Controls.Add(this.label27);
            this.pnlBooking.Controls.Add(this.label28);
            this.pnlBooking.Controls.Add(this.label29);
            this.pnlBooking.Controls.Add(this.groupBox5);
            this.pnlBooking.Controls.Add(this.groupBox6);
            this.pnlBooking.Controls.Add(this.groupBox7);
            this.pnlBooking.Controls.Add(this.groupBox8);
            this.pnlBooking.Controls.Add(this.label30);
            this.pnlBooking.Controls.Add(this.groupBox9);
            this.pnlBooking.Controls.Add(this.label31);
            this.pnlBooking.Controls.Add(this.label32);
            this.pnlBooking.Controls.Add(this.label33);
            this.pnlBooking.Controls.Add(this.label34);
            this.pnlBooking.Controls.Add(this.label35);
            this.pnlBooking.Controls.Add(this.groupBox10);
            this.pnlBooking.Controls.Add(this.label36);
            this.pnlBooking.Controls.Add(this.label37);
            this.pnlBooking.Controls.Add(this.label38);
            this.pnlBooking.Controls.Add(this.textBox6);
            this.pnlBooking.Controls.Add(this.textBox7);
            this.pnlBooking.Controls.Add(this.textBox9);
            this.pnlBooking.Controls.Add(this.panel8);
            this.pnlBooking.Controls.Add(this.label39);
            this.pnlBooking.Controls.Add(this.label40);
            this.pnlBooking.Controls.Add(this.label41);
            this.pnlBooking.Controls.Add(this.label42);
            this.pnlBooking.Controls.Add(this.label43);
            this.pnlBooking.Controls.Add(this.label44);
            this.pnlBooking.Controls.Add(this.label45);
            this.pnlBooking.Controls.Add(this.label46);
            this.pnlBooking.Controls.Add(this.panel9);
            this.pnlBooking.Controls.Add(this.groupBox11);
            this.pnlBooking.Controls.Add(this.label47);
            this.pnlBooking.Controls.Add(this.label48);
            this.pnlBooking.Controls.Add(this.label49);
            this.pnlBooking.Controls.Add(this.panel13);
            this.pnlBooking.Controls.Add(this.label50);
            this.pnlBooking.Controls.Add(this.label51);
            this.pnlBooking.Controls.Add(this.label52);
            this.pnlBooking.Controls.Add(this.label53);
            this.pnlBooking.Controls.Add(this.label54);
            this.pnlBooking.Controls.Add(this.label55);
            this.pnlBooking.Controls.Add(this.label56);
            this.pnlBooking.Controls.Add(this.label57);
            this.pnlBooking.Controls.Add(this.label58);
            this.pnlBooking.Controls.Add(this.label59);
            this.pnlBooking.Controls.Add(this.label60);
            this.pnlBooking.Controls.Add(this.label61);
            this.pnlBooking.Controls.Add(this.BodP_SPL_cancel_captcha);
            this.pnlBooking.Controls.Add(this.BodP_SPL_Seats);
            this.pnlBooking.Controls.Add(this.BodL_ActualDateYear);
            this.pnlBooking.Controls.Add(this.BodG_SPL_Filter);
            this.pnlBooking.Controls.Add(this.BodG_SPL_PrintTickerType);
            this.pnlBooking.Controls.Add(this.BodG_SPL_BusTypes);
            this.pnlBooking.Controls.Add(this.BodG_SPL_Reports);
            this.pnlBooking.Controls.Add(this.BodP_Form_name);
            this.pnlBooking.Controls.Add(this.BodP_SPL_name);
            this.pnlBooking.Controls.Add(this.BodP_SPL_mobile);
            this.pnlBooking.Controls.Add(this.BodP_SPL_pobile);
            this.pnlBooking.Controls.Add(this.pnlMainInput);
            this.pnlBooking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBooking.Location = new System.Drawing.Point(0, 0);
            this.pnlBooking.Name = "pnlBooking";
            this.pnlBooking.Size = new System.Drawing.Size(804, 500);
            // 
            // pnlContact
            // 
            this.pnlContact.Location = new System.Drawing.Point(102, 578);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlFare
            // 
            this.pnlFare.Location = new System.Drawing.Point(198, 578);
            this.pnlFare.Name = "pnlFare";
            this.pnlFare.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.ItsMarquee);
            this.pnlFooter.Controls.Add(this.MarqueeControl);
            this.pnlFooter.Controls.Add(this.lbCargoBooking);
            this.pnlFooter.Controls.Add(this.lbSoftwareVersions);
            this.pnlFooter.Controls.Add(this.lblSetHelpLineNo);
            this.pnlFooter.Controls.Add(this.lbl_bottom_up);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 0);
            this.pnlFooter.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1024, 44);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.LogoBW);
            this.pnlHeader.Controls.Add(this.PB_HideShowRightPane);
            this.pnlHeader.Controls.Add(this.PB_Logo);
            this.pnlHeader.Controls.Add(this.lnkCompanyFilter);
            this.pnlHeader.Controls.Add(this.lblCaption);
            this.pnlHeader.Controls.Add(this.lblCompCity);
            this.pnlHeader.Controls.Add(this.lblCompanyName);
            this.pnlHeader.Controls.Add(this.lblRouteTitle);
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Controls.Add(this.lblTerminalMsg);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.linkBookingReports);
            this.pnlHeader.Controls.Add(this.linkCollectionReports);
            this.pnlHeader.Controls.Add(this.linkCollection);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1024, 64);
            // 
            // pnlJourney
            // 
            this.pnlJourney.Controls.Add(this.lblJourneyDate);
            this.pnlJourney.Controls.Add(this.lblJourneyFrom);
            this.pnlJourney.Controls.Add(this.lblJourneyTo);
            this.pnlJourney.Location = new System.Drawing.Point(6, 372);
            this.pnlJourney.Name = "pnlJourney";
            this.pnlJourney.Size = new System.Drawing.Size(440, 24);
            // 
            // pnlPax
            // 
            this.pnlPax.Controls.Add(this.Blocks);
            this.pnlPax.Controls.Add(this.Blocks_MOB);
            this.pnlPax.Controls.Add(this.chkFetchAllPaxDetail);
            this.pnlPax.Controls.Add(this.txtTCAmount);
            this.pnlPax.Controls.Add(this.txtTempleTax);
            this.pnlPax.Controls.Add(this.txtSTax);
            this.pnlPax.Controls.Add(this.txtGBSTax);
            this.pnlPax.Controls.Add(this.txtServiceCharges);
            this.pnlPax.Controls.Add(this.txtFareAmount);
            this.pnlPax.Controls.Add(this.chk_FemalePax);
            this.pnlPax.Controls.Add(this.lbl_NoSeat_disp);
            this.pnlPax.Controls.Add(this.txt_pax_tot);
            this.pnlPax.Location = new System.Drawing.Point(452, 6);
            this.pnlPax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPax.Name = "pnlPax";
            this.pnlPax.Size = new System.Drawing.Size(300, 360);
            // 
            // pnlPayment
            // 
            this.pnlPayment.Location = new System.Drawing.Point(294, 578);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlRoute
            // 
            this.pnlRoute.Location = new System.Drawing.Point(390, 578);
            this.pnlRoute.Name = "pnlRoute";
            this.pnlRoute.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtGSTSearchNo);
            this.pnlSearch.Controls.Add(this.cmbBookType);
            this.pnlSearch.Controls.Add(this.t_NoOfSeats);
            this.pnlSearch.Controls.Add(this.t_PhoneNumber);
            this.pnlSearch.Controls.Add(this.chkReturn);
            this.pnlSearch.Controls.Add(this.chkTransit);
            this.pnlSearch.Controls.Add(this.chkMultiStage);
            this.pnlSearch.Controls.Add(this.chkMultiAxle);
            this.pnlSearch.Controls.Add(this.chkAC);
            this.pnlSearch.Controls.Add(this.chkDate);
            this.pnlSearch.Controls.Add(this.chkToTime);
            this.pnlSearch.Controls.Add(this.cmb_Reports);
            this.pnlSearch.Controls.Add(this.dtp_date);
            this.pnlSearch.Controls.Add(this.label1);
            this.pnlSearch.Controls.Add(this.label2);
            this.pnlSearch.Controls.Add(this.label3);
            this.pnlSearch.Controls.Add(this.label4);
            this.pnlSearch.Controls.Add(this.label5);
            this.pnlSearch.Controls.Add(this.cmb_btype);
            this.pnlSearch.Controls.Add(this.cmb_tocity);
            this.pnlSearch.Controls.Add(this.cmb_fcity);
            this.pnlSearch.Controls.Add(this.label6);
            this.pnlSearch.Controls.Add(this.label7);
            this.pnlSearch.Controls.Add(this.label8);
            this.pnlSearch.Controls.Add(this.cmb_RouteTimeCount);
            this.pnlSearch.Controls.Add(this.cmbJourneyDate);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1024, 68);
            // 
            // pnlSeatMap
            // 
            this.pnlSeatMap.Controls.Add(this.btnDragSeat);
            this.pnlSeatMap.Controls.Add(this.pnlBusNoSuggestions);
            this.pnlSeatMap.Controls.Add(this.pnlSeatChart1);
            this.pnlSeatMap.Controls.Add(this.pnlSeatChart2);
            this.pnlSeatMap.Location = new System.Drawing.Point(6, 6);
            this.pnlSeatMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeatMap.Name = "pnlSeatMap";
            this.pnlSeatMap.Size = new System.Drawing.Size(440, 360);
            // 
            // pnlSeats
            // 
            this.pnlSeats.Location = new System.Drawing.Point(486, 578);
            this.pnlSeats.Name = "pnlSeats";
            this.pnlSeats.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.BusScheduleLink);
            this.pnlSummary.Controls.Add(this.lblRouteTimeCount);
            this.pnlSummary.Controls.Add(this.lblJourneyDateText);
            this.pnlSummary.Controls.Add(this.lblAvailableService);
            this.pnlSummary.Controls.Add(this.lblServiceDetails);
            this.pnlSummary.Controls.Add(this.bookingGroupBox);
            this.pnlSummary.Controls.Add(this.lblSelectedDate);
            this.pnlSummary.Controls.Add(this.cc8323e3807397e82a864ff83da945dc5);
            this.pnlSummary.Controls.Add(this.cd4668989b35360c5f461236dbe0842ed);
            this.pnlSummary.Controls.Add(this.picAgentCommission);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(220, 500);
            // 
            // txt_SeatCount_0_0
            // 
            this.txt_SeatCount_0_0.Location = new System.Drawing.Point(582, 578);
            this.txt_SeatCount_0_0.Name = "txt_SeatCount_0_0";
            this.txt_SeatCount_0_0.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_SeatCount_0_1
            // 
            this.txt_SeatCount_0_1.Location = new System.Drawing.Point(6, 624);
            this.txt_SeatCount_0_1.Name = "txt_SeatCount_0_1";
            this.txt_SeatCount_0_1.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_SeatCount_0_2
            // 
            this.txt_SeatCount_0_2.Location = new System.Drawing.Point(102, 624);
            this.txt_SeatCount_0_2.Name = "txt_SeatCount_0_2";
            this.txt_SeatCount_0_2.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_SeatCount_1_0
            // 
            this.txt_SeatCount_1_0.Location = new System.Drawing.Point(198, 624);
            this.txt_SeatCount_1_0.Name = "txt_SeatCount_1_0";
            this.txt_SeatCount_1_0.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_SeatCount_1_1
            // 
            this.txt_SeatCount_1_1.Location = new System.Drawing.Point(294, 624);
            this.txt_SeatCount_1_1.Name = "txt_SeatCount_1_1";
            this.txt_SeatCount_1_1.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_SeatCount_1_2
            // 
            this.txt_SeatCount_1_2.Location = new System.Drawing.Point(390, 624);
            this.txt_SeatCount_1_2.Name = "txt_SeatCount_1_2";
            this.txt_SeatCount_1_2.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_chkRemk
            // 
            this.txt_chkRemk.Location = new System.Drawing.Point(486, 624);
            this.txt_chkRemk.Name = "txt_chkRemk";
            this.txt_chkRemk.Size = new System.Drawing.Size(90, 21);
            // 
            // txt_pax_tot
            // 
            this.txt_pax_tot.Location = new System.Drawing.Point(6, 156);
            this.txt_pax_tot.Name = "txt_pax_tot";
            this.txt_pax_tot.Size = new System.Drawing.Size(280, 21);
            // 
            // pnlSeatChart1
            // 
            this.pnlSeatChart1.Location = new System.Drawing.Point(6, 6);
            this.pnlSeatChart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeatChart1.Name = "pnlSeatChart1";
            this.pnlSeatChart1.Size = new System.Drawing.Size(428, 170);
            // 
            // pnlSeatChart2
            // 
            this.pnlSeatChart2.Location = new System.Drawing.Point(6, 182);
            this.pnlSeatChart2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeatChart2.Name = "pnlSeatChart2";
            this.pnlSeatChart2.Size = new System.Drawing.Size(428, 170);
            // 
            // chkReturn
            // 
            this.chkReturn.Location = new System.Drawing.Point(6, 46);
            this.chkReturn.Name = "chkReturn";
            this.chkReturn.Size = new System.Drawing.Size(90, 18);
            this.chkReturn.CheckedChanged += new System.EventHandler(this.chkReturn_CheckedChanged);
            // 
            // chkTransit
            // 
            this.chkTransit.Location = new System.Drawing.Point(102, 46);
            this.chkTransit.Name = "chkTransit";
            this.chkTransit.Size = new System.Drawing.Size(90, 18);
            this.chkTransit.CheckedChanged += new System.EventHandler(this.chkTransit_CheckedChanged);
            // 
            // chkMultiStage
            // 
            this.chkMultiStage.Location = new System.Drawing.Point(198, 46);
            this.chkMultiStage.Name = "chkMultiStage";
            this.chkMultiStage.Size = new System.Drawing.Size(90, 18);
            this.chkMultiStage.CheckedChanged += new System.EventHandler(this.chkMultiStage_CheckedChanged);
            // 
            // chkMultiAxle
            // 
            this.chkMultiAxle.Location = new System.Drawing.Point(294, 46);
            this.chkMultiAxle.Name = "chkMultiAxle";
            this.chkMultiAxle.Size = new System.Drawing.Size(90, 18);
            this.chkMultiAxle.CheckedChanged += new System.EventHandler(this.chkMultiAxle_CheckedChanged);
            // 
            // chkAC
            // 
            this.chkAC.Location = new System.Drawing.Point(390, 46);
            this.chkAC.Name = "chkAC";
            this.chkAC.Size = new System.Drawing.Size(90, 18);
            this.chkAC.CheckedChanged += new System.EventHandler(this.chkAC_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(486, 46);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(90, 18);
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkToTime
            // 
            this.chkToTime.Location = new System.Drawing.Point(582, 46);
            this.chkToTime.Name = "chkToTime";
            this.chkToTime.Size = new System.Drawing.Size(90, 18);
            this.chkToTime.CheckedChanged += new System.EventHandler(this.chkToTime_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 2);
            // 
            // cmb_Reports
            // 
            this.cmb_Reports.Location = new System.Drawing.Point(1014, 0);
            this.cmb_Reports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Reports.FormattingEnabled = true;
            this.cmb_Reports.Name = "cmb_Reports";
            this.cmb_Reports.Size = new System.Drawing.Size(156, 21);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(582, 624);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 40);
            // 
            // dtp_date
            // 
            this.dtp_date.Location = new System.Drawing.Point(414, 22);
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(110, 21);
            this.dtp_date.ValueChanged += new System.EventHandler(this.dtp_date_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.AutoSize = false;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(152, 4);
            this.label2.AutoSize = false;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 16);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(6, 670);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(298, 4);
            this.label3.AutoSize = false;
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 16);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(414, 4);
            this.label4.AutoSize = false;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 16);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(530, 4);
            this.label5.AutoSize = false;
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 16);
            // 
            // cmb_btype
            // 
            this.cmb_btype.Location = new System.Drawing.Point(726, 22);
            this.cmb_btype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_btype.FormattingEnabled = true;
            this.cmb_btype.Name = "cmb_btype";
            this.cmb_btype.Size = new System.Drawing.Size(110, 21);
            // 
            // cmb_tocity
            // 
            this.cmb_tocity.Location = new System.Drawing.Point(152, 22);
            this.cmb_tocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tocity.FormattingEnabled = true;
            this.cmb_tocity.Name = "cmb_tocity";
            this.cmb_tocity.Size = new System.Drawing.Size(140, 21);
            this.cmb_tocity.SelectedIndexChanged += new System.EventHandler(this.cmb_tocity_SelectedIndexChanged);
            // 
            // cmb_fcity
            // 
            this.cmb_fcity.Location = new System.Drawing.Point(6, 22);
            this.cmb_fcity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fcity.FormattingEnabled = true;
            this.cmb_fcity.Name = "cmb_fcity";
            this.cmb_fcity.Size = new System.Drawing.Size(140, 21);
            this.cmb_fcity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_fcity_KeyDown);
            this.cmb_fcity.SelectedIndexChanged += new System.EventHandler(this.cmb_fcity_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(726, 4);
            this.label6.AutoSize = false;
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 16);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(102, 670);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 40);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(842, 4);
            this.label7.AutoSize = false;
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 16);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(898, 4);
            this.label8.AutoSize = false;
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 16);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(198, 670);
            this.label9.AutoSize = false;
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 16);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(294, 670);
            this.label10.AutoSize = false;
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 16);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(390, 670);
            this.label11.AutoSize = false;
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 16);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(486, 670);
            this.label12.AutoSize = false;
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 16);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(582, 670);
            this.label13.AutoSize = false;
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 16);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 716);
            this.label14.AutoSize = false;
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 16);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(102, 716);
            this.label15.AutoSize = false;
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 16);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(198, 716);
            this.label16.AutoSize = false;
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 16);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(294, 716);
            this.label17.AutoSize = false;
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 16);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(390, 716);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 40);
            // 
            // txt_lemail
            // 
            this.txt_lemail.Location = new System.Drawing.Point(486, 716);
            this.txt_lemail.Name = "txt_lemail";
            this.txt_lemail.Size = new System.Drawing.Size(90, 21);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(582, 716);
            this.label18.AutoSize = false;
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 16);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 762);
            this.label19.AutoSize = false;
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 16);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(102, 762);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(198, 762);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(294, 762);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(90, 40);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(390, 762);
            this.label20.AutoSize = false;
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 16);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(486, 762);
            this.label21.AutoSize = false;
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 16);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(582, 762);
            this.label22.AutoSize = false;
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 16);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 808);
            this.label23.AutoSize = false;
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 16);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(102, 808);
            this.label24.AutoSize = false;
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 16);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(198, 808);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(90, 40);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(294, 808);
            this.label25.AutoSize = false;
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 16);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(390, 808);
            this.label26.AutoSize = false;
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 16);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(486, 808);
            this.label27.AutoSize = false;
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 16);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(582, 808);
            this.label28.AutoSize = false;
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 16);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 854);
            this.label29.AutoSize = false;
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 16);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(102, 854);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(198, 854);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(294, 854);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(390, 854);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(90, 40);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(486, 854);
            this.label30.AutoSize = false;
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 16);
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(582, 854);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(90, 40);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 900);
            this.label31.AutoSize = false;
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 16);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(102, 900);
            this.label32.AutoSize = false;
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 16);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(198, 900);
            this.label33.AutoSize = false;
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 16);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(294, 900);
            this.label34.AutoSize = false;
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(90, 16);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(390, 900);
            this.label35.AutoSize = false;
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 16);
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(486, 900);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(90, 40);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(582, 900);
            this.label36.AutoSize = false;
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 16);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(6, 946);
            this.label37.AutoSize = false;
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 16);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(102, 946);
            this.label38.AutoSize = false;
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 16);
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(198, 946);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(90, 21);
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(294, 946);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(90, 21);
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(390, 946);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(90, 21);
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(486, 946);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(90, 40);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(582, 946);
            this.label39.AutoSize = false;
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 16);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(6, 992);
            this.label40.AutoSize = false;
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 16);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(102, 992);
            this.label41.AutoSize = false;
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(90, 16);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(198, 992);
            this.label42.AutoSize = false;
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(90, 16);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(294, 992);
            this.label43.AutoSize = false;
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 16);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(390, 992);
            this.label44.AutoSize = false;
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(90, 16);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(486, 992);
            this.label45.AutoSize = false;
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(90, 16);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(582, 992);
            this.label46.AutoSize = false;
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(90, 16);
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(6, 1038);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(90, 40);
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new System.Drawing.Point(102, 1038);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(90, 40);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(198, 1038);
            this.label47.AutoSize = false;
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 16);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(294, 1038);
            this.label48.AutoSize = false;
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 16);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(390, 1038);
            this.label49.AutoSize = false;
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(90, 16);
            // 
            // linkCollection
            // 
            this.linkCollection.Location = new System.Drawing.Point(780, 6);
            this.linkCollection.AutoSize = false;
            this.linkCollection.Name = "linkCollection";
            this.linkCollection.Size = new System.Drawing.Size(200, 16);
            this.linkCollection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCollection_LinkClicked);
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(486, 1038);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(90, 40);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(582, 1038);
            this.label50.AutoSize = false;
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(90, 16);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(6, 1084);
            this.label51.AutoSize = false;
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(90, 16);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(102, 1084);
            this.label52.AutoSize = false;
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(90, 16);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(198, 1084);
            this.label53.AutoSize = false;
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(90, 16);
            // 
            // cmb_RouteTimeCount
            // 
            this.cmb_RouteTimeCount.Location = new System.Drawing.Point(530, 22);
            this.cmb_RouteTimeCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RouteTimeCount.FormattingEnabled = true;
            this.cmb_RouteTimeCount.Name = "cmb_RouteTimeCount";
            this.cmb_RouteTimeCount.Size = new System.Drawing.Size(190, 21);
            this.cmb_RouteTimeCount.SelectedIndexChanged += new System.EventHandler(this.cmb_RouteTimeCount_SelectedIndexChanged);
            this.cmb_RouteTimeCount.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_RouteTimeCount_Validating);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(294, 1084);
            this.label54.AutoSize = false;
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(90, 16);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(390, 1084);
            this.label55.AutoSize = false;
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(90, 16);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(486, 1084);
            this.label56.AutoSize = false;
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(90, 16);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(582, 1084);
            this.label57.AutoSize = false;
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(90, 16);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 1130);
            this.label58.AutoSize = false;
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(90, 16);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(102, 1130);
            this.label59.AutoSize = false;
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 16);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(198, 1130);
            this.label60.AutoSize = false;
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(90, 16);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(294, 1130);
            this.label61.AutoSize = false;
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(90, 16);
            // 
            // cmbJourneyDate
            // 
            this.cmbJourneyDate.Location = new System.Drawing.Point(298, 22);
            this.cmbJourneyDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJourneyDate.FormattingEnabled = true;
            this.cmbJourneyDate.Name = "cmbJourneyDate";
            this.cmbJourneyDate.Size = new System.Drawing.Size(110, 21);
            this.cmbJourneyDate.SelectedIndexChanged += new System.EventHandler(this.cmbJourneyDate_SelectedIndexChanged);
            // 
            // BodP_SPL_cancel_captcha
            // 
            this.BodP_SPL_cancel_captcha.Location = new System.Drawing.Point(390, 1130);
            this.BodP_SPL_cancel_captcha.Name = "BodP_SPL_cancel_captcha";
            this.BodP_SPL_cancel_captcha.Size = new System.Drawing.Size(90, 40);
            // 
            // BodP_SPL_Seats
            // 
            this.BodP_SPL_Seats.Location = new System.Drawing.Point(486, 1130);
            this.BodP_SPL_Seats.Name = "BodP_SPL_Seats";
            this.BodP_SPL_Seats.Size = new System.Drawing.Size(90, 40);
            // 
            // BodL_ActualDateYear
            // 
            this.BodL_ActualDateYear.Location = new System.Drawing.Point(582, 1130);
            this.BodL_ActualDateYear.AutoSize = false;
            this.BodL_ActualDateYear.Name = "BodL_ActualDateYear";
            this.BodL_ActualDateYear.Size = new System.Drawing.Size(90, 16);
            // 
            // BodG_SPL_Filter
            // 
            this.BodG_SPL_Filter.Location = new System.Drawing.Point(6, 1176);
            this.BodG_SPL_Filter.Name = "BodG_SPL_Filter";
            this.BodG_SPL_Filter.Size = new System.Drawing.Size(90, 40);
            // 
            // BodG_SPL_PrintTickerType
            // 
            this.BodG_SPL_PrintTickerType.Location = new System.Drawing.Point(102, 1176);
            this.BodG_SPL_PrintTickerType.Name = "BodG_SPL_PrintTickerType";
            this.BodG_SPL_PrintTickerType.Size = new System.Drawing.Size(90, 40);
            // 
            // BodG_SPL_BusTypes
            // 
            this.BodG_SPL_BusTypes.Location = new System.Drawing.Point(198, 1176);
            this.BodG_SPL_BusTypes.Name = "BodG_SPL_BusTypes";
            this.BodG_SPL_BusTypes.Size = new System.Drawing.Size(90, 40);
            // 
            // BodG_SPL_Reports
            // 
            this.BodG_SPL_Reports.Location = new System.Drawing.Point(294, 1176);
            this.BodG_SPL_Reports.Name = "BodG_SPL_Reports";
            this.BodG_SPL_Reports.Size = new System.Drawing.Size(90, 40);
            // 
            // BodP_Form_name
            // 
            this.BodP_Form_name.Location = new System.Drawing.Point(390, 1176);
            this.BodP_Form_name.Name = "BodP_Form_name";
            this.BodP_Form_name.Size = new System.Drawing.Size(90, 40);
            // 
            // BodP_SPL_name
            // 
            this.BodP_SPL_name.Location = new System.Drawing.Point(486, 1176);
            this.BodP_SPL_name.Name = "BodP_SPL_name";
            this.BodP_SPL_name.Size = new System.Drawing.Size(90, 40);
            // 
            // BodP_SPL_mobile
            // 
            this.BodP_SPL_mobile.Location = new System.Drawing.Point(582, 1176);
            this.BodP_SPL_mobile.Name = "BodP_SPL_mobile";
            this.BodP_SPL_mobile.Size = new System.Drawing.Size(90, 40);
            // 
            // BodP_SPL_pobile
            // 
            this.BodP_SPL_pobile.Location = new System.Drawing.Point(6, 1222);
            this.BodP_SPL_pobile.Name = "BodP_SPL_pobile";
            this.BodP_SPL_pobile.Size = new System.Drawing.Size(90, 40);
            // 
            // pnlMainInput
            // 
            this.pnlMainInput.Location = new System.Drawing.Point(102, 1222);
            this.pnlMainInput.Name = "pnlMainInput";
            this.pnlMainInput.Size = new System.Drawing.Size(90, 40);
            // 
            // DorveLin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.KeyPreview = true;
            this.Controls.Add(this.pnlBooking);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlFooter);
            this.Name = "DorveLin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DorveLin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DorveLin_Load);
            this.bookingGroupBox.ResumeLayout(false);
            this.pnlBooking.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlJourney.ResumeLayout(false);
            this.pnlPax.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSeatMap.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bookingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_HideShowRightPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAgentCommission)).EndInit();
            // 
            // ACCESSCARDPNl
            // 
            this.ACCESSCARDPNl.Name = "ACCESSCARDPNl";
            this.Controls.Add(this.ACCESSCARDPNl);
            // 
            // AOTPUPHISTORYPNL
            // 
            this.AOTPUPHISTORYPNL.Name = "AOTPUPHISTORYPNL";
            this.Controls.Add(this.AOTPUPHISTORYPNL);
            // 
            // BANKDETAILSPNL
            // 
            this.BANKDETAILSPNL.Name = "BANKDETAILSPNL";
            this.Controls.Add(this.BANKDETAILSPNL);
            // 
            // CardsPNL
            // 
            this.CardsPNL.Name = "CardsPNL";
            this.Controls.Add(this.CardsPNL);
            // 
            // PNLCANCELLATION
            // 
            this.PNLCANCELLATION.Name = "PNLCANCELLATION";
            this.Controls.Add(this.PNLCANCELLATION);
            // 
            // PnlSessionInfo
            // 
            this.PnlSessionInfo.Name = "PnlSessionInfo";
            this.Controls.Add(this.PnlSessionInfo);
            // 
            // RELAXREQUSETPNL
            // 
            this.RELAXREQUSETPNL.Name = "RELAXREQUSETPNL";
            this.Controls.Add(this.RELAXREQUSETPNL);
            // 
            // TOPUPPOPUP
            // 
            this.TOPUPPOPUP.Name = "TOPUPPOPUP";
            this.Controls.Add(this.TOPUPPOPUP);
            // 
            // btnAgentRights
            // 
            this.btnAgentRights.Name = "btnAgentRights";
            this.Controls.Add(this.btnAgentRights);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.Controls.Add(this.btnCancel);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.Controls.Add(this.btnReset);
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.Controls.Add(this.btnSearch);
            // 
            // btnYes
            // 
            this.btnYes.Name = "btnYes";
            this.Controls.Add(this.btnYes);
            // 
            // btn_PrintMulti
            // 
            this.btn_PrintMulti.Name = "btn_PrintMulti";
            this.Controls.Add(this.btn_PrintMulti);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Name = "btn_Refresh";
            this.Controls.Add(this.btn_Refresh);
            // 
            // btn_cancelticket
            // 
            this.btn_cancelticket.Name = "btn_cancelticket";
            this.Controls.Add(this.btn_cancelticket);
            // 
            // btn_cartordr
            // 
            this.btn_cartordr.Name = "btn_cartordr";
            this.Controls.Add(this.btn_cartordr);
            // 
            // btn_collect
            // 
            this.btn_collect.Name = "btn_collect";
            this.Controls.Add(this.btn_collect);
            // 
            // btn_idproof
            // 
            this.btn_idproof.Name = "btn_idproof";
            this.Controls.Add(this.btn_idproof);
            // 
            // btn_ok
            // 
            this.btn_ok.Name = "btn_ok";
            this.Controls.Add(this.btn_ok);
            // 
            // btn_print
            // 
            this.btn_print.Name = "btn_print";
            this.Controls.Add(this.btn_print);
            // 
            // btn_printall
            // 
            this.btn_printall.Name = "btn_printall";
            this.Controls.Add(this.btn_printall);
            // 
            // btn_printtime
            // 
            this.btn_printtime.Name = "btn_printtime";
            this.Controls.Add(this.btn_printtime);
            // 
            // btn_save
            // 
            this.btn_save.Name = "btn_save";
            this.Controls.Add(this.btn_save);
            // 
            // btn_srvtax
            // 
            this.btn_srvtax.Name = "btn_srvtax";
            this.Controls.Add(this.btn_srvtax);
            // 
            // btn_updateticket
            // 
            this.btn_updateticket.Name = "btn_updateticket";
            this.Controls.Add(this.btn_updateticket);
            // 
            // txtOpenTicketPnr
            // 
            this.txtOpenTicketPnr.Name = "txtOpenTicketPnr";
            this.Controls.Add(this.txtOpenTicketPnr);
            // 
            // pnlLedBanner1
            // 
            this.pnlLedBanner1.Name = "pnlLedBanner1";
            this.Controls.Add(this.pnlLedBanner1);
            // 
            // pnlColorLegend
            // 
            this.pnlColorLegend.Name = "pnlColorLegend";
            this.Controls.Add(this.pnlColorLegend);
            // 
            // pnlPaxEntry
            // 
            this.pnlPaxEntry.Name = "pnlPaxEntry";
            this.Controls.Add(this.pnlPaxEntry);
            // 
            // lblLastBookingType
            // 
            this.lblLastBookingType.Name = "lblLastBookingType";
            this.Controls.Add(this.lblLastBookingType);
            // 
            // c25ffbf01d5b2bfc6aaf78e24ca52289b
            // 
            this.c25ffbf01d5b2bfc6aaf78e24ca52289b.Name = "c25ffbf01d5b2bfc6aaf78e24ca52289b";
            this.Controls.Add(this.c25ffbf01d5b2bfc6aaf78e24ca52289b);
            // 
            // txtBookedSeats
            // 
            this.txtBookedSeats.Name = "txtBookedSeats";
            this.Controls.Add(this.txtBookedSeats);
            // 
            // t_Text
            // 
            this.t_Text.Name = "t_Text";
            this.Controls.Add(this.t_Text);
            // 
            // lblLastBookingStatus
            // 
            this.lblLastBookingStatus.Name = "lblLastBookingStatus";
            this.Controls.Add(this.lblLastBookingStatus);
            // 
            // pnlMarker
            // 
            this.pnlMarker.Name = "pnlMarker";
            this.Controls.Add(this.pnlMarker);
            // 
            // pnlCompanyCaption
            // 
            this.pnlCompanyCaption.Name = "pnlCompanyCaption";
            this.Controls.Add(this.pnlCompanyCaption);
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.Controls.Add(this.txtTotalAmount);
            // 
            // pnlSlider
            // 
            this.pnlSlider.Name = "pnlSlider";
            this.Controls.Add(this.pnlSlider);
            // 
            // txtTCAmountSeatCount
            // 
            this.txtTCAmountSeatCount.Name = "txtTCAmountSeatCount";
            this.Controls.Add(this.txtTCAmountSeatCount);
            // 
            // txtAgentPhoneCount
            // 
            this.txtAgentPhoneCount.Name = "txtAgentPhoneCount";
            this.Controls.Add(this.txtAgentPhoneCount);
            // 
            // txtAgentCaption
            // 
            this.txtAgentCaption.Name = "txtAgentCaption";
            this.Controls.Add(this.txtAgentCaption);
            // 
            // pnlLedBanner2
            // 
            this.pnlLedBanner2.Name = "pnlLedBanner2";
            this.Controls.Add(this.pnlLedBanner2);
            // 
            // c567a9aad4bfe4e6372726f4d96b38fa0
            // 
            this.c567a9aad4bfe4e6372726f4d96b38fa0.Name = "c567a9aad4bfe4e6372726f4d96b38fa0";
            this.Controls.Add(this.c567a9aad4bfe4e6372726f4d96b38fa0);
            // 
            // c58bd08901e23bd5781678e880891bbbf
            // 
            this.c58bd08901e23bd5781678e880891bbbf.Name = "c58bd08901e23bd5781678e880891bbbf";
            this.Controls.Add(this.c58bd08901e23bd5781678e880891bbbf);
            // 
            // lblLastBookingDate
            // 
            this.lblLastBookingDate.Name = "lblLastBookingDate";
            this.Controls.Add(this.lblLastBookingDate);
            // 
            // c67d6dd90ccfa0710d1daaec3a4991fd3
            // 
            this.c67d6dd90ccfa0710d1daaec3a4991fd3.Name = "c67d6dd90ccfa0710d1daaec3a4991fd3";
            this.Controls.Add(this.c67d6dd90ccfa0710d1daaec3a4991fd3);
            // 
            // txtServiceChargesSeatCount
            // 
            this.txtServiceChargesSeatCount.Name = "txtServiceChargesSeatCount";
            this.Controls.Add(this.txtServiceChargesSeatCount);
            // 
            // txtFareSeatCount
            // 
            this.txtFareSeatCount.Name = "txtFareSeatCount";
            this.Controls.Add(this.txtFareSeatCount);
            // 
            // pnlAgentCaption
            // 
            this.pnlAgentCaption.Name = "pnlAgentCaption";
            this.Controls.Add(this.pnlAgentCaption);
            // 
            // t_PassengerName
            // 
            this.t_PassengerName.Name = "t_PassengerName";
            this.Controls.Add(this.t_PassengerName);
            // 
            // txtTextLength
            // 
            this.txtTextLength.Name = "txtTextLength";
            this.Controls.Add(this.txtTextLength);
            // 
            // txtAvailableSeats
            // 
            this.txtAvailableSeats.Name = "txtAvailableSeats";
            this.Controls.Add(this.txtAvailableSeats);
            // 
            // txtBalanceCaption
            // 
            this.txtBalanceCaption.Name = "txtBalanceCaption";
            this.Controls.Add(this.txtBalanceCaption);
            // 
            // txtTempleTaxSeatCount
            // 
            this.txtTempleTaxSeatCount.Name = "txtTempleTaxSeatCount";
            this.Controls.Add(this.txtTempleTaxSeatCount);
            // 
            // txtPhoneNumberLength
            // 
            this.txtPhoneNumberLength.Name = "txtPhoneNumberLength";
            this.Controls.Add(this.txtPhoneNumberLength);
            // 
            // txtConfirmCount
            // 
            this.txtConfirmCount.Name = "txtConfirmCount";
            this.Controls.Add(this.txtConfirmCount);
            // 
            // lblLastBookingHeader
            // 
            this.lblLastBookingHeader.Name = "lblLastBookingHeader";
            this.Controls.Add(this.lblLastBookingHeader);
            // 
            // txtAgentConfirmCount
            // 
            this.txtAgentConfirmCount.Name = "txtAgentConfirmCount";
            this.Controls.Add(this.txtAgentConfirmCount);
            // 
            // chkSTaxSeatCount
            // 
            this.chkSTaxSeatCount.Name = "chkSTaxSeatCount";
            this.Controls.Add(this.chkSTaxSeatCount);
            // 
            // lblLastBookingAmount
            // 
            this.lblLastBookingAmount.Name = "lblLastBookingAmount";
            this.Controls.Add(this.lblLastBookingAmount);
            // 
            // cb_samepax
            // 
            this.cb_samepax.Name = "cb_samepax";
            this.Controls.Add(this.cb_samepax);
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.Controls.Add(this.txtGrandTotal);
            // 
            // pnlStopBooking
            // 
            this.pnlStopBooking.Name = "pnlStopBooking";
            this.Controls.Add(this.pnlStopBooking);
            // 
            // lblLastBookingTime
            // 
            this.lblLastBookingTime.Name = "lblLastBookingTime";
            this.Controls.Add(this.lblLastBookingTime);
            // 
            // txtFareTotal
            // 
            this.txtFareTotal.Name = "txtFareTotal";
            this.Controls.Add(this.txtFareTotal);
            // 
            // txtCommissionTotal
            // 
            this.txtCommissionTotal.Name = "txtCommissionTotal";
            this.Controls.Add(this.txtCommissionTotal);
            // 
            // txtGBSTaxSeatCount
            // 
            this.txtGBSTaxSeatCount.Name = "txtGBSTaxSeatCount";
            this.Controls.Add(this.txtGBSTaxSeatCount);
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Name = "txtSubTotal";
            this.Controls.Add(this.txtSubTotal);
            // 
            // txtTotalSeats
            // 
            this.txtTotalSeats.Name = "txtTotalSeats";
            this.Controls.Add(this.txtTotalSeats);
            // 
            // progressBarChartLoad
            // 
            this.progressBarChartLoad.Name = "progressBarChartLoad";
            this.Controls.Add(this.progressBarChartLoad);
            // 
            // lblLastBookingPNR
            // 
            this.lblLastBookingPNR.Name = "lblLastBookingPNR";
            this.Controls.Add(this.lblLastBookingPNR);
            // 
            // cecb11e16585d6f60f6b49d30766db4be
            // 
            this.cecb11e16585d6f60f6b49d30766db4be.Name = "cecb11e16585d6f60f6b49d30766db4be";
            this.Controls.Add(this.cecb11e16585d6f60f6b49d30766db4be);
            // 
            // lblLastBookingRoute
            // 
            this.lblLastBookingRoute.Name = "lblLastBookingRoute";
            this.Controls.Add(this.lblLastBookingRoute);
            // 
            // pnlCurrentSeatChart
            // 
            this.pnlCurrentSeatChart.Name = "pnlCurrentSeatChart";
            this.Controls.Add(this.pnlCurrentSeatChart);
            // 
            // txtCompanyCardCount
            // 
            this.txtCompanyCardCount.Name = "txtCompanyCardCount";
            this.Controls.Add(this.txtCompanyCardCount);
            // 
            // chkBoxAll
            // 
            this.chkBoxAll.Name = "chkBoxAll";
            this.Controls.Add(this.chkBoxAll);
            // 
            // chkGST
            // 
            this.chkGST.Name = "chkGST";
            this.Controls.Add(this.chkGST);
            // 
            // chkNotAllowToPrint
            // 
            this.chkNotAllowToPrint.Name = "chkNotAllowToPrint";
            this.Controls.Add(this.chkNotAllowToPrint);
            // 
            // chk_gst
            // 
            this.chk_gst.Name = "chk_gst";
            this.Controls.Add(this.chk_gst);
            // 
            // chk_officialtrip
            // 
            this.chk_officialtrip.Name = "chk_officialtrip";
            this.Controls.Add(this.chk_officialtrip);
            // 
            // chk_otIService
            // 
            this.chk_otIService.Name = "chk_otIService";
            this.Controls.Add(this.chk_otIService);
            // 
            // chk_srvtax
            // 
            this.chk_srvtax.Name = "chk_srvtax";
            this.Controls.Add(this.chk_srvtax);
            // 
            // chk_turntime
            // 
            this.chk_turntime.Name = "chk_turntime";
            this.Controls.Add(this.chk_turntime);
            // 
            // chkbx_ticketallown
            // 
            this.chkbx_ticketallown.Name = "chkbx_ticketallown";
            this.Controls.Add(this.chkbx_ticketallown);
            // 
            // cmbAgent
            // 
            this.cmbAgent.Name = "cmbAgent";
            this.Controls.Add(this.cmbAgent);
            // 
            // cmb_Bused
            // 
            this.cmb_Bused.Name = "cmb_Bused";
            this.Controls.Add(this.cmb_Bused);
            // 
            // cmb_Drop
            // 
            this.cmb_Drop.Name = "cmb_Drop";
            this.Controls.Add(this.cmb_Drop);
            // 
            // cmb_Route
            // 
            this.cmb_Route.Name = "cmb_Route";
            this.Controls.Add(this.cmb_Route);
            // 
            // cmb_cat
            // 
            this.cmb_cat.Name = "cmb_cat";
            this.Controls.Add(this.cmb_cat);
            // 
            // cmb_cnty
            // 
            this.cmb_cnty.Name = "cmb_cnty";
            this.Controls.Add(this.cmb_cnty);
            // 
            // cmb_dropoffpoint
            // 
            this.cmb_dropoffpoint.Name = "cmb_dropoffpoint";
            this.Controls.Add(this.cmb_dropoffpoint);
            // 
            // cmb_japprox
            // 
            this.cmb_japprox.Name = "cmb_japprox";
            this.Controls.Add(this.cmb_japprox);
            // 
            // cmb_jtime
            // 
            this.cmb_jtime.Name = "cmb_jtime";
            this.Controls.Add(this.cmb_jtime);
            // 
            // cmb_pickuppoint
            // 
            this.cmb_pickuppoint.Name = "cmb_pickuppoint";
            this.Controls.Add(this.cmb_pickuppoint);
            // 
            // cmb_pointname
            // 
            this.cmb_pointname.Name = "cmb_pointname";
            this.Controls.Add(this.cmb_pointname);
            // 
            // cmb_returnbookingtype
            // 
            this.cmb_returnbookingtype.Name = "cmb_returnbookingtype";
            this.Controls.Add(this.cmb_returnbookingtype);
            // 
            // cmb_table
            // 
            this.cmb_table.Name = "cmb_table";
            this.Controls.Add(this.cmb_table);
            // 
            // cmb_tname
            // 
            this.cmb_tname.Name = "cmb_tname";
            this.Controls.Add(this.cmb_tname);
            // 
            // cmb_to
            // 
            this.cmb_to.Name = "cmb_to";
            this.Controls.Add(this.cmb_to);
            // 
            // ctlHeaderBar
            // 
            this.ctlHeaderBar.Name = "ctlHeaderBar";
            this.Controls.Add(this.ctlHeaderBar);
            // 
            // ctlPNLTickets
            // 
            this.ctlPNLTickets.Name = "ctlPNLTickets";
            this.Controls.Add(this.ctlPNLTickets);
            // 
            // ctlPnlSMS
            // 
            this.ctlPnlSMS.Name = "ctlPnlSMS";
            this.Controls.Add(this.ctlPnlSMS);
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            // 
            // drp_jdate
            // 
            this.drp_jdate.Name = "drp_jdate";
            this.Controls.Add(this.drp_jdate);
            // 
            // dynamicpanel
            // 
            this.dynamicpanel.Name = "dynamicpanel";
            this.Controls.Add(this.dynamicpanel);
            // 
            // edt_bkset
            // 
            this.edt_bkset.Name = "edt_bkset";
            this.Controls.Add(this.edt_bkset);
            // 
            // edt_booktime
            // 
            this.edt_booktime.Name = "edt_booktime";
            this.Controls.Add(this.edt_booktime);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.Controls.Add(this.flowLayoutPanel1);
            // 
            // grd_QuickBooking
            // 
            this.grd_QuickBooking.Name = "grd_QuickBooking";
            this.Controls.Add(this.grd_QuickBooking);
            // 
            // grddettimes
            // 
            this.grddettimes.Name = "grddettimes";
            this.Controls.Add(this.grddettimes);
            // 
            // labRoute
            // 
            this.labRoute.Name = "labRoute";
            this.Controls.Add(this.labRoute);
            // 
            // lblBusNo
            // 
            this.lblBusNo.Name = "lblBusNo";
            this.Controls.Add(this.lblBusNo);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Name = "lblDiscount";
            this.Controls.Add(this.lblDiscount);
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.Name = "lblNetAmount";
            this.Controls.Add(this.lblNetAmount);
            // 
            // lblNote
            // 
            this.lblNote.Name = "lblNote";
            // 
            // lblPNRNo
            // 
            this.lblPNRNo.Name = "lblPNRNo";
            this.Controls.Add(this.lblPNRNo);
            // 
            // lblRoundUp
            // 
            this.lblRoundUp.Name = "lblRoundUp";
            this.Controls.Add(this.lblRoundUp);
            // 
            // lblSelectedRoute
            // 
            this.lblSelectedRoute.Name = "lblSelectedRoute";
            this.Controls.Add(this.lblSelectedRoute);
            // 
            // lblSelectedSeats
            // 
            this.lblSelectedSeats.Name = "lblSelectedSeats";
            this.Controls.Add(this.lblSelectedSeats);
            // 
            // lblTotalFare
            // 
            this.lblTotalFare.Name = "lblTotalFare";
            this.Controls.Add(this.lblTotalFare);
            // 
            // lbl_CardRemarks
            // 
            this.lbl_CardRemarks.Name = "lbl_CardRemarks";
            this.Controls.Add(this.lbl_CardRemarks);
            // 
            // lbl_RouteCount
            // 
            this.lbl_RouteCount.Name = "lbl_RouteCount";
            this.Controls.Add(this.lbl_RouteCount);
            // 
            // lbl_RoutePickUpAddress
            // 
            this.lbl_RoutePickUpAddress.Name = "lbl_RoutePickUpAddress";
            this.Controls.Add(this.lbl_RoutePickUpAddress);
            // 
            // lbl_currfair
            // 
            this.lbl_currfair.Name = "lbl_currfair";
            this.Controls.Add(this.lbl_currfair);
            // 
            // lbl_fare
            // 
            this.lbl_fare.Name = "lbl_fare";
            this.Controls.Add(this.lbl_fare);
            // 
            // lbl_fareData
            // 
            this.lbl_fareData.Name = "lbl_fareData";
            this.Controls.Add(this.lbl_fareData);
            // 
            // lbl_lazchecker
            // 
            this.lbl_lazchecker.Name = "lbl_lazchecker";
            this.Controls.Add(this.lbl_lazchecker);
            // 
            // lbl_loading
            // 
            this.lbl_loading.Name = "lbl_loading";
            this.Controls.Add(this.lbl_loading);
            // 
            // lbl_loadingmsg
            // 
            this.lbl_loadingmsg.Name = "lbl_loadingmsg";
            this.Controls.Add(this.lbl_loadingmsg);
            // 
            // lbl_mainfair
            // 
            this.lbl_mainfair.Name = "lbl_mainfair";
            this.Controls.Add(this.lbl_mainfair);
            // 
            // lbl_needname
            // 
            this.lbl_needname.Name = "lbl_needname";
            this.Controls.Add(this.lbl_needname);
            // 
            // lbl_noseat
            // 
            this.lbl_noseat.Name = "lbl_noseat";
            this.Controls.Add(this.lbl_noseat);
            // 
            // lbl_pnr
            // 
            this.lbl_pnr.Name = "lbl_pnr";
            this.Controls.Add(this.lbl_pnr);
            // 
            // lbl_pnrno
            // 
            this.lbl_pnrno.Name = "lbl_pnrno";
            this.Controls.Add(this.lbl_pnrno);
            // 
            // lbl_save
            // 
            this.lbl_save.Name = "lbl_save";
            this.Controls.Add(this.lbl_save);
            // 
            // lbl_seatcount
            // 
            this.lbl_seatcount.Name = "lbl_seatcount";
            this.Controls.Add(this.lbl_seatcount);
            // 
            // lbl_srvtax
            // 
            this.lbl_srvtax.Name = "lbl_srvtax";
            this.Controls.Add(this.lbl_srvtax);
            // 
            // lbl_tax
            // 
            this.lbl_tax.Name = "lbl_tax";
            this.Controls.Add(this.lbl_tax);
            // 
            // lbl_tiket
            // 
            this.lbl_tiket.Name = "lbl_tiket";
            this.Controls.Add(this.lbl_tiket);
            // 
            // lbl_total
            // 
            this.lbl_total.Name = "lbl_total";
            this.Controls.Add(this.lbl_total);
            // 
            // lbl_view
            // 
            this.lbl_view.Name = "lbl_view";
            this.Controls.Add(this.lbl_view);
            // 
            // magicbox
            // 
            this.magicbox.Name = "magicbox";
            this.Controls.Add(this.magicbox);
            // 
            // p_view
            // 
            this.p_view.Name = "p_view";
            this.Controls.Add(this.p_view);
            // 
            // pb_save
            // 
            this.pb_save.Name = "pb_save";
            this.Controls.Add(this.pb_save);
            // 
            // pctMouseCursor
            // 
            this.pctMouseCursor.Name = "pctMouseCursor";
            this.Controls.Add(this.pctMouseCursor);
            // 
            // picBoxClose
            // 
            this.picBoxClose.Name = "picBoxClose";
            this.Controls.Add(this.picBoxClose);
            // 
            // picBoxMinimize
            // 
            this.picBoxMinimize.Name = "picBoxMinimize";
            this.Controls.Add(this.picBoxMinimize);
            // 
            // picBoxNext
            // 
            this.picBoxNext.Name = "picBoxNext";
            this.Controls.Add(this.picBoxNext);
            // 
            // picBoxPlay
            // 
            this.picBoxPlay.Name = "picBoxPlay";
            this.Controls.Add(this.picBoxPlay);
            // 
            // picBoxPrevious
            // 
            this.picBoxPrevious.Name = "picBoxPrevious";
            this.Controls.Add(this.picBoxPrevious);
            // 
            // picBoxStop
            // 
            this.picBoxStop.Name = "picBoxStop";
            this.Controls.Add(this.picBoxStop);
            // 
            // picBoxTop
            // 
            this.picBoxTop.Name = "picBoxTop";
            this.Controls.Add(this.picBoxTop);
            // 
            // picBx_bookingmode
            // 
            this.picBx_bookingmode.Name = "picBx_bookingmode";
            this.Controls.Add(this.picBx_bookingmode);
            // 
            // picSave
            // 
            this.picSave.Name = "picSave";
            this.Controls.Add(this.picSave);
            // 
            // pnlActiveChart
            // 
            this.pnlActiveChart.Name = "pnlActiveChart";
            this.Controls.Add(this.pnlActiveChart);
            // 
            // pnlActivePanel
            // 
            this.pnlActivePanel.Name = "pnlActivePanel";
            this.Controls.Add(this.pnlActivePanel);
            // 
            // pnlAgent
            // 
            this.pnlAgent.Name = "pnlAgent";
            this.Controls.Add(this.pnlAgent);
            // 
            // pnlBookingActions
            // 
            this.pnlBookingActions.Name = "pnlBookingActions";
            this.Controls.Add(this.pnlBookingActions);
            // 
            // pnlButton
            // 
            this.pnlButton.Name = "pnlButton";
            this.Controls.Add(this.pnlButton);
            // 
            // pnlCashCollected
            // 
            this.pnlCashCollected.Name = "pnlCashCollected";
            this.Controls.Add(this.pnlCashCollected);
            // 
            // pnlCheaps
            // 
            this.pnlCheaps.Name = "pnlCheaps";
            this.Controls.Add(this.pnlCheaps);
            // 
            // pnlDn
            // 
            this.pnlDn.Name = "pnlDn";
            this.Controls.Add(this.pnlDn);
            // 
            // pnlMain
            // 
            this.pnlMain.Name = "pnlMain";
            this.Controls.Add(this.pnlMain);
            // 
            // pnlPassengerDetail
            // 
            this.pnlPassengerDetail.Name = "pnlPassengerDetail";
            this.Controls.Add(this.pnlPassengerDetail);
            // 
            // pnlPassengerGrid
            // 
            this.pnlPassengerGrid.Name = "pnlPassengerGrid";
            this.Controls.Add(this.pnlPassengerGrid);
            // 
            // pnlTime
            // 
            this.pnlTime.Name = "pnlTime";
            this.Controls.Add(this.pnlTime);
            // 
            // pnlUp
            // 
            this.pnlUp.Name = "pnlUp";
            this.Controls.Add(this.pnlUp);
            // 
            // pnl_BookingForGroup
            // 
            this.pnl_BookingForGroup.Name = "pnl_BookingForGroup";
            this.Controls.Add(this.pnl_BookingForGroup);
            // 
            // pnl_BookingForIndividual
            // 
            this.pnl_BookingForIndividual.Name = "pnl_BookingForIndividual";
            this.Controls.Add(this.pnl_BookingForIndividual);
            // 
            // pnl_Card
            // 
            this.pnl_Card.Name = "pnl_Card";
            this.Controls.Add(this.pnl_Card);
            // 
            // pnl_Customer
            // 
            this.pnl_Customer.Name = "pnl_Customer";
            this.Controls.Add(this.pnl_Customer);
            // 
            // pnl_JourneyTime
            // 
            this.pnl_JourneyTime.Name = "pnl_JourneyTime";
            this.Controls.Add(this.pnl_JourneyTime);
            // 
            // pnl_LoungeingBookingSlip
            // 
            this.pnl_LoungeingBookingSlip.Name = "pnl_LoungeingBookingSlip";
            this.Controls.Add(this.pnl_LoungeingBookingSlip);
            // 
            // pnl_RightBusLayout
            // 
            this.pnl_RightBusLayout.Name = "pnl_RightBusLayout";
            this.Controls.Add(this.pnl_RightBusLayout);
            // 
            // pnl_booking
            // 
            this.pnl_booking.Name = "pnl_booking";
            this.Controls.Add(this.pnl_booking);
            // 
            // pnl_controls
            // 
            this.pnl_controls.Name = "pnl_controls";
            this.Controls.Add(this.pnl_controls);
            // 
            // pnl_currentBookingSeats
            // 
            this.pnl_currentBookingSeats.Name = "pnl_currentBookingSeats";
            this.Controls.Add(this.pnl_currentBookingSeats);
            // 
            // pnl_goToFindAvailablities
            // 
            this.pnl_goToFindAvailablities.Name = "pnl_goToFindAvailablities";
            this.Controls.Add(this.pnl_goToFindAvailablities);
            // 
            // pnl_main
            // 
            this.pnl_main.Name = "pnl_main";
            this.Controls.Add(this.pnl_main);
            // 
            // pnl_multiSeat
            // 
            this.pnl_multiSeat.Name = "pnl_multiSeat";
            this.Controls.Add(this.pnl_multiSeat);
            // 
            // pnl_quick_booking
            // 
            this.pnl_quick_booking.Name = "pnl_quick_booking";
            this.Controls.Add(this.pnl_quick_booking);
            // 
            // pnl_rdate
            // 
            this.pnl_rdate.Name = "pnl_rdate";
            this.Controls.Add(this.pnl_rdate);
            // 
            // pnl_scan
            // 
            this.pnl_scan.Name = "pnl_scan";
            this.Controls.Add(this.pnl_scan);
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.Controls.Add(this.progressBar);
            // 
            // rdgarea
            // 
            this.rdgarea.Name = "rdgarea";
            this.Controls.Add(this.rdgarea);
            // 
            // rdgdaterange
            // 
            this.rdgdaterange.Name = "rdgdaterange";
            this.Controls.Add(this.rdgdaterange);
            // 
            // rdgseat
            // 
            this.rdgseat.Name = "rdgseat";
            this.Controls.Add(this.rdgseat);
            // 
            // txtAddress
            // 
            this.txtAddress.Name = "txtAddress";
            this.Controls.Add(this.txtAddress);
            // 
            // txtAltMobileNo
            // 
            this.txtAltMobileNo.Name = "txtAltMobileNo";
            this.Controls.Add(this.txtAltMobileNo);
            // 
            // txtBusStop
            // 
            this.txtBusStop.Name = "txtBusStop";
            this.Controls.Add(this.txtBusStop);
            // 
            // txtCAgentCommPer
            // 
            this.txtCAgentCommPer.Name = "txtCAgentCommPer";
            this.Controls.Add(this.txtCAgentCommPer);
            // 
            // txtCInternetCommPer
            // 
            this.txtCInternetCommPer.Name = "txtCInternetCommPer";
            this.Controls.Add(this.txtCInternetCommPer);
            // 
            // txtCName
            // 
            this.txtCName.Name = "txtCName";
            this.Controls.Add(this.txtCName);
            // 
            // txtFocus
            // 
            this.txtFocus.Name = "txtFocus";
            this.Controls.Add(this.txtFocus);
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Name = "txtIdNumber";
            this.Controls.Add(this.txtIdNumber);
            // 
            // txtLocalCommPer
            // 
            this.txtLocalCommPer.Name = "txtLocalCommPer";
            this.Controls.Add(this.txtLocalCommPer);
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Name = "txtMobileNo";
            this.Controls.Add(this.txtMobileNo);
            // 
            // txtNoOfSeats
            // 
            this.txtNoOfSeats.Name = "txtNoOfSeats";
            this.Controls.Add(this.txtNoOfSeats);
            // 
            // txtPNRAmount
            // 
            this.txtPNRAmount.Name = "txtPNRAmount";
            this.Controls.Add(this.txtPNRAmount);
            // 
            // txtPNRNo
            // 
            this.txtPNRNo.Name = "txtPNRNo";
            this.Controls.Add(this.txtPNRNo);
            // 
            // txtPassengerName
            // 
            this.txtPassengerName.Name = "txtPassengerName";
            this.Controls.Add(this.txtPassengerName);
            // 
            // txtRAgentCommPer
            // 
            this.txtRAgentCommPer.Name = "txtRAgentCommPer";
            this.Controls.Add(this.txtRAgentCommPer);
            // 
            // txtRInternetCommPer
            // 
            this.txtRInternetCommPer.Name = "txtRInternetCommPer";
            this.Controls.Add(this.txtRInternetCommPer);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Name = "txtRemarks";
            // 
            // txtSCommPer
            // 
            this.txtSCommPer.Name = "txtSCommPer";
            this.Controls.Add(this.txtSCommPer);
            // 
            // txtSeachBookingID
            // 
            this.txtSeachBookingID.Name = "txtSeachBookingID";
            this.Controls.Add(this.txtSeachBookingID);
            // 
            // txtSessionTextField
            // 
            this.txtSessionTextField.Name = "txtSessionTextField";
            this.Controls.Add(this.txtSessionTextField);
            // 
            // txt_ACSeatQty
            // 
            this.txt_ACSeatQty.Name = "txt_ACSeatQty";
            this.Controls.Add(this.txt_ACSeatQty);
            // 
            // txt_ACSeatRate
            // 
            this.txt_ACSeatRate.Name = "txt_ACSeatRate";
            this.Controls.Add(this.txt_ACSeatRate);
            // 
            // txt_ACSleeperQty
            // 
            this.txt_ACSleeperQty.Name = "txt_ACSleeperQty";
            this.Controls.Add(this.txt_ACSleeperQty);
            // 
            // txt_ACSleeperRate
            // 
            this.txt_ACSleeperRate.Name = "txt_ACSleeperRate";
            this.Controls.Add(this.txt_ACSleeperRate);
            // 
            // txt_ACSlumberQty
            // 
            this.txt_ACSlumberQty.Name = "txt_ACSlumberQty";
            this.Controls.Add(this.txt_ACSlumberQty);
            // 
            // txt_ACSlumberRate
            // 
            this.txt_ACSlumberRate.Name = "txt_ACSlumberRate";
            this.Controls.Add(this.txt_ACSlumberRate);
            // 
            // txt_Name
            // 
            this.txt_Name.Name = "txt_Name";
            this.Controls.Add(this.txt_Name);
            // 
            // txt_NoOfSeat
            // 
            this.txt_NoOfSeat.Name = "txt_NoOfSeat";
            this.Controls.Add(this.txt_NoOfSeat);
            // 
            // txt_NonACSeatQty
            // 
            this.txt_NonACSeatQty.Name = "txt_NonACSeatQty";
            this.Controls.Add(this.txt_NonACSeatQty);
            // 
            // txt_NonACSeatRate
            // 
            this.txt_NonACSeatRate.Name = "txt_NonACSeatRate";
            this.Controls.Add(this.txt_NonACSeatRate);
            // 
            // txt_NonACSleeperQty
            // 
            this.txt_NonACSleeperQty.Name = "txt_NonACSleeperQty";
            this.Controls.Add(this.txt_NonACSleeperQty);
            // 
            // txt_NonACSleeperRate
            // 
            this.txt_NonACSleeperRate.Name = "txt_NonACSleeperRate";
            this.Controls.Add(this.txt_NonACSleeperRate);
            // 
            // txt_NonACSlumberQty
            // 
            this.txt_NonACSlumberQty.Name = "txt_NonACSlumberQty";
            this.Controls.Add(this.txt_NonACSlumberQty);
            // 
            // txt_NonACSlumberRate
            // 
            this.txt_NonACSlumberRate.Name = "txt_NonACSlumberRate";
            this.Controls.Add(this.txt_NonACSlumberRate);
            // 
            // txt_Phone1
            // 
            this.txt_Phone1.Name = "txt_Phone1";
            this.Controls.Add(this.txt_Phone1);
            // 
            // txt_Phone2
            // 
            this.txt_Phone2.Name = "txt_Phone2";
            this.Controls.Add(this.txt_Phone2);
            // 
            // txt_Pname
            // 
            this.txt_Pname.Name = "txt_Pname";
            this.Controls.Add(this.txt_Pname);
            // 
            // txt_Remarks
            // 
            this.txt_Remarks.Name = "txt_Remarks";
            this.Controls.Add(this.txt_Remarks);
            // 
            // txt_SearchInPanel
            // 
            this.txt_SearchInPanel.Name = "txt_SearchInPanel";
            this.Controls.Add(this.txt_SearchInPanel);
            // 
            // txt_altrntn
            // 
            this.txt_altrntn.Name = "txt_altrntn";
            this.Controls.Add(this.txt_altrntn);
            // 
            // txt_aslumqty
            // 
            this.txt_aslumqty.Name = "txt_aslumqty";
            this.Controls.Add(this.txt_aslumqty);
            // 
            // txt_aslumrate
            // 
            this.txt_aslumrate.Name = "txt_aslumrate";
            this.Controls.Add(this.txt_aslumrate);
            // 
            // txt_asqty
            // 
            this.txt_asqty.Name = "txt_asqty";
            this.Controls.Add(this.txt_asqty);
            // 
            // txt_assqty
            // 
            this.txt_assqty.Name = "txt_assqty";
            this.Controls.Add(this.txt_assqty);
            // 
            // txt_atoken
            // 
            this.txt_atoken.Name = "txt_atoken";
            this.Controls.Add(this.txt_atoken);
            // 
            // txt_balance
            // 
            this.txt_balance.Name = "txt_balance";
            this.Controls.Add(this.txt_balance);
            // 
            // txt_bookingno
            // 
            this.txt_bookingno.Name = "txt_bookingno";
            this.Controls.Add(this.txt_bookingno);
            // 
            // txt_bpass
            // 
            this.txt_bpass.Name = "txt_bpass";
            this.Controls.Add(this.txt_bpass);
            // 
            // txt_btoken
            // 
            this.txt_btoken.Name = "txt_btoken";
            this.Controls.Add(this.txt_btoken);
            // 
            // txt_cardNo
            // 
            this.txt_cardNo.Name = "txt_cardNo";
            this.Controls.Add(this.txt_cardNo);
            this.txt_cardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CompanyCard_KeyDown);
            // 
            // txt_cell
            // 
            this.txt_cell.Name = "txt_cell";
            this.Controls.Add(this.txt_cell);
            // 
            // txt_cellre
            // 
            this.txt_cellre.Name = "txt_cellre";
            this.Controls.Add(this.txt_cellre);
            // 
            // txt_compny
            // 
            this.txt_compny.Name = "txt_compny";
            this.Controls.Add(this.txt_compny);
            // 
            // txt_from
            // 
            this.txt_from.Name = "txt_from";
            this.Controls.Add(this.txt_from);
            // 
            // txt_lmobile
            // 
            this.txt_lmobile.Name = "txt_lmobile";
            this.Controls.Add(this.txt_lmobile);
            // 
            // txt_membershipID
            // 
            this.txt_membershipID.Name = "txt_membershipID";
            this.Controls.Add(this.txt_membershipID);
            // 
            // txt_mobile
            // 
            this.txt_mobile.Name = "txt_mobile";
            this.Controls.Add(this.txt_mobile);
            // 
            // txt_name
            // 
            this.txt_name.Name = "txt_name";
            this.Controls.Add(this.txt_name);
            // 
            // txt_nic
            // 
            this.txt_nic.Name = "txt_nic";
            this.Controls.Add(this.txt_nic);
            // 
            // txt_nslumqty
            // 
            this.txt_nslumqty.Name = "txt_nslumqty";
            this.Controls.Add(this.txt_nslumqty);
            // 
            // txt_nslumrate
            // 
            this.txt_nslumrate.Name = "txt_nslumrate";
            this.Controls.Add(this.txt_nslumrate);
            // 
            // txt_nsqty
            // 
            this.txt_nsqty.Name = "txt_nsqty";
            this.Controls.Add(this.txt_nsqty);
            // 
            // txt_nsrate
            // 
            this.txt_nsrate.Name = "txt_nsrate";
            this.Controls.Add(this.txt_nsrate);
            // 
            // txt_nssqty
            // 
            this.txt_nssqty.Name = "txt_nssqty";
            this.Controls.Add(this.txt_nssqty);
            // 
            // txt_nssrate
            // 
            this.txt_nssrate.Name = "txt_nssrate";
            this.Controls.Add(this.txt_nssrate);
            // 
            // txt_onlyPNR
            // 
            this.txt_onlyPNR.Name = "txt_onlyPNR";
            this.Controls.Add(this.txt_onlyPNR);
            // 
            // txt_originalTotal
            // 
            this.txt_originalTotal.Name = "txt_originalTotal";
            this.Controls.Add(this.txt_originalTotal);
            // 
            // txt_paid
            // 
            this.txt_paid.Name = "txt_paid";
            this.Controls.Add(this.txt_paid);
            // 
            // txt_payNow
            // 
            this.txt_payNow.Name = "txt_payNow";
            this.Controls.Add(this.txt_payNow);
            // 
            // txt_pno
            // 
            this.txt_pno.Name = "txt_pno";
            this.Controls.Add(this.txt_pno);
            // 
            // txt_ptn
            // 
            this.txt_ptn.Name = "txt_ptn";
            this.Controls.Add(this.txt_ptn);
            // 
            // txt_ptnr
            // 
            this.txt_ptnr.Name = "txt_ptnr";
            this.Controls.Add(this.txt_ptnr);
            // 
            // txt_queue
            // 
            this.txt_queue.Name = "txt_queue";
            this.Controls.Add(this.txt_queue);
            // 
            // txt_reasion
            // 
            this.txt_reasion.Name = "txt_reasion";
            this.Controls.Add(this.txt_reasion);
            // 
            // txt_reference
            // 
            this.txt_reference.Name = "txt_reference";
            this.Controls.Add(this.txt_reference);
            // 
            // txt_remarks
            // 
            this.txt_remarks.Name = "txt_remarks";
            this.Controls.Add(this.txt_remarks);
            // 
            // txt_srate
            // 
            this.txt_srate.Name = "txt_srate";
            this.Controls.Add(this.txt_srate);
            // 
            // txt_ssrate
            // 
            this.txt_ssrate.Name = "txt_ssrate";
            this.Controls.Add(this.txt_ssrate);
            // 
            // txt_tele
            // 
            this.txt_tele.Name = "txt_tele";
            this.Controls.Add(this.txt_tele);
            // 
            // txt_to
            // 
            this.txt_to.Name = "txt_to";
            this.Controls.Add(this.txt_to);
            // 
            // txt_total_pax
            // 
            this.txt_total_pax.Name = "txt_total_pax";
            this.Controls.Add(this.txt_total_pax);
            // 
            // txt_totalpax
            // 
            this.txt_totalpax.Name = "txt_totalpax";
            this.Controls.Add(this.txt_totalpax);
            // 
            // txt_totaltab
            // 
            this.txt_totaltab.Name = "txt_totaltab";
            this.Controls.Add(this.txt_totaltab);
            // 
            // txtccontact
            // 
            this.txtccontact.Name = "txtccontact";
            this.Controls.Add(this.txtccontact);
            // 
            // txtcustid
            // 
            this.txtcustid.Name = "txtcustid";
            this.Controls.Add(this.txtcustid);
            // 
            // txtfare
            // 
            this.txtfare.Name = "txtfare";
            this.Controls.Add(this.txtfare);
            // 
            // xbtn_Cancel
            // 
            this.xbtn_Cancel.Name = "xbtn_Cancel";
            this.Controls.Add(this.xbtn_Cancel);
            // 
            // Rb_all
            // 
            this.Rb_all.Name = "Rb_all";
            this.Controls.Add(this.Rb_all);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DorveLin_Closing);
            this.bgwSendSms.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_SMS_EMAIL_PRINT_1_DoWork);
            this.bgwSendSms.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SendPendingSms);
            // 
            // txt_counter
            // 
            this.txt_counter.Name = "txt_counter";
            this.Controls.Add(this.txt_counter);
            this.txt_counter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_counter_KeyDown);
            // 
            // txt_session
            // 
            this.txt_session.Name = "txt_session";
            this.Controls.Add(this.txt_session);
            this.txt_session.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_session_KeyDown);
            // 
            // txt_bus
            // 
            this.txt_bus.Name = "txt_bus";
            this.Controls.Add(this.txt_bus);
            this.txt_bus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_bus_KeyDown);
            // 
            // tbl_mobno
            // 
            this.tbl_mobno.Name = "tbl_mobno";
            this.Controls.Add(this.tbl_mobno);
            this.tbl_mobno.Enter += new System.EventHandler(this.tbl_mobno_Enter);
            // 
            // txtbus
            // 
            this.txtbus.Name = "txtbus";
            this.Controls.Add(this.txtbus);
            this.txtbus.Enter += new System.EventHandler(this.txtbus_Enter);
            // 
            // linkLabelUnlockForbidden
            // 
            this.linkLabelUnlockForbidden.Name = "linkLabelUnlockForbidden";
            this.Controls.Add(this.linkLabelUnlockForbidden);
            this.linkLabelUnlockForbidden.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUnlockForbidden_LinkClicked);
            // 
            // linkLabelWebStatistics
            // 
            this.linkLabelWebStatistics.Name = "linkLabelWebStatistics";
            this.Controls.Add(this.linkLabelWebStatistics);
            this.linkLabelWebStatistics.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebStatistics_LinkClicked);
            // 
            // linkLabelWebStatisticsForbidden
            // 
            this.linkLabelWebStatisticsForbidden.Name = "linkLabelWebStatisticsForbidden";
            this.Controls.Add(this.linkLabelWebStatisticsForbidden);
            this.linkLabelWebStatisticsForbidden.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebStatisticsForbidden_LinkClicked);
            // 
            // btnShowSearch
            // 
            this.btnShowSearch.Name = "btnShowSearch";
            this.Controls.Add(this.btnShowSearch);
            this.btnShowSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnShowSearch_LinkClicked);
            // 
            // linkLabelHideResult
            // 
            this.linkLabelHideResult.Name = "linkLabelHideResult";
            this.Controls.Add(this.linkLabelHideResult);
            this.linkLabelHideResult.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHideResult_LinkClicked);
            // 
            // linkToChangeCompany
            // 
            this.linkToChangeCompany.Name = "linkToChangeCompany";
            this.Controls.Add(this.linkToChangeCompany);
            this.linkToChangeCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToChangeCompany_LinkClicked);
            this.panel8.Validating += new System.ComponentModel.CancelEventHandler(this.panel8_Validating);
            // 
            // groupBoxControlInOutPerson
            // 
            this.groupBoxControlInOutPerson.Name = "groupBoxControlInOutPerson";
            this.Controls.Add(this.groupBoxControlInOutPerson);
            this.groupBoxControlInOutPerson.Validating += new System.ComponentModel.CancelEventHandler(this.groupBoxControlInOutPerson_Validating);
            // 
            // PassengerBox1
            // 
            this.PassengerBox1.Name = "PassengerBox1";
            this.Controls.Add(this.PassengerBox1);
            this.PassengerBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox1_KeyUp);
            // 
            // PassengerBox2
            // 
            this.PassengerBox2.Name = "PassengerBox2";
            this.Controls.Add(this.PassengerBox2);
            this.PassengerBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox2_KeyUp);
            // 
            // PassengerBox3
            // 
            this.PassengerBox3.Name = "PassengerBox3";
            this.Controls.Add(this.PassengerBox3);
            this.PassengerBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox3_KeyUp);
            // 
            // PassengerBox4
            // 
            this.PassengerBox4.Name = "PassengerBox4";
            this.Controls.Add(this.PassengerBox4);
            this.PassengerBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox4_KeyUp);
            // 
            // PassengerBox5
            // 
            this.PassengerBox5.Name = "PassengerBox5";
            this.Controls.Add(this.PassengerBox5);
            this.PassengerBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox5_KeyUp);
            // 
            // c03b1993c07967b56416add1ed3446b12
            // 
            this.c03b1993c07967b56416add1ed3446b12.Name = "c03b1993c07967b56416add1ed3446b12";
            this.Controls.Add(this.c03b1993c07967b56416add1ed3446b12);
            // 
            // PassengerBox6
            // 
            this.PassengerBox6.Name = "PassengerBox6";
            this.Controls.Add(this.PassengerBox6);
            this.PassengerBox6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PassengerBox6_KeyUp);
            // 
            // PnlTransit
            // 
            this.PnlTransit.Name = "PnlTransit";
            this.Controls.Add(this.PnlTransit);
            this.PnlTransit.GotFocus += new System.EventHandler(this.PnlTransit_GotFocus);
            // 
            // lnk_ADLABS
            // 
            this.lnk_ADLABS.Name = "lnk_ADLABS";
            this.Controls.Add(this.lnk_ADLABS);
            this.lnk_ADLABS.Click += new System.EventHandler(this.RunADLABSEXE);
            this.lnk_ADLABS.MouseEnter += new System.EventHandler(this.CHANGECURSORTYPE);
            this.lnk_ADLABS.MouseLeave += new System.EventHandler(this.CHANGEBACKTOOLTIP);
            // 
            // lblEmailSMS
            // 
            this.lblEmailSMS.Name = "lblEmailSMS";
            // 
            // lblEmail
            // 
            this.lblEmail.Name = "lblEmail";
            // 
            // buttonFeedBack
            // 
            this.buttonFeedBack.Name = "buttonFeedBack";
            this.Controls.Add(this.buttonFeedBack);
            this.txt_SetPNRNo = new System.Windows.Forms.TextBox();
            this.pictureSave = new System.Windows.Forms.PictureBox();
            this.pictureClose = new System.Windows.Forms.PictureBox();
            this.txt_FeedBack = new System.Windows.Forms.TextBox();
            this.txt_SetPNRNo.Name = "txt_SetPNRNo";
            this.pictureSave.Name = "pictureSave";
            this.pictureClose.Name = "pictureClose";
            this.txt_FeedBack.Name = "txt_FeedBack";
            this.ctlPnlSMS.Visible = false;
            this.ctlPnlSMS.Controls.Add(this.lblNote);
            this.ctlPnlSMS.Controls.Add(this.txt_SetPNRNo);
            this.ctlPnlSMS.Controls.Add(this.textBox1);
            this.ctlPnlSMS.Controls.Add(this.pictureSave);
            this.ctlPnlSMS.Controls.Add(this.pictureClose);
            this.ctlPNLTickets.Controls.Add(this.lblEmailSMS);
            this.ctlPNLTickets.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txt_FeedBack);
            this.lblEmailSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmailSMS_LinkClicked);
            this.lblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
            this.pictureSave.Click += new System.EventHandler(this.pictureSave_Click);
            this.pictureClose.Click += new System.EventHandler(this.pictureClose_Click);
            this.pictureSave.MouseEnter += new System.EventHandler(this.pictureSave_MouseEnter);
            this.pictureSave.MouseLeave += new System.EventHandler(this.pictureSave_MouseLeave);
            this.pictureClose.MouseEnter += new System.EventHandler(this.pictureCancel_MouseEnter);
            this.pictureClose.MouseLeave += new System.EventHandler(this.pictureCancel_MouseLeave);
            this.txt_SetPNRNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_SetPNRNo_KeyDown);
            this.buttonFeedBack.Click += new System.EventHandler(this.buttonFeedBack_Click);
            this.backgroundWorkerEmailSms.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEmailSms_DoWork);
            this.backgroundWorkerEmailSms.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEmailSms_RunWorkerCompleted);
            // 
            // pnlmain2
            // 
            this.pnlmain2.Name = "pnlmain2";
            this.Controls.Add(this.pnlmain2);
            // 
            // pnlmain3
            // 
            this.pnlmain3.Name = "pnlmain3";
            this.Controls.Add(this.pnlmain3);
            // 
            // c308c9179022b7f4f87f77b8aa60a7077
            // 
            this.c308c9179022b7f4f87f77b8aa60a7077.Name = "c308c9179022b7f4f87f77b8aa60a7077";
            this.Controls.Add(this.c308c9179022b7f4f87f77b8aa60a7077);
            // 
            // t_Age
            // 
            this.t_Age.Name = "t_Age";
            // 
            // t_Name
            // 
            this.t_Name.Name = "t_Name";
            // 
            // cb_city
            // 
            this.cb_city.Name = "cb_city";
            // 
            // cb_icard
            // 
            this.cb_icard.Name = "cb_icard";
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Name = "txtIDNumber";
            // 
            // cb_discount
            // 
            this.cb_discount.Name = "cb_discount";
            // 
            // cb_freshh
            // 
            this.cb_freshh.Name = "cb_freshh";
            // 
            // lblage
            // 
            this.lblage.Name = "lblage";
            // 
            // lblName
            // 
            this.lblName.Name = "lblName";
            // 
            // lblCity
            // 
            this.lblCity.Name = "lblCity";
            // 
            // lblIDetails
            // 
            this.lblIDetails.Name = "lblIDetails";
            // 
            // lblIDNumber
            // 
            this.lblIDNumber.Name = "lblIDNumber";
            // 
            // lblRemarks
            // 
            this.lblRemarks.Name = "lblRemarks";
            // 
            // lblDisco
            // 
            this.lblDisco.Name = "lblDisco";
            // 
            // lblfresh
            // 
            this.lblfresh.Name = "lblfresh";
            // 
            // TextBox3
            // 
            this.TextBox3.Name = "TextBox3";
            this.Controls.Add(this.TextBox3);
            this.pnlPaxEntry.Controls.Add(this.t_Age);
            this.pnlPaxEntry.Controls.Add(this.lblage);
            this.pnlPaxEntry.Controls.Add(this.t_Name);
            this.pnlPaxEntry.Controls.Add(this.lblName);
            this.pnlPaxEntry.Controls.Add(this.cb_city);
            this.pnlPaxEntry.Controls.Add(this.lblCity);
            this.pnlPaxEntry.Controls.Add(this.cb_icard);
            this.pnlPaxEntry.Controls.Add(this.lblIDetails);
            this.pnlPaxEntry.Controls.Add(this.txtIDNumber);
            this.pnlPaxEntry.Controls.Add(this.lblIDNumber);
            this.pnlPaxEntry.Controls.Add(this.txtRemarks);
            this.pnlPaxEntry.Controls.Add(this.lblRemarks);
            this.pnlPaxEntry.Controls.Add(this.cb_discount);
            this.pnlPaxEntry.Controls.Add(this.lblDisco);
            this.pnlPaxEntry.Controls.Add(this.cb_freshh);
            this.pnlPaxEntry.Controls.Add(this.lblfresh);
            this.t_Age.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_Age_KeyUp);
            this.t_Name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_Name_KeyUp);
            this.cb_city.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_city_KeyUp);
            this.cb_icard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_icard_KeyUp);
            this.txtIDNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIDNumber_KeyUp);
            this.txtRemarks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyUp);
            this.cb_discount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_discount_KeyUp);
            this.cb_freshh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_freshh_KeyUp);
            this.t_Age.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_Age_KeyPress);
            this.t_PhoneNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_PhoneNumber_KeyUp);
            this.t_Text.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_Text_KeyUp);
            this.t_NoOfSeats.Leave += new System.EventHandler(this.t_NoOfSeats_Leave);
            this.t_PhoneNumber.Leave += new System.EventHandler(this.t_PhoneNumber_Leave);
            this.chkFetchAllPaxDetail.CheckedChanged += new System.EventHandler(this.chkFetchAllPaxDetail_CheckedChanged);
            this.TextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox3_KeyPress);
            // 
            // picbAdd
            // 
            this.picbAdd.Name = "picbAdd";
            this.Controls.Add(this.picbAdd);
            // 
            // picbRemove
            // 
            this.picbRemove.Name = "picbRemove";
            this.Controls.Add(this.picbRemove);
            // 
            // lnkCargoLogin
            // 
            this.lnkCargoLogin.Name = "lnkCargoLogin";
            this.Controls.Add(this.lnkCargoLogin);
            // 
            // linkPayment
            // 
            this.linkPayment.Name = "linkPayment";
            this.Controls.Add(this.linkPayment);
            // 
            // linkSales
            // 
            this.linkSales.Name = "linkSales";
            this.Controls.Add(this.linkSales);
            // 
            // LblDateTime
            // 
            this.LblDateTime.Name = "LblDateTime";
            this.Controls.Add(this.LblDateTime);
            // 
            // cmb_from
            // 
            this.cmb_from.Name = "cmb_from";
            this.Controls.Add(this.cmb_from);
            // 
            // AccountStatement
            // 
            this.AccountStatement.Name = "AccountStatement";
            // 
            // AccountHandling
            // 
            this.AccountHandling.Name = "AccountHandling";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DorveLin_KeyDown);
            this.Shown += new System.EventHandler(this.DorveLin_Shown);
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnAgentRights.Click += new System.EventHandler(this.btnAgentRights_Click);
            this.TOPUPPOPUP.Controls.Add(this.AccountStatement);
            this.TOPUPPOPUP.Controls.Add(this.AccountHandling);
            this.AccountStatement.Click += new System.EventHandler(this.AccountStatement_Click);
            this.AccountHandling.Click += new System.EventHandler(this.AccountStatement_Click);
            this.DispLblSlideLeft.Tick += new System.EventHandler(this.DispLblSlideLeft_Tick);
            this.TmrMultiColorCaption.Tick += new System.EventHandler(this.TmrMultiColorCaption_Tick);
            this.TmrPnlLShow.Tick += new System.EventHandler(this.TmrPnlLShow_Tick);
            this.LEDDetailsViewSlideLeft.Tick += new System.EventHandler(this.LEDDetailsViewSlideLeft_Tick);
            this.LblDateTime.Click += new System.EventHandler(this.LblDateTime_Click);
            this.bgwRefreshRouteData.WorkerSupportsCancellation = true;
            this.bgwRefreshRouteData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RefreshRouteData_DoWork);
            this.bgwRefreshRouteData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RefreshRouteData_RunWorkerCompleted);
            this.cmb_from.TextChanged += new System.EventHandler(this.cmb_from_TextChanged);
            this.cmb_to.TextChanged += new System.EventHandler(this.cmb_to_TextChanged);
            this.lbl_CardRemarks.Click += new System.EventHandler(this.lbl_CardRemarks_Click);
            this.linkCollection.MouseEnter += new System.EventHandler(this.linkCollection_MouseEnter);
            this.linkCollection.MouseLeave += new System.EventHandler(this.linkCollection_MouseLeave);
            this.linkPayment.MouseEnter += new System.EventHandler(this.linkPayment_MouseEnter);
            this.linkPayment.MouseLeave += new System.EventHandler(this.linkPayment_MouseLeave);
            this.linkSales.MouseLeave += new System.EventHandler(this.linkSales_MouseLeave);
            // 
            // progressBarCache
            // 
            this.progressBarCache.Name = "progressBarCache";
            this.Controls.Add(this.progressBarCache);
            this.picbAdd.MouseEnter += new System.EventHandler(this.picbAdd_MouseEnter);
            // 
            // lblCacheFile
            // 
            this.lblCacheFile.Name = "lblCacheFile";
            this.Controls.Add(this.lblCacheFile);
            this.picbAdd.MouseHover += new System.EventHandler(this.picbAdd_MouseHover);
            this.picbAdd.MouseLeave += new System.EventHandler(this.picbAdd_MouseLeave);
            this.picbRemove.MouseEnter += new System.EventHandler(this.picbRemove_MouseEnter);
            this.picbRemove.MouseHover += new System.EventHandler(this.picbRemove_MouseHover);
            this.picbRemove.MouseLeave += new System.EventHandler(this.picbRemove_MouseLeave);
            this.c6b483dbccd419e754c175ebe8deb00ac.MouseHover += new System.EventHandler(this.txtFromPlace_MouseHover);
            this.lnkCargoLogin.Click += new System.EventHandler(this.CargoLogin_Click);
            this.lnkCargoLogin.MouseEnter += new System.EventHandler(this.CargoLogin_MouseEnter);
            this.lnkCargoLogin.MouseLeave += new System.EventHandler(this.CargoLogin_MouseLeave);
            this.BusScheduleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BusScheduleLink_LinkClicked);
            this.BusScheduleLink.MouseEnter += new System.EventHandler(this.BusScheduleLink_MouseEnter);
            this.BusScheduleLink.MouseHover += new System.EventHandler(this.BusScheduleLink_MouseHover);
            this.BusScheduleLink.MouseLeave += new System.EventHandler(this.BusScheduleLink_MouseLeave);
            // 
            // txtCity
            // 
            this.txtCity.Name = "txtCity";
            this.Controls.Add(this.txtCity);
            // 
            // txtPhone
            // 
            this.txtPhone.Name = "txtPhone";
            this.Controls.Add(this.txtPhone);
            // 
            // txtNotes
            // 
            this.txtNotes.Name = "txtNotes";
            this.Controls.Add(this.txtNotes);
            // 
            // txt_SeatNo
            // 
            this.txt_SeatNo.Name = "txt_SeatNo";
            this.Controls.Add(this.txt_SeatNo);
            // 
            // picBoxRouteTime
            // 
            this.picBoxRouteTime.Name = "picBoxRouteTime";
            this.Controls.Add(this.picBoxRouteTime);
            // 
            // picBoxExit
            // 
            this.picBoxExit.Name = "picBoxExit";
            this.Controls.Add(this.picBoxExit);
            // 
            // roundLbl
            // 
            this.roundLbl.Name = "roundLbl";
            this.Controls.Add(this.roundLbl);
            this.cmb_fcity.DropDown += new System.EventHandler(this.cmb_fcity_DropDown);
            this.cmb_tocity.DropDown += new System.EventHandler(this.cmb_tocity_DropDown);
            this.cmbJourneyDate.DropDown += new System.EventHandler(this.cmbJourneyDate_DropDown);
            this.cmb_tocity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmb_tocity_KeyUp);
            this.cmb_RouteTimeCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RouteTimeCount_KeyDown);
            this.cmbJourneyDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbJourneyDate_KeyDown);
            this.cmb_btype.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_btype_KeyDown);
            this.cmbAgent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAgent_KeyDown);
            this.txtNoOfSeats.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfSeats_KeyDown);
            this.chkFetchAllPaxDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkFetchPaxDetail_KeyDown);
            this.txtMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMobileNo_KeyDown);
            this.txtAltMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAltMobileNo_KeyDown);
            this.txtPassengerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassengerName_KeyDown);
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            this.txtCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCity_KeyDown);
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhone_KeyDown);
            this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotes_KeyDown);
            this.picBoxRouteTime.Click += new System.EventHandler(this.picBoxRouteTime_Click);
            this.picBoxExit.Click += new System.EventHandler(this.picBoxExit_Click);
            this.ResizeEnd += new System.EventHandler(this.ITSFarmPlan_ResizeEnd);
            this.picBoxMinimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxMinimize_MouseDown);
            this.picBoxMinimize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxMinimize_MouseUp);
            this.picBoxMinimize.MouseEnter += new System.EventHandler(this.picBoxMinimize_MouseEnter);
            this.picBoxMinimize.MouseLeave += new System.EventHandler(this.picBoxMinimize_MouseLeave);
            this.picBoxClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxClose_MouseDown);
            this.picBoxClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxClose_MouseUp);
            this.picBoxClose.MouseEnter += new System.EventHandler(this.picBoxClose_MouseEnter);
            this.picBoxClose.MouseLeave += new System.EventHandler(this.picBoxClose_MouseLeave);
            this.picBoxTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxTop_MouseDown);
            this.picBoxTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxTop_MouseUp);
            this.picBoxTop.MouseEnter += new System.EventHandler(this.picBoxTop_MouseEnter);
            this.picBoxTop.MouseLeave += new System.EventHandler(this.picBoxTop_MouseLeave);
            this.picBoxNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxNext_MouseDown);
            this.picBoxNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxNext_MouseUp);
            this.picBoxNext.MouseEnter += new System.EventHandler(this.picBoxNext_MouseEnter);
            this.picBoxNext.MouseLeave += new System.EventHandler(this.picBoxNext_MouseLeave);
            this.picBoxPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxPrevious_MouseDown);
            this.picBoxPrevious.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxPrevious_MouseUp);
            this.picBoxPrevious.MouseEnter += new System.EventHandler(this.picBoxPrevious_MouseEnter);
            this.picBoxPrevious.MouseLeave += new System.EventHandler(this.picBoxPrevious_MouseLeave);
            this.picBoxPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxPlay_MouseDown);
            this.picBoxPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxPlay_MouseUp);
            this.picBoxPlay.MouseEnter += new System.EventHandler(this.picBoxPlay_MouseEnter);
            this.picBoxPlay.MouseLeave += new System.EventHandler(this.picBoxPlay_MouseLeave);
            this.picBoxStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxStop_MouseDown);
            this.picBoxStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxStop_MouseUp);
            this.picBoxStop.MouseEnter += new System.EventHandler(this.picBoxStop_MouseEnter);
            this.picBoxStop.MouseLeave += new System.EventHandler(this.picBoxStop_MouseLeave);
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.roundLbl.Click += new System.EventHandler(this.roundLbl_Click);
            this.roundLbl.MouseEnter += new System.EventHandler(this.roundLbl_MouseEnter);
            this.txt_SeatNo.Enter += new System.EventHandler(this.txt_SeatNo_Enter);
            this.bgwLoadRouteTimes.WorkerSupportsCancellation = true;
            this.bgwLoadRouteTimes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadRouteTimes_DoWork);
            this.bgwLoadRouteTimes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadRouteTimes_RunWorkerCompleted);
            // 
            // toolStripLogout
            // 
            this.toolStripLogout.Name = "toolStripLogout";
            this.Controls.Add(this.toolStripLogout);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.Controls.Add(this.toolStripLabel2);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.toolStripLogout.Click += new System.EventHandler(this.toolStripLogout_Click);
            this.toolStripLabel2.Click += new System.EventHandler(this.toolStripLabel2_Click);
            this.Disposed += new System.EventHandler(this.DispostFormData);
            // 
            // cbx_SearchByType
            // 
            this.cbx_SearchByType.Name = "cbx_SearchByType";
            this.Controls.Add(this.cbx_SearchByType);
            // 
            // BtnViewPanel
            // 
            this.BtnViewPanel.Name = "BtnViewPanel";
            this.Controls.Add(this.BtnViewPanel);
            // 
            // btnRefreshGSTList
            // 
            this.btnRefreshGSTList.Name = "btnRefreshGSTList";
            this.Controls.Add(this.btnRefreshGSTList);
            // 
            // queryTool
            // 
            this.queryTool.Name = "queryTool";
            this.Controls.Add(this.queryTool);
            // 
            // btn_BookingType
            // 
            this.btn_BookingType.Name = "btn_BookingType";
            this.Controls.Add(this.btn_BookingType);
            // 
            // btn_RouteFilter
            // 
            this.btn_RouteFilter.Name = "btn_RouteFilter";
            this.Controls.Add(this.btn_RouteFilter);
            // 
            // btn_CheckBalance
            // 
            this.btn_CheckBalance.Name = "btn_CheckBalance";
            this.Controls.Add(this.btn_CheckBalance);
            // 
            // btn_NewBook
            // 
            this.btn_NewBook.Name = "btn_NewBook";
            this.Controls.Add(this.btn_NewBook);
            // 
            // btn_Search
            // 
            this.btn_Search.Name = "btn_Search";
            this.Controls.Add(this.btn_Search);
            // 
            // btn_DeleteSlip
            // 
            this.btn_DeleteSlip.Name = "btn_DeleteSlip";
            this.Controls.Add(this.btn_DeleteSlip);
            // 
            // btn_goToFindAvailablities
            // 
            this.btn_goToFindAvailablities.Name = "btn_goToFindAvailablities";
            this.Controls.Add(this.btn_goToFindAvailablities);
            // 
            // btn_SearchInPanel
            // 
            this.btn_SearchInPanel.Name = "btn_SearchInPanel";
            this.Controls.Add(this.btn_SearchInPanel);
            // 
            // btn_Acrobat
            // 
            this.btn_Acrobat.Name = "btn_Acrobat";
            this.Controls.Add(this.btn_Acrobat);
            // 
            // txt_gstsearch
            // 
            this.txt_gstsearch.Name = "txt_gstsearch";
            this.Controls.Add(this.txt_gstsearch);
            // 
            // txbox_EnterCode
            // 
            this.txbox_EnterCode.Name = "txbox_EnterCode";
            this.Controls.Add(this.txbox_EnterCode);
            // 
            // lbl_CncelBkng
            // 
            this.lbl_CncelBkng.Name = "lbl_CncelBkng";
            this.Controls.Add(this.lbl_CncelBkng);
            // 
            // cmbBusNOLink
            // 
            this.cmbBusNOLink.Name = "cmbBusNOLink";
            this.Controls.Add(this.cmbBusNOLink);
            // 
            // cmbBusNOLink2
            // 
            this.cmbBusNOLink2.Name = "cmbBusNOLink2";
            this.Controls.Add(this.cmbBusNOLink2);
            this.bgw_FetchSeats.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_FetchSeats_DoWork);
            this.bgw_FetchSeats.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_FetchSeats_RunWorkerCompleted);
            this.bgw_GetRoutes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_GetRoutes_DoWork);
            this.bgw_GetRoutes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_GetRoutes_RunWorkerCompleted);
            this.bgw_GetAllToolTip.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_GetAllToolTip_DoWork);
            this.bgw_GetAllToolTip.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_GetAllToolTip_RunWorkerCompleted);
            this.GetSync_APITokenInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.GetSync_APITokenInfo_DoWork);
            this.GetSync_APITokenInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.GetSync_APITokenInfo_RunWorkerCompleted);
            this.FromCitySyncAPI_BGW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FromCitySyncAPI_BGW_DoWork);
            this.FromCitySyncAPI_BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FromCitySyncAPI_BGW_RunWorkerCompleted);
            this.ToCitySyncAPI_BGW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ToCitySyncAPI_BGW_DoWork);
            this.ToCitySyncAPI_BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ToCitySyncAPI_BGW_RunWorkerCompleted);
            this.bgw_GetAllToolTip.WorkerSupportsCancellation = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_GetAllToolTip_DoWork);
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_GetAllToolTip_DoWork);
            this.sharedToolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.sharedToolTip_Draw);
            this.sharedToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.sharedToolTip_Popup);
            this.cbx_SearchByType.TextChanged += new System.EventHandler(this.cbx_SearchByType_TextChanged);
            this.BtnViewPanel.Click += new System.EventHandler(this.BtnViewPanel_Click);
            this.btnRefreshGSTList.Click += new System.EventHandler(this.btnRefreshGSTList_Click);
            this.txt_gstsearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_gstsearch_KeyDown);
            this.txbox_EnterCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.txbox_EnterCode_LinkClicked);
            this.lbl_CncelBkng.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_CncelBkng_LinkClicked);
            this.cmbBusNOLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmbBusNOLink_LinkClicked);
            this.cmbBusNOLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmbBusNOLink_LinkClicked2);
            this.queryTool.MouseMove += new System.Windows.Forms.MouseEventHandler(this.queryTool_MouseMove);
            this.cmb_fcity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_FromCity_KeyDown);
            this.btn_BookingType.Click += new System.EventHandler(this.btn_BookingType_Click);
            this.btn_RouteFilter.Click += new System.EventHandler(this.btn_RouteFilter_Click);
            this.btn_CheckBalance.Click += new System.EventHandler(this.btn_CheckBalance_Click);
            this.bookingGrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RowDataCur_CellMouseMove);
            this.bookingGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.RowDataCur_CellMouseLeave);
            this.bookingGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.BookingGrid_CellHighlight);
            this.bookingGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BookingGrid_CellAction);
            this.cmb_fcity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.cmb_tocity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.cmb_fcity.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.cmb_tocity.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.cmb_RouteTimeCount.DropDown += new System.EventHandler(this.combo_DropDown1);
            this.cmb_RouteTimeCount.LostFocus += new System.EventHandler(this.combo_LostFoucs1);
            this.btn_NewBook.Click += new System.EventHandler(this.btn_NewBook_Click);
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            this.btn_DeleteSlip.Click += new System.EventHandler(this.btn_DeleteSlip_Click);
            this.btn_goToFindAvailablities.Click += new System.EventHandler(this.btn_goToFindAvailablities_Click);
            this.btn_SearchInPanel.Click += new System.EventHandler(this.btn_SearchInPanel_Click);
            this.btn_Acrobat.Click += new System.EventHandler(this.btn_Acrobat_Click);
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.seatHolderPanel = new System.Windows.Forms.Panel();
            this.seatHolderPanel.Name = "seatHolderPanel";
            this.Controls.Add(this.seatHolderPanel);
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.bodyPanel.Name = "bodyPanel";
            this.Controls.Add(this.bodyPanel);
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerPanel.Name = "headerPanel";
            this.Controls.Add(this.headerPanel);
            this.seatPanel = new System.Windows.Forms.Panel();
            this.seatPanel.Name = "seatPanel";
            this.Controls.Add(this.seatPanel);
            this.seatInfoPanel = new System.Windows.Forms.Panel();
            this.seatInfoPanel.Name = "seatInfoPanel";
            this.Controls.Add(this.seatInfoPanel);
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageLabel.Name = "messageLabel";
            this.Controls.Add(this.messageLabel);
            this.moreLinkLabel = new System.Windows.Forms.LinkLabel();
            this.moreLinkLabel.Name = "moreLinkLabel";
            this.Controls.Add(this.moreLinkLabel);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar1.Name = "progressBar1";
            this.Controls.Add(this.progressBar1);
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox8.Name = "textBox8";
            this.Controls.Add(this.textBox8);
            this.cmb_fcity.Tag = "FROMCITYNAMES";
            this.cmb_tocity.Tag = "TOCITYNAMES";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker BW_CmpMarquee;
        private System.ComponentModel.BackgroundWorker BW_HelpLine;
        private System.ComponentModel.BackgroundWorker BW_LtdBus;
        private System.ComponentModel.BackgroundWorker BW_LtdRoute;
        private System.ComponentModel.BackgroundWorker BW_NewCompany;
        private System.ComponentModel.BackgroundWorker BW_NoBusList;
        private System.ComponentModel.BackgroundWorker BW_OffLocRemarks;
        private System.ComponentModel.BackgroundWorker BW_SMSETicket;
        private System.ComponentModel.BackgroundWorker BW_TerminalMsg;
        private System.Windows.Forms.Panel Blocks;
        private System.Windows.Forms.Panel Blocks_MOB;
        private System.Windows.Forms.Label ItsMarquee;
        private System.Windows.Forms.PictureBox LogoBW;
        private GarlaNex.MarqueeLabel MarqueeControl;
        private System.Windows.Forms.PictureBox PB_HideShowRightPane;
        private System.Windows.Forms.PictureBox PB_Logo;
        private System.Windows.Forms.Panel ScheduleRunTimer;
        private System.Windows.Forms.Timer Timer_DITracker;
        private System.Windows.Forms.Timer Timer_InfoSMS;
        private System.Windows.Forms.ToolTip ToolTipMouseHover;
        private System.Windows.Forms.TextBox TxtBkDt;
        private System.Windows.Forms.TextBox TxtBkDt_To;
        private System.Windows.Forms.Panel pnlGST;
        private System.Windows.Forms.TextBox txtGSTSearchNo;
        private System.Windows.Forms.LinkLabel BusScheduleLink;
        private System.Windows.Forms.Label lblRouteTimeCount;
        private System.Windows.Forms.CheckBox chkFetchAllPaxDetail;
        private System.Windows.Forms.Label lblJourneyDateText;
        private System.Windows.Forms.ComboBox cmbBookType;
        private System.Windows.Forms.Label lblAvailableService;
        private System.Windows.Forms.Panel c5158c70b6312a47e2f45ff0ed2bef6c9;
        private System.Windows.Forms.Panel c556e09a96607549be3b75c3d0fb6b39f;
        private System.Windows.Forms.TextBox txtTCAmount;
        private System.Windows.Forms.Button btnDragSeat;
        private System.Windows.Forms.TextBox txtTempleTax;
        private System.Windows.Forms.TextBox c6b483dbccd419e754c175ebe8deb00ac;
        private System.Windows.Forms.Panel pnlBusNoSuggestions;
        private System.Windows.Forms.Panel pnlGSTList;
        private System.Windows.Forms.Panel c801eafa3c61961d37d2baa199745ff51;
        private System.Windows.Forms.TextBox txtSTax;
        private System.Windows.Forms.TextBox txtGBSTax;
        private System.Windows.Forms.Label lblServiceDetails;
        private System.Windows.Forms.Panel ca1681d126be6c5b184fc6b9ce01f07f1;
        private System.Windows.Forms.Label lblSelectedDate;
        private System.Windows.Forms.ComboBox cc8323e3807397e82a864ff83da945dc5;
        private System.Windows.Forms.ToolTip sharedToolTip;
        private System.Windows.Forms.ComboBox cd4668989b35360c5f461236dbe0842ed;
        private System.Windows.Forms.LinkLabel lnkCompanyFilter;
        private System.Windows.Forms.TextBox txtServiceCharges;
        private System.Windows.Forms.TextBox t_NoOfSeats;
        private System.Windows.Forms.PictureBox picAgentCommission;
        private System.Windows.Forms.Panel cfa4a7b17f76c0162776bf99715623502;
        private System.Windows.Forms.TextBox txtFareAmount;
        private System.Windows.Forms.TextBox t_PhoneNumber;
        private System.Windows.Forms.CheckBox chkAllPax;
        private System.Windows.Forms.CheckBox chk_FemalePax;
        private System.Windows.Forms.DateTimePicker dat_chkDt;
        private System.Windows.Forms.DataGridView dgvBookings;
        private System.Windows.Forms.GroupBox grpPassenger;
        private System.Windows.Forms.Label lbCargoBooking;
        private System.Windows.Forms.Label lbSoftwareVersions;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblCompCity;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblJourneyDate;
        private System.Windows.Forms.Label lblJourneyFrom;
        private System.Windows.Forms.Label lblJourneyTo;
        private System.Windows.Forms.Label lblRouteTitle;
        private System.Windows.Forms.TextBox lblSetHelpLineNo;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblTerminalMsg;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_NoSeat_disp;
        private System.Windows.Forms.Label lbl_SeatCount_0_0;
        private System.Windows.Forms.Label lbl_SeatCount_0_1;
        private System.Windows.Forms.Label lbl_SeatCount_0_2;
        private System.Windows.Forms.Label lbl_SeatCount_1_0;
        private System.Windows.Forms.Label lbl_SeatCount_1_1;
        private System.Windows.Forms.Label lbl_SeatCount_1_2;
        private System.Windows.Forms.Label lbl_SeatCount_Total;
        private System.Windows.Forms.Label lbl_bottom_up;
        private System.Windows.Forms.LinkLabel linkBookingReports;
        private System.Windows.Forms.LinkLabel linkCollectionReports;
        private System.Windows.Forms.Panel pnlAllPax;
        private System.Windows.Forms.Panel pnlBagages;
        private System.Windows.Forms.Panel pnlBooking;
        private System.Windows.Forms.Panel pnlContact;
        private System.Windows.Forms.Panel pnlFare;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlJourney;
        private System.Windows.Forms.Panel pnlPax;
        private System.Windows.Forms.Panel pnlPayment;
        private System.Windows.Forms.Panel pnlRoute;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Panel pnlSeatMap;
        private System.Windows.Forms.Panel pnlSeats;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.TextBox txt_SeatCount_0_0;
        private System.Windows.Forms.TextBox txt_SeatCount_0_1;
        private System.Windows.Forms.TextBox txt_SeatCount_0_2;
        private System.Windows.Forms.TextBox txt_SeatCount_1_0;
        private System.Windows.Forms.TextBox txt_SeatCount_1_1;
        private System.Windows.Forms.TextBox txt_SeatCount_1_2;
        private System.Windows.Forms.TextBox txt_chkRemk;
        private System.Windows.Forms.TextBox txt_pax_tot;
        private System.Windows.Forms.Panel pnlSeatChart1;
        private System.Windows.Forms.Panel pnlSeatChart2;
        private System.Windows.Forms.CheckBox chkReturn;
        private System.Windows.Forms.CheckBox chkTransit;
        private System.Windows.Forms.CheckBox chkMultiStage;
        private System.Windows.Forms.CheckBox chkMultiAxle;
        private System.Windows.Forms.CheckBox chkAC;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.CheckBox chkToTime;
        private System.Windows.Forms.Panel ACCESSCARDPNl;
        private System.Windows.Forms.Panel AOTPUPHISTORYPNL;
        private System.Windows.Forms.Panel BANKDETAILSPNL;
        private System.Windows.Forms.Panel CardsPNL;
        private System.Windows.Forms.Panel PNLCANCELLATION;
        private System.Windows.Forms.Panel PnlSessionInfo;
        private System.Windows.Forms.Panel RELAXREQUSETPNL;
        private System.Windows.Forms.Panel TOPUPPOPUP;
        private System.Windows.Forms.Button btnAgentRights;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btn_PrintMulti;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Button btn_cancelticket;
        private System.Windows.Forms.Button btn_cartordr;
        private System.Windows.Forms.Button btn_collect;
        private System.Windows.Forms.Button btn_idproof;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.CheckBox btn_printall;
        private System.Windows.Forms.Button btn_printtime;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_srvtax;
        private System.Windows.Forms.Button btn_updateticket;
        private System.Windows.Forms.TextBox txtOpenTicketPnr;
        private System.ComponentModel.BackgroundWorker bgwSendSms;
        private System.Windows.Forms.Panel pnlLedBanner1;
        private System.ComponentModel.BackgroundWorker bgwLoadRouteTimes;
        private System.Windows.Forms.Panel pnlColorLegend;
        private System.Windows.Forms.Panel pnlPaxEntry;
        private System.Windows.Forms.Label lblLastBookingType;
        private System.Windows.Forms.Panel c25ffbf01d5b2bfc6aaf78e24ca52289b;
        private System.Windows.Forms.TextBox txtBookedSeats;
        private System.Windows.Forms.TextBox t_Text;
        private System.Windows.Forms.Label lblLastBookingStatus;
        private System.Windows.Forms.Panel pnlMarker;
        private System.Windows.Forms.Panel pnlCompanyCaption;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Panel pnlSlider;
        private System.Windows.Forms.TextBox txtTCAmountSeatCount;
        private System.Windows.Forms.TextBox txtAgentPhoneCount;
        private System.Windows.Forms.Timer TmrMultiColorCaption;
        private System.Windows.Forms.TextBox txtAgentCaption;
        private System.Windows.Forms.Panel pnlLedBanner2;
        private System.Windows.Forms.CheckBox c567a9aad4bfe4e6372726f4d96b38fa0;
        private System.Windows.Forms.Panel c58bd08901e23bd5781678e880891bbbf;
        private System.Windows.Forms.Label lblLastBookingDate;
        private System.Windows.Forms.Panel c67d6dd90ccfa0710d1daaec3a4991fd3;
        private System.Windows.Forms.TextBox txtServiceChargesSeatCount;
        private System.Windows.Forms.TextBox txtFareSeatCount;
        private System.Windows.Forms.Panel pnlAgentCaption;
        private System.Windows.Forms.TextBox t_PassengerName;
        private System.Windows.Forms.Timer TmrPnlLShow;
        private System.Windows.Forms.TextBox txtTextLength;
        private System.ComponentModel.BackgroundWorker bgwRefreshRouteData;
        private System.Windows.Forms.TextBox txtAvailableSeats;
        private System.Windows.Forms.TextBox txtBalanceCaption;
        private System.Windows.Forms.TextBox txtTempleTaxSeatCount;
        private System.Windows.Forms.TextBox txtPhoneNumberLength;
        private System.Windows.Forms.TextBox txtConfirmCount;
        private System.Windows.Forms.Label lblLastBookingHeader;
        private System.Windows.Forms.TextBox txtAgentConfirmCount;
        private System.Windows.Forms.CheckBox chkSTaxSeatCount;
        private System.Windows.Forms.Label lblLastBookingAmount;
        private System.Windows.Forms.CheckBox cb_samepax;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.Panel pnlStopBooking;
        private System.Windows.Forms.Label lblLastBookingTime;
        private System.Windows.Forms.TextBox txtFareTotal;
        private System.Windows.Forms.TextBox txtCommissionTotal;
        private System.Windows.Forms.TextBox txtGBSTaxSeatCount;
        private System.Windows.Forms.TextBox txtSubTotal;
        private System.Windows.Forms.TextBox txtTotalSeats;
        private System.Windows.Forms.ProgressBar progressBarChartLoad;
        private System.Windows.Forms.Label lblLastBookingPNR;
        private System.Windows.Forms.Panel cecb11e16585d6f60f6b49d30766db4be;
        private System.Windows.Forms.Label lblLastBookingRoute;
        private System.Windows.Forms.Timer DispLblSlideLeft;
        private System.Windows.Forms.Panel pnlCurrentSeatChart;
        private System.Windows.Forms.TextBox txtCompanyCardCount;
        private System.Windows.Forms.CheckBox chkBoxAll;
        private System.Windows.Forms.CheckBox chkGST;
        private System.Windows.Forms.CheckBox chkNotAllowToPrint;
        private System.Windows.Forms.CheckBox chk_gst;
        private System.Windows.Forms.CheckBox chk_officialtrip;
        private System.Windows.Forms.CheckBox chk_otIService;
        private System.Windows.Forms.CheckBox chk_srvtax;
        private System.Windows.Forms.CheckBox chk_turntime;
        private System.Windows.Forms.CheckBox chkbx_ticketallown;
        private System.Windows.Forms.ComboBox cmbAgent;
        private System.Windows.Forms.ComboBox cmb_Bused;
        private System.Windows.Forms.ComboBox cmb_Drop;
        private System.Windows.Forms.ComboBox cmb_Route;
        private System.Windows.Forms.ComboBox cmb_cat;
        private System.Windows.Forms.ComboBox cmb_cnty;
        private System.Windows.Forms.ComboBox cmb_dropoffpoint;
        private System.Windows.Forms.ComboBox cmb_japprox;
        private System.Windows.Forms.ComboBox cmb_jtime;
        private System.Windows.Forms.ComboBox cmb_pickuppoint;
        private System.Windows.Forms.ComboBox cmb_pointname;
        private System.Windows.Forms.ComboBox cmb_returnbookingtype;
        private System.Windows.Forms.ComboBox cmb_table;
        private System.Windows.Forms.ComboBox cmb_tname;
        private System.Windows.Forms.ComboBox cmb_to;
        private System.Windows.Forms.Panel ctlHeaderBar;
        private System.Windows.Forms.Panel ctlPNLTickets;
        private System.Windows.Forms.Panel ctlPnlSMS;
        private System.Windows.Forms.TextBox drp_jdate;
        private System.Windows.Forms.Panel dynamicpanel;
        private System.Windows.Forms.TextBox edt_bkset;
        private System.Windows.Forms.TextBox edt_booktime;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridView grd_QuickBooking;
        private System.Windows.Forms.Panel grddettimes;
        private System.Windows.Forms.TextBox labRoute;
        private System.Windows.Forms.Label lblBusNo;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblNetAmount;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblPNRNo;
        private System.Windows.Forms.Label lblRoundUp;
        private System.Windows.Forms.Label lblSelectedRoute;
        private System.Windows.Forms.Label lblSelectedSeats;
        private System.Windows.Forms.Label lblTotalFare;
        private System.Windows.Forms.Label lbl_CardRemarks;
        private System.Windows.Forms.Label lbl_RouteCount;
        private System.Windows.Forms.Label lbl_RoutePickUpAddress;
        private System.Windows.Forms.Label lbl_currfair;
        private System.Windows.Forms.Label lbl_fare;
        private System.Windows.Forms.Label lbl_fareData;
        private System.Windows.Forms.Label lbl_lazchecker;
        private System.Windows.Forms.Label lbl_loading;
        private System.Windows.Forms.Label lbl_loadingmsg;
        private System.Windows.Forms.Label lbl_mainfair;
        private System.Windows.Forms.Label lbl_needname;
        private System.Windows.Forms.Label lbl_noseat;
        private System.Windows.Forms.Label lbl_pnr;
        private System.Windows.Forms.Label lbl_pnrno;
        private System.Windows.Forms.Label lbl_save;
        private System.Windows.Forms.Label lbl_seatcount;
        private System.Windows.Forms.Label lbl_srvtax;
        private System.Windows.Forms.Label lbl_tax;
        private System.Windows.Forms.Label lbl_tiket;
        private System.Windows.Forms.Label lbl_total;
        private System.Windows.Forms.Label lbl_view;
        private System.Windows.Forms.Panel magicbox;
        private System.Windows.Forms.PictureBox p_view;
        private System.Windows.Forms.PictureBox pb_save;
        private System.Windows.Forms.PictureBox pctMouseCursor;
        private System.Windows.Forms.PictureBox picBoxClose;
        private System.Windows.Forms.PictureBox picBoxMinimize;
        private System.Windows.Forms.PictureBox picBoxNext;
        private System.Windows.Forms.PictureBox picBoxPlay;
        private System.Windows.Forms.PictureBox picBoxPrevious;
        private System.Windows.Forms.PictureBox picBoxStop;
        private System.Windows.Forms.PictureBox picBoxTop;
        private System.Windows.Forms.PictureBox picBx_bookingmode;
        private System.Windows.Forms.PictureBox picSave;
        private System.Windows.Forms.Panel pnlActiveChart;
        private System.Windows.Forms.Panel pnlActivePanel;
        private System.Windows.Forms.Panel pnlAgent;
        private System.Windows.Forms.Panel pnlBookingActions;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlCashCollected;
        private System.Windows.Forms.Panel pnlCheaps;
        private System.Windows.Forms.Panel pnlDn;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlPassengerDetail;
        private System.Windows.Forms.Panel pnlPassengerGrid;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Panel pnlUp;
        private System.Windows.Forms.Panel pnl_BookingForGroup;
        private System.Windows.Forms.Panel pnl_BookingForIndividual;
        private System.Windows.Forms.Panel pnl_Card;
        private System.Windows.Forms.Panel pnl_Customer;
        private System.Windows.Forms.Panel pnl_JourneyTime;
        private System.Windows.Forms.Panel pnl_LoungeingBookingSlip;
        private System.Windows.Forms.Panel pnl_RightBusLayout;
        private System.Windows.Forms.Panel pnl_booking;
        private System.Windows.Forms.Panel pnl_controls;
        private System.Windows.Forms.Panel pnl_currentBookingSeats;
        private System.Windows.Forms.Panel pnl_goToFindAvailablities;
        private System.Windows.Forms.Panel pnl_main;
        private System.Windows.Forms.Panel pnl_multiSeat;
        private System.Windows.Forms.Panel pnl_quick_booking;
        private System.Windows.Forms.Panel pnl_rdate;
        private System.Windows.Forms.Panel pnl_scan;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel rdgarea;
        private System.Windows.Forms.Panel rdgdaterange;
        private System.Windows.Forms.Panel rdgseat;
        private System.Windows.Forms.Timer tmrLeft;
        private System.Windows.Forms.Timer tmr_bloading;
        private System.Windows.Forms.Timer tmr_refresh;
        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtAltMobileNo;
        private System.Windows.Forms.TextBox txtBusStop;
        private System.Windows.Forms.TextBox txtCAgentCommPer;
        private System.Windows.Forms.TextBox txtCInternetCommPer;
        private System.Windows.Forms.TextBox txtCName;
        private System.Windows.Forms.TextBox txtFocus;
        private System.Windows.Forms.TextBox txtIdNumber;
        private System.Windows.Forms.TextBox txtLocalCommPer;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.TextBox txtNoOfSeats;
        private System.Windows.Forms.TextBox txtPNRAmount;
        private System.Windows.Forms.TextBox txtPNRNo;
        private System.Windows.Forms.TextBox txtPassengerName;
        private System.Windows.Forms.TextBox txtRAgentCommPer;
        private System.Windows.Forms.TextBox txtRInternetCommPer;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtSCommPer;
        private System.Windows.Forms.TextBox txtSeachBookingID;
        private System.Windows.Forms.TextBox txtSessionTextField;
        private System.Windows.Forms.TextBox txt_ACSeatQty;
        private System.Windows.Forms.TextBox txt_ACSeatRate;
        private System.Windows.Forms.TextBox txt_ACSleeperQty;
        private System.Windows.Forms.TextBox txt_ACSleeperRate;
        private System.Windows.Forms.TextBox txt_ACSlumberQty;
        private System.Windows.Forms.TextBox txt_ACSlumberRate;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.TextBox txt_NoOfSeat;
        private System.Windows.Forms.TextBox txt_NonACSeatQty;
        private System.Windows.Forms.TextBox txt_NonACSeatRate;
        private System.Windows.Forms.TextBox txt_NonACSleeperQty;
        private System.Windows.Forms.TextBox txt_NonACSleeperRate;
        private System.Windows.Forms.TextBox txt_NonACSlumberQty;
        private System.Windows.Forms.TextBox txt_NonACSlumberRate;
        private System.Windows.Forms.TextBox txt_Phone1;
        private System.Windows.Forms.TextBox txt_Phone2;
        private System.Windows.Forms.TextBox txt_Pname;
        private System.Windows.Forms.TextBox txt_Remarks;
        private System.Windows.Forms.TextBox txt_SearchInPanel;
        private System.Windows.Forms.TextBox txt_altrntn;
        private System.Windows.Forms.TextBox txt_aslumqty;
        private System.Windows.Forms.TextBox txt_aslumrate;
        private System.Windows.Forms.TextBox txt_asqty;
        private System.Windows.Forms.TextBox txt_assqty;
        private System.Windows.Forms.TextBox txt_atoken;
        private System.Windows.Forms.TextBox txt_balance;
        private System.Windows.Forms.TextBox txt_bookingno;
        private System.Windows.Forms.TextBox txt_bpass;
        private System.Windows.Forms.TextBox txt_btoken;
        private System.Windows.Forms.TextBox txt_cardNo;
        private System.Windows.Forms.TextBox txt_cell;
        private System.Windows.Forms.TextBox txt_cellre;
        private System.Windows.Forms.TextBox txt_compny;
        private System.Windows.Forms.TextBox txt_from;
        private System.Windows.Forms.TextBox txt_lmobile;
        private System.Windows.Forms.TextBox txt_membershipID;
        private System.Windows.Forms.TextBox txt_mobile;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.TextBox txt_nic;
        private System.Windows.Forms.TextBox txt_nslumqty;
        private System.Windows.Forms.TextBox txt_nslumrate;
        private System.Windows.Forms.TextBox txt_nsqty;
        private System.Windows.Forms.TextBox txt_nsrate;
        private System.Windows.Forms.TextBox txt_nssqty;
        private System.Windows.Forms.TextBox txt_nssrate;
        private System.Windows.Forms.TextBox txt_onlyPNR;
        private System.Windows.Forms.TextBox txt_originalTotal;
        private System.Windows.Forms.TextBox txt_paid;
        private System.Windows.Forms.TextBox txt_payNow;
        private System.Windows.Forms.TextBox txt_pno;
        private System.Windows.Forms.TextBox txt_ptn;
        private System.Windows.Forms.TextBox txt_ptnr;
        private System.Windows.Forms.TextBox txt_queue;
        private System.Windows.Forms.TextBox txt_reasion;
        private System.Windows.Forms.TextBox txt_reference;
        private System.Windows.Forms.TextBox txt_remarks;
        private System.Windows.Forms.TextBox txt_srate;
        private System.Windows.Forms.TextBox txt_ssrate;
        private System.Windows.Forms.TextBox txt_tele;
        private System.Windows.Forms.TextBox txt_to;
        private System.Windows.Forms.TextBox txt_total_pax;
        private System.Windows.Forms.TextBox txt_totalpax;
        private System.Windows.Forms.TextBox txt_totaltab;
        private System.Windows.Forms.TextBox txtccontact;
        private System.Windows.Forms.TextBox txtcustid;
        private System.Windows.Forms.TextBox txtfare;
        private System.Windows.Forms.Panel xbtn_Cancel;
        private System.Windows.Forms.RadioButton Rb_all;
        private System.Windows.Forms.TextBox txt_counter;
        private System.Windows.Forms.TextBox txt_session;
        private System.Windows.Forms.TextBox txt_bus;
        private System.Windows.Forms.TextBox tbl_mobno;
        private System.Windows.Forms.TextBox txtbus;
        private System.Windows.Forms.LinkLabel linkLabelUnlockForbidden;
        private System.Windows.Forms.LinkLabel linkLabelWebStatistics;
        private System.Windows.Forms.LinkLabel linkLabelWebStatisticsForbidden;
        private System.Windows.Forms.LinkLabel btnShowSearch;
        private System.Windows.Forms.LinkLabel linkLabelHideResult;
        private System.Windows.Forms.LinkLabel linkToChangeCompany;
        private System.Windows.Forms.GroupBox groupBoxControlInOutPerson;
        private System.Windows.Forms.TextBox PassengerBox1;
        private System.Windows.Forms.TextBox PassengerBox2;
        private System.Windows.Forms.TextBox PassengerBox3;
        private System.Windows.Forms.TextBox PassengerBox4;
        private System.Windows.Forms.TextBox PassengerBox5;
        private System.Windows.Forms.Label c03b1993c07967b56416add1ed3446b12;
        private System.Windows.Forms.TextBox PassengerBox6;
        private System.Windows.Forms.Panel PnlTransit;
        private System.Windows.Forms.LinkLabel lnk_ADLABS;
        private System.Windows.Forms.LinkLabel lblEmailSMS;
        private System.Windows.Forms.LinkLabel lblEmail;
        private System.Windows.Forms.Button buttonFeedBack;
        private System.ComponentModel.BackgroundWorker backgroundWorkerEmailSms;
        private System.Windows.Forms.Panel pnlmain2;
        private System.Windows.Forms.Panel pnlmain3;
        private System.Windows.Forms.Panel c308c9179022b7f4f87f77b8aa60a7077;
        private System.Windows.Forms.TextBox t_Age;
        private System.Windows.Forms.TextBox t_Name;
        private System.Windows.Forms.TextBox cb_city;
        private System.Windows.Forms.TextBox cb_icard;
        private System.Windows.Forms.TextBox txtIDNumber;
        private System.Windows.Forms.TextBox cb_discount;
        private System.Windows.Forms.TextBox cb_freshh;
        private System.Windows.Forms.Label lblage;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblIDetails;
        private System.Windows.Forms.Label lblIDNumber;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblDisco;
        private System.Windows.Forms.Label lblfresh;
        private System.Windows.Forms.TextBox TextBox3;
        private System.Windows.Forms.PictureBox picbAdd;
        private System.Windows.Forms.PictureBox picbRemove;
        private System.Windows.Forms.LinkLabel lnkCargoLogin;
        private System.Windows.Forms.PictureBox linkPayment;
        private System.Windows.Forms.LinkLabel linkSales;
        private System.Windows.Forms.Label LblDateTime;
        private System.Windows.Forms.Timer LEDDetailsViewSlideLeft;
        private System.Windows.Forms.ComboBox cmb_from;
        private System.Windows.Forms.PictureBox AccountStatement;
        private System.Windows.Forms.PictureBox AccountHandling;
        private System.Windows.Forms.ProgressBar progressBarCache;
        private System.Windows.Forms.Label lblCacheFile;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txt_SeatNo;
        private System.Windows.Forms.PictureBox picBoxRouteTime;
        private System.Windows.Forms.PictureBox picBoxExit;
        private System.Windows.Forms.PictureBox roundLbl;
        private System.Windows.Forms.Button toolStripLogout;
        private System.Windows.Forms.Label toolStripLabel2;
        private System.ComponentModel.BackgroundWorker bgw_FetchSeats;
        private System.ComponentModel.BackgroundWorker bgw_GetRoutes;
        private System.ComponentModel.BackgroundWorker bgw_GetAllToolTip;
        private System.ComponentModel.BackgroundWorker GetSync_APITokenInfo;
        private System.ComponentModel.BackgroundWorker FromCitySyncAPI_BGW;
        private System.ComponentModel.BackgroundWorker ToCitySyncAPI_BGW;
        private System.Windows.Forms.ComboBox cbx_SearchByType;
        private System.Windows.Forms.Button BtnViewPanel;
        private System.Windows.Forms.Button btnRefreshGSTList;
        private System.Windows.Forms.Button queryTool;
        private System.Windows.Forms.Button btn_BookingType;
        private System.Windows.Forms.Button btn_RouteFilter;
        private System.Windows.Forms.Button btn_CheckBalance;
        private System.Windows.Forms.Button btn_NewBook;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Button btn_DeleteSlip;
        private System.Windows.Forms.Button btn_goToFindAvailablities;
        private System.Windows.Forms.Button btn_SearchInPanel;
        private System.Windows.Forms.Button btn_Acrobat;
        private System.Windows.Forms.TextBox txt_gstsearch;
        private System.Windows.Forms.LinkLabel txbox_EnterCode;
        private System.Windows.Forms.LinkLabel lbl_CncelBkng;
        private System.Windows.Forms.LinkLabel cmbBusNOLink;
        private System.Windows.Forms.LinkLabel cmbBusNOLink2;
    }
}
