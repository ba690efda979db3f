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
            this.BW_CmpMarquee = new System.ComponentModel.BackgroundWorker();
            this.BW_HelpLine = new System.ComponentModel.BackgroundWorker();
            this.BW_NoBusList = new System.ComponentModel.BackgroundWorker();
            this.BW_TerminalMsg = new System.ComponentModel.BackgroundWorker();
            this.Blocks = new System.Windows.Forms.Panel();
            this.Blocks_MOB = new System.Windows.Forms.Panel();
            this.CB_MOB_ServerOnly = new System.Windows.Forms.CheckBox();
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
            this.c074932f32cfdcf470b6afc143dcc6f2c = new System.Windows.Forms.Panel();
            this.c115dff4f931fb73c53981378294baa89 = new System.Windows.Forms.TextBox();
            this.c13ef6ab7d11926f7adcdcda30d428536 = new System.Windows.Forms.LinkLabel();
            this.c2183e55357704ec809a9952367447805 = new System.Windows.Forms.Label();
            this.c262b6b2258fca277b2bb60a3b0797ae5 = new System.Windows.Forms.CheckBox();
            this.c29813e6aa6dd9505522500c606cb3336 = new System.Windows.Forms.Label();
            this.c31865be07ae9f07de8af5c7a035c07a8 = new System.Windows.Forms.ComboBox();
            this.c3f7f3104ef830626f5b49cdae3347b1a = new System.Windows.Forms.Label();
            this.c5158c70b6312a47e2f45ff0ed2bef6c9 = new System.Windows.Forms.Panel();
            this.c556e09a96607549be3b75c3d0fb6b39f = new System.Windows.Forms.Panel();
            this.c633dc173cfe8716ef6406bb2fb7ed290 = new System.Windows.Forms.TextBox();
            this.c65536811fd73af592bc0216f5c1114c7 = new System.Windows.Forms.Button();
            this.c684c50b5796039b57cda93f9c2dbad77 = new System.Windows.Forms.TextBox();
            this.c6b483dbccd419e754c175ebe8deb00ac = new System.Windows.Forms.TextBox();
            this.c6b90cb8a673995b237930beb98f5f6c2 = new System.Windows.Forms.Panel();
            this.c6ee4bb0eddd06365481a10043952bc27 = new System.Windows.Forms.Panel();
            this.c801eafa3c61961d37d2baa199745ff51 = new System.Windows.Forms.Panel();
            this.c886f00ed8bd72b0044fad0ba8cef849b = new System.Windows.Forms.TextBox();
            this.c97305c24bc034428b12ec2e3ec055fe9 = new System.Windows.Forms.TextBox();
            this.c990a901e7dbf0b7e3334f30f45f8ea5b = new System.Windows.Forms.Label();
            this.ca1681d126be6c5b184fc6b9ce01f07f1 = new System.Windows.Forms.Panel();
            this.cb40f624059c2694ec2a90e195a8ad047 = new System.Windows.Forms.GroupBox();
            this.cb89404c5896e78971c3cb107af706516 = new System.Windows.Forms.Label();
            this.cba82b0b89c5dee4f331ee3684b8598a4 = new System.Windows.Forms.DataGridView();
            this.cc8323e3807397e82a864ff83da945dc5 = new System.Windows.Forms.ComboBox();
            this.ccc6262f1d987cc0630e9ce0d25c20180 = new System.Windows.Forms.ToolTip(this.components);
            this.cd4668989b35360c5f461236dbe0842ed = new System.Windows.Forms.ComboBox();
            this.cd8bc326d8a0ad6a579dbc6d89a7fad33 = new System.Windows.Forms.LinkLabel();
            this.ce87f1e114c80737769d9dc3fd3d219e0 = new System.Windows.Forms.TextBox();
            this.ced0e3fea6ace2167feca21729f26436e = new System.Windows.Forms.TextBox();
            this.cf107639a8926b1eb9466dd0bf46824f5 = new System.Windows.Forms.PictureBox();
            this.cfa4a7b17f76c0162776bf99715623502 = new System.Windows.Forms.Panel();
            this.cfd37a142f914ce5e13e843f9293e6275 = new System.Windows.Forms.TextBox();
            this.cfed84366beb5bff1199fd6a6011298b6 = new System.Windows.Forms.TextBox();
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
            this.c81c4ed73547a08f9719833ebc84d5f47 = new System.Windows.Forms.Panel();
            this.ccb637d27e3704a558a6a01442afab287 = new System.Windows.Forms.Panel();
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
            this.cb40f624059c2694ec2a90e195a8ad047.SuspendLayout();
            this.pnlBooking.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlJourney.SuspendLayout();
            this.pnlPax.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlSeatMap.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cba82b0b89c5dee4f331ee3684b8598a4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_HideShowRightPane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cf107639a8926b1eb9466dd0bf46824f5)).BeginInit();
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
            // CB_MOB_ServerOnly
            // 
            this.CB_MOB_ServerOnly.Location = new System.Drawing.Point(6, 206);
            this.CB_MOB_ServerOnly.Name = "CB_MOB_ServerOnly";
            this.CB_MOB_ServerOnly.Size = new System.Drawing.Size(280, 21);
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
            // c074932f32cfdcf470b6afc143dcc6f2c
            // 
            this.c074932f32cfdcf470b6afc143dcc6f2c.Location = new System.Drawing.Point(198, 440);
            this.c074932f32cfdcf470b6afc143dcc6f2c.Name = "c074932f32cfdcf470b6afc143dcc6f2c";
            this.c074932f32cfdcf470b6afc143dcc6f2c.Size = new System.Drawing.Size(90, 40);
            // 
            // c115dff4f931fb73c53981378294baa89
            // 
            this.c115dff4f931fb73c53981378294baa89.Location = new System.Drawing.Point(1090, 22);
            this.c115dff4f931fb73c53981378294baa89.Name = "c115dff4f931fb73c53981378294baa89";
            this.c115dff4f931fb73c53981378294baa89.Size = new System.Drawing.Size(80, 21);
            // 
            // c13ef6ab7d11926f7adcdcda30d428536
            // 
            this.c13ef6ab7d11926f7adcdcda30d428536.Location = new System.Drawing.Point(6, 6);
            this.c13ef6ab7d11926f7adcdcda30d428536.AutoSize = false;
            this.c13ef6ab7d11926f7adcdcda30d428536.Name = "c13ef6ab7d11926f7adcdcda30d428536";
            this.c13ef6ab7d11926f7adcdcda30d428536.Size = new System.Drawing.Size(206, 18);
            // 
            // c2183e55357704ec809a9952367447805
            // 
            this.c2183e55357704ec809a9952367447805.Location = new System.Drawing.Point(6, 54);
            this.c2183e55357704ec809a9952367447805.AutoSize = false;
            this.c2183e55357704ec809a9952367447805.Name = "c2183e55357704ec809a9952367447805";
            this.c2183e55357704ec809a9952367447805.Size = new System.Drawing.Size(206, 18);
            // 
            // c262b6b2258fca277b2bb60a3b0797ae5
            // 
            this.c262b6b2258fca277b2bb60a3b0797ae5.Location = new System.Drawing.Point(6, 231);
            this.c262b6b2258fca277b2bb60a3b0797ae5.Name = "c262b6b2258fca277b2bb60a3b0797ae5";
            this.c262b6b2258fca277b2bb60a3b0797ae5.Size = new System.Drawing.Size(280, 21);
            // 
            // c29813e6aa6dd9505522500c606cb3336
            // 
            this.c29813e6aa6dd9505522500c606cb3336.Location = new System.Drawing.Point(6, 186);
            this.c29813e6aa6dd9505522500c606cb3336.AutoSize = false;
            this.c29813e6aa6dd9505522500c606cb3336.Name = "c29813e6aa6dd9505522500c606cb3336";
            this.c29813e6aa6dd9505522500c606cb3336.Size = new System.Drawing.Size(206, 18);
            // 
            // c31865be07ae9f07de8af5c7a035c07a8
            // 
            this.c31865be07ae9f07de8af5c7a035c07a8.Location = new System.Drawing.Point(1014, 22);
            this.c31865be07ae9f07de8af5c7a035c07a8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c31865be07ae9f07de8af5c7a035c07a8.FormattingEnabled = true;
            this.c31865be07ae9f07de8af5c7a035c07a8.Name = "c31865be07ae9f07de8af5c7a035c07a8";
            this.c31865be07ae9f07de8af5c7a035c07a8.Size = new System.Drawing.Size(70, 21);
            // 
            // c3f7f3104ef830626f5b49cdae3347b1a
            // 
            this.c3f7f3104ef830626f5b49cdae3347b1a.Location = new System.Drawing.Point(6, 78);
            this.c3f7f3104ef830626f5b49cdae3347b1a.AutoSize = false;
            this.c3f7f3104ef830626f5b49cdae3347b1a.Name = "c3f7f3104ef830626f5b49cdae3347b1a";
            this.c3f7f3104ef830626f5b49cdae3347b1a.Size = new System.Drawing.Size(206, 18);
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
            // c633dc173cfe8716ef6406bb2fb7ed290
            // 
            this.c633dc173cfe8716ef6406bb2fb7ed290.Location = new System.Drawing.Point(6, 106);
            this.c633dc173cfe8716ef6406bb2fb7ed290.Name = "c633dc173cfe8716ef6406bb2fb7ed290";
            this.c633dc173cfe8716ef6406bb2fb7ed290.Size = new System.Drawing.Size(280, 21);
            // 
            // c65536811fd73af592bc0216f5c1114c7
            // 
            this.c65536811fd73af592bc0216f5c1114c7.Location = new System.Drawing.Point(6, 6);
            this.c65536811fd73af592bc0216f5c1114c7.UseVisualStyleBackColor = true;
            this.c65536811fd73af592bc0216f5c1114c7.Visible = false;
            this.c65536811fd73af592bc0216f5c1114c7.Name = "c65536811fd73af592bc0216f5c1114c7";
            this.c65536811fd73af592bc0216f5c1114c7.Size = new System.Drawing.Size(40, 30);
            // 
            // c684c50b5796039b57cda93f9c2dbad77
            // 
            this.c684c50b5796039b57cda93f9c2dbad77.Location = new System.Drawing.Point(6, 56);
            this.c684c50b5796039b57cda93f9c2dbad77.Name = "c684c50b5796039b57cda93f9c2dbad77";
            this.c684c50b5796039b57cda93f9c2dbad77.Size = new System.Drawing.Size(280, 21);
            // 
            // c6b483dbccd419e754c175ebe8deb00ac
            // 
            this.c6b483dbccd419e754c175ebe8deb00ac.Location = new System.Drawing.Point(486, 440);
            this.c6b483dbccd419e754c175ebe8deb00ac.Name = "c6b483dbccd419e754c175ebe8deb00ac";
            this.c6b483dbccd419e754c175ebe8deb00ac.Size = new System.Drawing.Size(90, 21);
            // 
            // c6b90cb8a673995b237930beb98f5f6c2
            // 
            this.c6b90cb8a673995b237930beb98f5f6c2.Location = new System.Drawing.Point(6, 40);
            this.c6b90cb8a673995b237930beb98f5f6c2.Name = "c6b90cb8a673995b237930beb98f5f6c2";
            this.c6b90cb8a673995b237930beb98f5f6c2.Size = new System.Drawing.Size(200, 24);
            // 
            // c6ee4bb0eddd06365481a10043952bc27
            // 
            this.c6ee4bb0eddd06365481a10043952bc27.Location = new System.Drawing.Point(582, 440);
            this.c6ee4bb0eddd06365481a10043952bc27.Name = "c6ee4bb0eddd06365481a10043952bc27";
            this.c6ee4bb0eddd06365481a10043952bc27.Size = new System.Drawing.Size(90, 40);
            // 
            // c801eafa3c61961d37d2baa199745ff51
            // 
            this.c801eafa3c61961d37d2baa199745ff51.Location = new System.Drawing.Point(6, 486);
            this.c801eafa3c61961d37d2baa199745ff51.Name = "c801eafa3c61961d37d2baa199745ff51";
            this.c801eafa3c61961d37d2baa199745ff51.Size = new System.Drawing.Size(90, 40);
            // 
            // c886f00ed8bd72b0044fad0ba8cef849b
            // 
            this.c886f00ed8bd72b0044fad0ba8cef849b.Location = new System.Drawing.Point(6, 6);
            this.c886f00ed8bd72b0044fad0ba8cef849b.Name = "c886f00ed8bd72b0044fad0ba8cef849b";
            this.c886f00ed8bd72b0044fad0ba8cef849b.Size = new System.Drawing.Size(280, 21);
            // 
            // c97305c24bc034428b12ec2e3ec055fe9
            // 
            this.c97305c24bc034428b12ec2e3ec055fe9.Location = new System.Drawing.Point(6, 31);
            this.c97305c24bc034428b12ec2e3ec055fe9.Name = "c97305c24bc034428b12ec2e3ec055fe9";
            this.c97305c24bc034428b12ec2e3ec055fe9.Size = new System.Drawing.Size(280, 21);
            // 
            // c990a901e7dbf0b7e3334f30f45f8ea5b
            // 
            this.c990a901e7dbf0b7e3334f30f45f8ea5b.Location = new System.Drawing.Point(6, 30);
            this.c990a901e7dbf0b7e3334f30f45f8ea5b.AutoSize = false;
            this.c990a901e7dbf0b7e3334f30f45f8ea5b.Name = "c990a901e7dbf0b7e3334f30f45f8ea5b";
            this.c990a901e7dbf0b7e3334f30f45f8ea5b.Size = new System.Drawing.Size(206, 18);
            // 
            // ca1681d126be6c5b184fc6b9ce01f07f1
            // 
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Location = new System.Drawing.Point(102, 486);
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Name = "ca1681d126be6c5b184fc6b9ce01f07f1";
            this.ca1681d126be6c5b184fc6b9ce01f07f1.Size = new System.Drawing.Size(90, 40);
            // 
            // cb40f624059c2694ec2a90e195a8ad047
            // 
            this.cb40f624059c2694ec2a90e195a8ad047.Controls.Add(this.cba82b0b89c5dee4f331ee3684b8598a4);
            this.cb40f624059c2694ec2a90e195a8ad047.Location = new System.Drawing.Point(6, 234);
            this.cb40f624059c2694ec2a90e195a8ad047.Name = "cb40f624059c2694ec2a90e195a8ad047";
            this.cb40f624059c2694ec2a90e195a8ad047.Size = new System.Drawing.Size(206, 200);
            // 
            // cb89404c5896e78971c3cb107af706516
            // 
            this.cb89404c5896e78971c3cb107af706516.Location = new System.Drawing.Point(6, 210);
            this.cb89404c5896e78971c3cb107af706516.AutoSize = false;
            this.cb89404c5896e78971c3cb107af706516.Name = "cb89404c5896e78971c3cb107af706516";
            this.cb89404c5896e78971c3cb107af706516.Size = new System.Drawing.Size(206, 18);
            // 
            // cba82b0b89c5dee4f331ee3684b8598a4
            // 
            this.cba82b0b89c5dee4f331ee3684b8598a4.Location = new System.Drawing.Point(6, 18);
            this.cba82b0b89c5dee4f331ee3684b8598a4.AllowUserToAddRows = false;
            this.cba82b0b89c5dee4f331ee3684b8598a4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cba82b0b89c5dee4f331ee3684b8598a4.Name = "cba82b0b89c5dee4f331ee3684b8598a4";
            this.cba82b0b89c5dee4f331ee3684b8598a4.Size = new System.Drawing.Size(194, 176);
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
            // cd8bc326d8a0ad6a579dbc6d89a7fad33
            // 
            this.cd8bc326d8a0ad6a579dbc6d89a7fad33.Location = new System.Drawing.Point(780, 46);
            this.cd8bc326d8a0ad6a579dbc6d89a7fad33.AutoSize = false;
            this.cd8bc326d8a0ad6a579dbc6d89a7fad33.Name = "cd8bc326d8a0ad6a579dbc6d89a7fad33";
            this.cd8bc326d8a0ad6a579dbc6d89a7fad33.Size = new System.Drawing.Size(200, 16);
            // 
            // ce87f1e114c80737769d9dc3fd3d219e0
            // 
            this.ce87f1e114c80737769d9dc3fd3d219e0.Location = new System.Drawing.Point(6, 131);
            this.ce87f1e114c80737769d9dc3fd3d219e0.Name = "ce87f1e114c80737769d9dc3fd3d219e0";
            this.ce87f1e114c80737769d9dc3fd3d219e0.Size = new System.Drawing.Size(280, 21);
            // 
            // ced0e3fea6ace2167feca21729f26436e
            // 
            this.ced0e3fea6ace2167feca21729f26436e.Location = new System.Drawing.Point(842, 22);
            this.ced0e3fea6ace2167feca21729f26436e.Name = "ced0e3fea6ace2167feca21729f26436e";
            this.ced0e3fea6ace2167feca21729f26436e.Size = new System.Drawing.Size(50, 21);
            // 
            // cf107639a8926b1eb9466dd0bf46824f5
            // 
            this.cf107639a8926b1eb9466dd0bf46824f5.Location = new System.Drawing.Point(6, 156);
            this.cf107639a8926b1eb9466dd0bf46824f5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.cf107639a8926b1eb9466dd0bf46824f5.TabStop = false;
            this.cf107639a8926b1eb9466dd0bf46824f5.Name = "cf107639a8926b1eb9466dd0bf46824f5";
            this.cf107639a8926b1eb9466dd0bf46824f5.Size = new System.Drawing.Size(206, 24);
            // 
            // cfa4a7b17f76c0162776bf99715623502
            // 
            this.cfa4a7b17f76c0162776bf99715623502.Location = new System.Drawing.Point(198, 486);
            this.cfa4a7b17f76c0162776bf99715623502.Name = "cfa4a7b17f76c0162776bf99715623502";
            this.cfa4a7b17f76c0162776bf99715623502.Size = new System.Drawing.Size(90, 40);
            // 
            // cfd37a142f914ce5e13e843f9293e6275
            // 
            this.cfd37a142f914ce5e13e843f9293e6275.Location = new System.Drawing.Point(6, 81);
            this.cfd37a142f914ce5e13e843f9293e6275.Name = "cfd37a142f914ce5e13e843f9293e6275";
            this.cfd37a142f914ce5e13e843f9293e6275.Size = new System.Drawing.Size(280, 21);
            // 
            // cfed84366beb5bff1199fd6a6011298b6
            // 
            this.cfed84366beb5bff1199fd6a6011298b6.Location = new System.Drawing.Point(898, 22);
            this.cfed84366beb5bff1199fd6a6011298b6.Name = "cfed84366beb5bff1199fd6a6011298b6";
            this.cfed84366beb5bff1199fd6a6011298b6.Size = new System.Drawing.Size(110, 21);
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
            this.pnlBooking.Controls.Add(this.c074932f32cfdcf470b6afc143dcc6f2c);
            this.pnlBooking.Controls.Add(this.c5158c70b6312a47e2f45ff0ed2bef6c9);
            this.pnlBooking.Controls.Add(this.c556e09a96607549be3b75c3d0fb6b39f);
            this.pnlBooking.Controls.Add(this.c6b483dbccd419e754c175ebe8deb00ac);
            this.pnlBooking.Controls.Add(this.c6ee4bb0eddd06365481a10043952bc27);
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
            this.pnlHeader.Controls.Add(this.cd8bc326d8a0ad6a579dbc6d89a7fad33);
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
            this.pnlPax.Controls.Add(this.CB_MOB_ServerOnly);
            this.pnlPax.Controls.Add(this.c262b6b2258fca277b2bb60a3b0797ae5);
            this.pnlPax.Controls.Add(this.c633dc173cfe8716ef6406bb2fb7ed290);
            this.pnlPax.Controls.Add(this.c684c50b5796039b57cda93f9c2dbad77);
            this.pnlPax.Controls.Add(this.c886f00ed8bd72b0044fad0ba8cef849b);
            this.pnlPax.Controls.Add(this.c97305c24bc034428b12ec2e3ec055fe9);
            this.pnlPax.Controls.Add(this.ce87f1e114c80737769d9dc3fd3d219e0);
            this.pnlPax.Controls.Add(this.cfd37a142f914ce5e13e843f9293e6275);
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
            this.pnlSearch.Controls.Add(this.c115dff4f931fb73c53981378294baa89);
            this.pnlSearch.Controls.Add(this.c31865be07ae9f07de8af5c7a035c07a8);
            this.pnlSearch.Controls.Add(this.ced0e3fea6ace2167feca21729f26436e);
            this.pnlSearch.Controls.Add(this.cfed84366beb5bff1199fd6a6011298b6);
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
            this.pnlSeatMap.Controls.Add(this.c65536811fd73af592bc0216f5c1114c7);
            this.pnlSeatMap.Controls.Add(this.c6b90cb8a673995b237930beb98f5f6c2);
            this.pnlSeatMap.Controls.Add(this.c81c4ed73547a08f9719833ebc84d5f47);
            this.pnlSeatMap.Controls.Add(this.ccb637d27e3704a558a6a01442afab287);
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
            this.pnlSummary.Controls.Add(this.c13ef6ab7d11926f7adcdcda30d428536);
            this.pnlSummary.Controls.Add(this.c2183e55357704ec809a9952367447805);
            this.pnlSummary.Controls.Add(this.c29813e6aa6dd9505522500c606cb3336);
            this.pnlSummary.Controls.Add(this.c3f7f3104ef830626f5b49cdae3347b1a);
            this.pnlSummary.Controls.Add(this.c990a901e7dbf0b7e3334f30f45f8ea5b);
            this.pnlSummary.Controls.Add(this.cb40f624059c2694ec2a90e195a8ad047);
            this.pnlSummary.Controls.Add(this.cb89404c5896e78971c3cb107af706516);
            this.pnlSummary.Controls.Add(this.cc8323e3807397e82a864ff83da945dc5);
            this.pnlSummary.Controls.Add(this.cd4668989b35360c5f461236dbe0842ed);
            this.pnlSummary.Controls.Add(this.cf107639a8926b1eb9466dd0bf46824f5);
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
            // c81c4ed73547a08f9719833ebc84d5f47
            // 
            this.c81c4ed73547a08f9719833ebc84d5f47.Location = new System.Drawing.Point(6, 6);
            this.c81c4ed73547a08f9719833ebc84d5f47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c81c4ed73547a08f9719833ebc84d5f47.Name = "c81c4ed73547a08f9719833ebc84d5f47";
            this.c81c4ed73547a08f9719833ebc84d5f47.Size = new System.Drawing.Size(428, 170);
            // 
            // ccb637d27e3704a558a6a01442afab287
            // 
            this.ccb637d27e3704a558a6a01442afab287.Location = new System.Drawing.Point(6, 182);
            this.ccb637d27e3704a558a6a01442afab287.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ccb637d27e3704a558a6a01442afab287.Name = "ccb637d27e3704a558a6a01442afab287";
            this.ccb637d27e3704a558a6a01442afab287.Size = new System.Drawing.Size(428, 170);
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
            this.cb40f624059c2694ec2a90e195a8ad047.ResumeLayout(false);
            this.pnlBooking.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlJourney.ResumeLayout(false);
            this.pnlPax.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSeatMap.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cba82b0b89c5dee4f331ee3684b8598a4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_HideShowRightPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cf107639a8926b1eb9466dd0bf46824f5)).EndInit();
            this.ResumeLayout(false);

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
        private System.Windows.Forms.CheckBox CB_MOB_ServerOnly;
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
        private System.Windows.Forms.Panel c074932f32cfdcf470b6afc143dcc6f2c;
        private System.Windows.Forms.TextBox c115dff4f931fb73c53981378294baa89;
        private System.Windows.Forms.LinkLabel c13ef6ab7d11926f7adcdcda30d428536;
        private System.Windows.Forms.Label c2183e55357704ec809a9952367447805;
        private System.Windows.Forms.CheckBox c262b6b2258fca277b2bb60a3b0797ae5;
        private System.Windows.Forms.Label c29813e6aa6dd9505522500c606cb3336;
        private System.Windows.Forms.ComboBox c31865be07ae9f07de8af5c7a035c07a8;
        private System.Windows.Forms.Label c3f7f3104ef830626f5b49cdae3347b1a;
        private System.Windows.Forms.Panel c5158c70b6312a47e2f45ff0ed2bef6c9;
        private System.Windows.Forms.Panel c556e09a96607549be3b75c3d0fb6b39f;
        private System.Windows.Forms.TextBox c633dc173cfe8716ef6406bb2fb7ed290;
        private System.Windows.Forms.Button c65536811fd73af592bc0216f5c1114c7;
        private System.Windows.Forms.TextBox c684c50b5796039b57cda93f9c2dbad77;
        private System.Windows.Forms.TextBox c6b483dbccd419e754c175ebe8deb00ac;
        private System.Windows.Forms.Panel c6b90cb8a673995b237930beb98f5f6c2;
        private System.Windows.Forms.Panel c6ee4bb0eddd06365481a10043952bc27;
        private System.Windows.Forms.Panel c801eafa3c61961d37d2baa199745ff51;
        private System.Windows.Forms.TextBox c886f00ed8bd72b0044fad0ba8cef849b;
        private System.Windows.Forms.TextBox c97305c24bc034428b12ec2e3ec055fe9;
        private System.Windows.Forms.Label c990a901e7dbf0b7e3334f30f45f8ea5b;
        private System.Windows.Forms.Panel ca1681d126be6c5b184fc6b9ce01f07f1;
        private System.Windows.Forms.GroupBox cb40f624059c2694ec2a90e195a8ad047;
        private System.Windows.Forms.Label cb89404c5896e78971c3cb107af706516;
        private System.Windows.Forms.DataGridView cba82b0b89c5dee4f331ee3684b8598a4;
        private System.Windows.Forms.ComboBox cc8323e3807397e82a864ff83da945dc5;
        private System.Windows.Forms.ToolTip ccc6262f1d987cc0630e9ce0d25c20180;
        private System.Windows.Forms.ComboBox cd4668989b35360c5f461236dbe0842ed;
        private System.Windows.Forms.LinkLabel cd8bc326d8a0ad6a579dbc6d89a7fad33;
        private System.Windows.Forms.TextBox ce87f1e114c80737769d9dc3fd3d219e0;
        private System.Windows.Forms.TextBox ced0e3fea6ace2167feca21729f26436e;
        private System.Windows.Forms.PictureBox cf107639a8926b1eb9466dd0bf46824f5;
        private System.Windows.Forms.Panel cfa4a7b17f76c0162776bf99715623502;
        private System.Windows.Forms.TextBox cfd37a142f914ce5e13e843f9293e6275;
        private System.Windows.Forms.TextBox cfed84366beb5bff1199fd6a6011298b6;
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
        private System.Windows.Forms.Panel c81c4ed73547a08f9719833ebc84d5f47;
        private System.Windows.Forms.Panel ccb637d27e3704a558a6a01442afab287;
        private System.Windows.Forms.CheckBox chkReturn;
        private System.Windows.Forms.CheckBox chkTransit;
        private System.Windows.Forms.CheckBox chkMultiStage;
        private System.Windows.Forms.CheckBox chkMultiAxle;
        private System.Windows.Forms.CheckBox chkAC;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.CheckBox chkToTime;
    }
}
