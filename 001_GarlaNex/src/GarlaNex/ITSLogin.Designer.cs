using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class ITSLogin : Form
    {
        /// <summary>
        /// Builds the login form's controls; layout is suspended until all are added.
        /// </summary>
        private void InitializeComponent()
        {
            container1 = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSLogin));
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            panel2 = new Panel();
            label11 = new Label();
            label4 = new Label();
            progressBar1 = new ProgressBar();
            label6 = new Label();
            label8 = new Label();
            panel1 = new Panel();
            linkLabel1 = new LinkLabel();
            pictureBox5 = new PictureBox();
            label3 = new Label();
            label2 = new Label();
            timer1 = new System.Windows.Forms.Timer(container1);
            usertxt = new TextBox();
            passtxt = new TextBox();
            label14 = new Label();
            label13 = new Label();
            label15 = new Label();
            label12 = new Label();
            btnRefresh = new Button();
            cancelbtn = new Button();
            pictureBox4 = new PictureBox();
            pictureBox1 = new PictureBox();
            panel3 = new Panel();
            panel4 = new Panel();
            pictureBox6 = new PictureBox();
            label1 = new Label();
            label5 = new Label();
            label9 = new Label();
            backcomp = new ComboBox();
            pictureBox7 = new PictureBox();
            cmbBranch = new ComboBox();
            label7 = new Label();
            cbTheme = new ComboBox();
            cmbIsSetCurrentDayAsLogInDate = new ComboBox();
            cmbPrintReportID = new ComboBox();
            lblCompanyAlis = new Label();
            lblUserDetails_LastBranch = new Label();
            lblCode = new Label();
            lblDestkTopHelpLineNo = new Label();
            lblCopyRightYear = new Label();
            pnlUpdate = new Panel();
            pnlLoading = new Panel();
            pbUpdate = new PictureBox();
            lblUpdate = new Label();
            pnlTextPopUp = new Panel();
            TextPopUp1 = new DataGridView();
            pbImgUrl = new PictureBox();
            pnlCaching = new Panel();
            lblCacheFile = new Label();
            progressBarCache = new ProgressBar();
            timerOpeningForm = new System.Windows.Forms.Timer(container1);
            ClosingTimer = new System.Windows.Forms.Timer(container1);
            tmrUpdate = new System.Windows.Forms.Timer(container1);
            tmrCaching = new System.Windows.Forms.Timer(container1);
            // The code parts of this form reach some of these objects under other names.
            componentsContainer = container1;
            txtUserName = usertxt;
            txtPassword = passtxt;
            txtUserPassword = passtxt;
            cmbCompany = backcomp;
            cbCompanyCode = backcomp;
            cbCompanyName = cmbBranch;
            ComboBranch = cmbBranch;
            lblBranchName = lblCompanyAlis;
            cbThemes = cbTheme;
            cbDateType = cmbIsSetCurrentDayAsLogInDate;
            cbPrintType = cmbPrintReportID;
            btnLogin = btnRefresh;
            btnContinue = btnRefresh;
            btnCancel = cancelbtn;
            timerGIF = tmrUpdate;
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbUpdate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextPopUp1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbImgUrl).BeginInit();
            pnlUpdate.SuspendLayout();
            pnlLoading.SuspendLayout();
            pnlTextPopUp.SuspendLayout();
            pnlCaching.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.slogan;
            pictureBox3.Location = new System.Drawing.Point(227, 6);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(336, 390);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new System.Drawing.Point(-4, -2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(235, 120);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 3;
            pictureBox2.TabStop = false;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(label11);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(progressBar1);
            panel2.Location = new System.Drawing.Point(2, 248);
            panel2.Name = "panel2";
            panel2.Size = new Size(170, 169);
            panel2.TabIndex = 22;
            panel2.Visible = false;
            // 
            // label11
            // 
            label11.BackColor = Color.Transparent;
            label11.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.ForeColor = Color.PaleVioletRed;
            label11.Location = new System.Drawing.Point(0, 27);
            label11.Name = "label11";
            label11.Size = new Size(170, 34);
            label11.TabIndex = 2;
            label11.Text = "Close All Applications";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.MediumVioletRed;
            label4.Location = new System.Drawing.Point(44, 3);
            label4.Name = "label4";
            label4.Size = new Size(76, 15);
            label4.TabIndex = 1;
            label4.Text = "System Exit";
            // 
            // progressBar1
            // 
            progressBar1.BackColor = Color.Gainsboro;
            progressBar1.ForeColor = Color.Red;
            progressBar1.Location = new System.Drawing.Point(1, 63);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(168, 22);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 0;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Crimson;
            label6.Location = new System.Drawing.Point(383, 400);
            label6.Name = "label6";
            label6.Size = new Size(0, 15);
            label6.TabIndex = 6;
            label6.Text = "";
            label6.TextAlign = ContentAlignment.TopCenter;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.FromArgb(128, 255, 128);
            label8.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.ForeColor = Color.White;
            label8.Location = new System.Drawing.Point(734, 399);
            label8.Name = "label8";
            label8.Size = new Size(0, 23);
            label8.TabIndex = 10;
            label8.Text = "";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            panel1.BackColor = Color.FromArgb(60, 179, 113);
            panel1.Controls.Add(linkLabel1);
            panel1.Controls.Add(lblDestkTopHelpLineNo);
            panel1.Controls.Add(lblCopyRightYear);
            panel1.Controls.Add(pictureBox5);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Location = new System.Drawing.Point(6, 425);
            panel1.Name = "panel1";
            panel1.Size = new Size(938, 60);
            panel1.TabIndex = 19;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabel1.ForeColor = Color.White;
            linkLabel1.LinkColor = Color.White;
            linkLabel1.Location = new System.Drawing.Point(860, 38);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(59, 18);
            linkLabel1.TabIndex = 21;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "SUPPORT";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Properties.LogoResources.ELVODOR_LOGOPNG;
            pictureBox5.Location = new System.Drawing.Point(0, 0);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(170, 58);
            pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox5.TabIndex = 9;
            pictureBox5.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.White;
            label3.Location = new System.Drawing.Point(666, 21);
            label3.Name = "label3";
            label3.Size = new Size(122, 18);
            label3.TabIndex = 2;
            label3.Text = "Version: V3.25.07.00";
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new System.Drawing.Point(666, 3);
            label2.Name = "label2";
            label2.Size = new Size(190, 18);
            label2.TabIndex = 1;
            label2.Text = "Version Date: 25/07/10";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // usertxt
            // 
            usertxt.BackColor = Color.Honeydew;
            usertxt.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            usertxt.Location = new System.Drawing.Point(124, 150);
            usertxt.MaxLength = 50;
            usertxt.Name = "usertxt";
            usertxt.Size = new Size(240, 32);
            usertxt.TabIndex = 2;
            usertxt.KeyDown += new KeyEventHandler(txtUserName_KeyDown);
            // 
            // passtxt
            // 
            passtxt.BackColor = Color.Honeydew;
            passtxt.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            passtxt.Location = new System.Drawing.Point(124, 188);
            passtxt.MaxLength = 50;
            passtxt.Name = "passtxt";
            passtxt.PasswordChar = '*';
            passtxt.Size = new Size(240, 32);
            passtxt.TabIndex = 3;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.FromArgb(255, 255, 128);
            label14.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.ForeColor = Color.Black;
            label14.Location = new System.Drawing.Point(6, 155);
            label14.Name = "label14";
            label14.Size = new Size(112, 18);
            label14.TabIndex = 30;
            label14.Text = "User Name :";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.FromArgb(255, 255, 128);
            label13.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.Black;
            label13.Location = new System.Drawing.Point(6, 89);
            label13.Name = "label13";
            label13.Size = new Size(98, 18);
            label13.TabIndex = 29;
            label13.Text = "Company :";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = Color.FromArgb(255, 255, 128);
            label15.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.ForeColor = Color.Black;
            label15.Location = new System.Drawing.Point(6, 193);
            label15.Name = "label15";
            label15.Size = new Size(84, 18);
            label15.TabIndex = 31;
            label15.Text = "Password :";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.FromArgb(255, 255, 128);
            label12.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.Black;
            label12.Location = new System.Drawing.Point(250, 385);
            label12.Name = "label12";
            label12.Size = new Size(84, 18);
            label12.TabIndex = 26;
            label12.Text = "";
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = Color.Gainsboro;
            btnRefresh.BackgroundImage = Properties.Resources.login;
            btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Regular);
            btnRefresh.ForeColor = Color.Black;
            btnRefresh.Location = new System.Drawing.Point(124, 328);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(115, 45);
            btnRefresh.TabIndex = 7;
            btnRefresh.Text = "Login";
            btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.MouseLeave += new EventHandler(btnContinue_Leave);
            btnRefresh.Click += new EventHandler(btnLogin_Click);
            btnRefresh.MouseHover += new EventHandler(btnContinue_Enter);
            // 
            // cancelbtn
            // 
            cancelbtn.BackColor = Color.Gainsboro;
            cancelbtn.BackgroundImage = Properties.Resources.exit;
            cancelbtn.BackgroundImageLayout = ImageLayout.Stretch;
            cancelbtn.FlatStyle = FlatStyle.Flat;
            cancelbtn.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Regular);
            cancelbtn.ForeColor = Color.Black;
            cancelbtn.Location = new System.Drawing.Point(249, 328);
            cancelbtn.Name = "cancelbtn";
            cancelbtn.Size = new Size(115, 45);
            cancelbtn.TabIndex = 8;
            cancelbtn.Text = "Exit";
            cancelbtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            cancelbtn.UseVisualStyleBackColor = false;
            cancelbtn.MouseLeave += new EventHandler(btnCancel_Leave);
            cancelbtn.Click += new EventHandler(btnCancel_Click);
            cancelbtn.MouseHover += new EventHandler(btnCancel_Enter);
            // 
            // pictureBox4
            // 
            pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new System.Drawing.Point(289, 0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(85, 80);
            pictureBox4.TabIndex = 6;
            pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(6, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(75, 75);
            pictureBox1.TabIndex = 20;
            pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel4);
            panel3.Controls.Add(lblCompanyAlis);
            panel3.Controls.Add(lblUserDetails_LastBranch);
            panel3.Controls.Add(lblCode);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(cmbBranch);
            panel3.Controls.Add(cbTheme);
            panel3.Controls.Add(cmbIsSetCurrentDayAsLogInDate);
            panel3.Controls.Add(cmbPrintReportID);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(label9);
            panel3.Controls.Add(backcomp);
            panel3.Controls.Add(pictureBox1);
            panel3.Controls.Add(pictureBox4);
            panel3.Controls.Add(cancelbtn);
            panel3.Controls.Add(btnRefresh);
            panel3.Controls.Add(label12);
            panel3.Controls.Add(label15);
            panel3.Controls.Add(label13);
            panel3.Controls.Add(label14);
            panel3.Controls.Add(passtxt);
            panel3.Controls.Add(usertxt);
            panel3.Location = new System.Drawing.Point(570, 6);
            panel3.Name = "panel3";
            panel3.Size = new Size(374, 412);
            panel3.TabIndex = 37;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(255, 255, 192);
            panel4.Controls.Add(pictureBox6);
            panel4.Location = new System.Drawing.Point(793, 52);
            panel4.Name = "panel4";
            panel4.Size = new Size(126, 79);
            panel4.TabIndex = 35;
            panel4.Visible = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Properties.LogoResources.elvodor_logo;
            pictureBox6.Location = new System.Drawing.Point(4, 0);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(30, 35);
            pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox6.TabIndex = 34;
            pictureBox6.TabStop = false;
            pictureBox6.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.FromArgb(255, 255, 128);
            label1.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new System.Drawing.Point(6, 231);
            label1.Name = "label1";
            label1.Size = new Size(207, 15);
            label1.TabIndex = 32;
            label1.Text = "Theme :";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.FromArgb(255, 255, 128);
            label5.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Black;
            label5.Location = new System.Drawing.Point(6, 263);
            label5.Name = "label5";
            label5.Size = new Size(103, 18);
            label5.TabIndex = 15;
            label5.Text = "Login Date :";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.FromArgb(255, 255, 128);
            label9.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.Location = new System.Drawing.Point(6, 295);
            label9.Name="label9";
            label9.Size = new Size(199, 15);
            label9.TabIndex = 31;
            label9.Text = "Print Report :";
            // 
            // backcomp
            // 
            backcomp.BackColor = Color.Honeydew;
            backcomp.DropDownStyle = ComboBoxStyle.DropDownList;
            backcomp.FlatStyle = FlatStyle.Flat;
            backcomp.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            backcomp.ForeColor = Color.MediumVioletRed;
            backcomp.FormattingEnabled = true;
            backcomp.Location = new System.Drawing.Point(124, 86);
            backcomp.Name = "backcomp";
            backcomp.Size = new Size(240, 21);
            backcomp.TabIndex = 0;
            backcomp.SelectedIndexChanged += new EventHandler(cbCompanyCode_SelectedIndexChanged);
            backcomp.KeyDown += new KeyEventHandler(cbCompanyCode_KeyDown);
            // 
            // pictureBox7
            // 
            pictureBox7.BackColor = Color.FromArgb(255, 255, 192);
            pictureBox7.Image = (Image)resources.GetObject("pictureBox7.Image");
            pictureBox7.Location = new System.Drawing.Point(485, 322);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(78, 74);
            pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox7.TabIndex = 34;
            pictureBox7.TabStop = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.FromArgb(255, 255, 128);
            label7.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.Black;
            label7.Location = new System.Drawing.Point(6, 121);
            label7.Name = "label7";
            label7.TabIndex = 38;
            label7.Text = "Branch :";
            // 
            // cmbBranch
            // 
            cmbBranch.BackColor = Color.Honeydew;
            cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBranch.FlatStyle = FlatStyle.Flat;
            cmbBranch.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbBranch.ForeColor = Color.MediumVioletRed;
            cmbBranch.FormattingEnabled = true;
            cmbBranch.Location = new System.Drawing.Point(124, 118);
            cmbBranch.Name = "cmbBranch";
            cmbBranch.Size = new Size(240, 21);
            cmbBranch.TabIndex = 1;
            cmbBranch.SelectedIndexChanged += new EventHandler(ComboBranch_SelectedIndexChanged);
            // 
            // cbTheme
            // 
            cbTheme.BackColor = Color.Honeydew;
            cbTheme.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTheme.FlatStyle = FlatStyle.Flat;
            cbTheme.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbTheme.ForeColor = Color.MediumVioletRed;
            cbTheme.FormattingEnabled = true;
            cbTheme.Items.AddRange(new object[] { "Theme 1", "Theme 2", "Theme 3", "Theme 4", "Theme 5" });
            cbTheme.Location = new System.Drawing.Point(124, 228);
            cbTheme.Name = "cbTheme";
            cbTheme.Size = new Size(240, 21);
            cbTheme.TabIndex = 4;
            // 
            // cmbIsSetCurrentDayAsLogInDate
            // 
            cmbIsSetCurrentDayAsLogInDate.BackColor = Color.Honeydew;
            cmbIsSetCurrentDayAsLogInDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIsSetCurrentDayAsLogInDate.FlatStyle = FlatStyle.Flat;
            cmbIsSetCurrentDayAsLogInDate.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbIsSetCurrentDayAsLogInDate.ForeColor = Color.MediumVioletRed;
            cmbIsSetCurrentDayAsLogInDate.FormattingEnabled = true;
            cmbIsSetCurrentDayAsLogInDate.Items.AddRange(new object[] { "Keep last date", "Current date" });
            cmbIsSetCurrentDayAsLogInDate.Location = new System.Drawing.Point(124, 260);
            cmbIsSetCurrentDayAsLogInDate.Name = "cmbIsSetCurrentDayAsLogInDate";
            cmbIsSetCurrentDayAsLogInDate.Size = new Size(240, 21);
            cmbIsSetCurrentDayAsLogInDate.TabIndex = 5;
            // 
            // cmbPrintReportID
            // 
            cmbPrintReportID.BackColor = Color.Honeydew;
            cmbPrintReportID.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrintReportID.FlatStyle = FlatStyle.Flat;
            cmbPrintReportID.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbPrintReportID.ForeColor = Color.MediumVioletRed;
            cmbPrintReportID.FormattingEnabled = true;
            cmbPrintReportID.Items.AddRange(new object[] { "Preview", "Print directly", "Ask every time" });
            cmbPrintReportID.Location = new System.Drawing.Point(124, 292);
            cmbPrintReportID.Name = "cmbPrintReportID";
            cmbPrintReportID.Size = new Size(240, 21);
            cmbPrintReportID.TabIndex = 6;
            // 
            // lblCompanyAlis
            // 
            lblCompanyAlis.AutoSize = true;
            lblCompanyAlis.BackColor = Color.Transparent;
            lblCompanyAlis.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCompanyAlis.ForeColor = Color.MediumVioletRed;
            lblCompanyAlis.Location = new System.Drawing.Point(88, 10);
            lblCompanyAlis.Name = "lblCompanyAlis";
            lblCompanyAlis.TabIndex = 39;
            lblCompanyAlis.Text = "";
            // 
            // lblUserDetails_LastBranch
            // 
            lblUserDetails_LastBranch.AutoSize = true;
            lblUserDetails_LastBranch.BackColor = Color.Transparent;
            lblUserDetails_LastBranch.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserDetails_LastBranch.ForeColor = Color.Black;
            lblUserDetails_LastBranch.Location = new System.Drawing.Point(88, 40);
            lblUserDetails_LastBranch.Name = "lblUserDetails_LastBranch";
            lblUserDetails_LastBranch.TabIndex = 40;
            lblUserDetails_LastBranch.Text = "";
            // 
            // lblCode
            // 
            lblCode.AutoSize = true;
            lblCode.BackColor = Color.Transparent;
            lblCode.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCode.ForeColor = Color.Black;
            lblCode.Location = new System.Drawing.Point(6, 385);
            lblCode.Name = "lblCode";
            lblCode.TabIndex = 41;
            lblCode.Text = "";
            // 
            // lblDestkTopHelpLineNo
            // 
            lblDestkTopHelpLineNo.AutoSize = true;
            lblDestkTopHelpLineNo.BackColor = Color.Transparent;
            lblDestkTopHelpLineNo.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDestkTopHelpLineNo.ForeColor = Color.White;
            lblDestkTopHelpLineNo.Location = new System.Drawing.Point(180, 6);
            lblDestkTopHelpLineNo.Name = "lblDestkTopHelpLineNo";
            lblDestkTopHelpLineNo.TabIndex = 22;
            lblDestkTopHelpLineNo.Text = "";
            // 
            // lblCopyRightYear
            // 
            lblCopyRightYear.AutoSize = true;
            lblCopyRightYear.BackColor = Color.Transparent;
            lblCopyRightYear.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCopyRightYear.ForeColor = Color.White;
            lblCopyRightYear.Location = new System.Drawing.Point(180, 33);
            lblCopyRightYear.Name = "lblCopyRightYear";
            lblCopyRightYear.TabIndex = 23;
            lblCopyRightYear.Text = "";
            // 
            // pnlUpdate
            // 
            pnlUpdate.Controls.Add(pnlLoading);
            pnlUpdate.Enabled = false;
            pnlUpdate.Location = new System.Drawing.Point(2, 122);
            pnlUpdate.Name = "pnlUpdate";
            pnlUpdate.Size = new Size(222, 296);
            pnlUpdate.TabIndex = 42;
            // 
            // pnlLoading
            // 
            pnlLoading.BorderStyle = BorderStyle.FixedSingle;
            pnlLoading.Controls.Add(pnlTextPopUp);
            pnlLoading.Controls.Add(lblUpdate);
            pnlLoading.Controls.Add(pbUpdate);
            pnlLoading.Dock = DockStyle.Fill;
            pnlLoading.Name = "pnlLoading";
            pnlLoading.TabIndex = 0;
            // 
            // pbUpdate
            // 
            pbUpdate.Location = new System.Drawing.Point(0, 0);
            pbUpdate.Name = "pbUpdate";
            pbUpdate.Size = new Size(220, 294);
            pbUpdate.SizeMode = PictureBoxSizeMode.CenterImage;
            pbUpdate.TabIndex = 0;
            pbUpdate.TabStop = false;
            // 
            // lblUpdate
            // 
            lblUpdate.BackColor = Color.White;
            lblUpdate.Location = new System.Drawing.Point(0, 0);
            lblUpdate.Name = "lblUpdate";
            lblUpdate.Size = new Size(220, 294);
            lblUpdate.TabIndex = 1;
            lblUpdate.Visible = false;
            // 
            // pnlTextPopUp
            // 
            pnlTextPopUp.Controls.Add(TextPopUp1);
            pnlTextPopUp.Controls.Add(pbImgUrl);
            pnlTextPopUp.Location = new System.Drawing.Point(25, 0);
            pnlTextPopUp.Name = "pnlTextPopUp";
            pnlTextPopUp.Size = new Size(170, 294);
            pnlTextPopUp.TabIndex = 2;
            // 
            // TextPopUp1
            // 
            TextPopUp1.AllowUserToAddRows = false;
            TextPopUp1.BackgroundColor = Color.White;
            TextPopUp1.Location = new System.Drawing.Point(0, 0);
            TextPopUp1.Name = "TextPopUp1";
            TextPopUp1.ReadOnly = true;
            TextPopUp1.RowHeadersVisible = false;
            TextPopUp1.Size = new Size(170, 294);
            TextPopUp1.TabIndex = 0;
            TextPopUp1.Visible = false;
            // 
            // pbImgUrl
            // 
            pbImgUrl.Location = new System.Drawing.Point(0, 0);
            pbImgUrl.Name = "pbImgUrl";
            pbImgUrl.Size = new Size(170, 294);
            pbImgUrl.SizeMode = PictureBoxSizeMode.Zoom;
            pbImgUrl.TabIndex = 1;
            pbImgUrl.TabStop = false;
            pbImgUrl.Visible = false;
            // 
            // pnlCaching
            // 
            pnlCaching.BackColor = Color.White;
            pnlCaching.Controls.Add(lblCacheFile);
            pnlCaching.Controls.Add(progressBarCache);
            pnlCaching.Location = new System.Drawing.Point(570, 6);
            pnlCaching.Name = "pnlCaching";
            pnlCaching.Size = new Size(374, 76);
            pnlCaching.TabIndex = 43;
            pnlCaching.Visible = false;
            // 
            // lblCacheFile
            // 
            lblCacheFile.Dock = DockStyle.Top;
            lblCacheFile.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCacheFile.ForeColor = Color.Black;
            lblCacheFile.Name = "lblCacheFile";
            lblCacheFile.Size = new Size(374, 40);
            lblCacheFile.TabIndex = 0;
            // 
            // progressBarCache
            // 
            progressBarCache.Dock = DockStyle.Bottom;
            progressBarCache.Name = "progressBarCache";
            progressBarCache.Size = new Size(374, 22);
            progressBarCache.TabIndex = 1;
            // 
            // tmrUpdate
            // 
            tmrUpdate.Interval = 100;
            tmrUpdate.Tick += new EventHandler(timerGIF_Tick);
            // 
            // tmrCaching
            // 
            tmrCaching.Interval = 100;
            tmrCaching.Tick += new EventHandler(PerformCaching);
            // 
            // ITSLogin
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(950, 498);
            Controls.Add(pnlCaching);
            Controls.Add(pnlUpdate);
            Controls.Add(pictureBox7);
            Controls.Add(panel1);
            Controls.Add(label8);
            Controls.Add(panel3);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(panel2);
            Controls.Add(label6);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ITSLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITS 1.2 Logins";
            Load += new EventHandler(ITSLogin_Load);
            FormClosed += new FormClosedEventHandler(CloseLogin_FormClosed);
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbUpdate).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextPopUp1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbImgUrl).EndInit();
            pnlUpdate.ResumeLayout(false);
            pnlLoading.ResumeLayout(false);
            pnlTextPopUp.ResumeLayout(false);
            pnlCaching.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer container1;
        private System.ComponentModel.IContainer componentsContainer;
        private TextBox usertxt;
        private TextBox passtxt;
        private TextBox txtUserPassword;
        private ComboBox backcomp;
        private ComboBox cbCompanyCode;
        private ComboBox cbCompanyName;
        private ComboBox ComboBranch;
        private ComboBox cbThemes;
        private ComboBox cbDateType;
        private ComboBox cbPrintType;
        private Button btnRefresh;
        private Button cancelbtn;
        private Button btnLogin;
        private Button btnContinue;
        private Button btnCancel;
        private Label lblCode;
        private Label lblBranchName;
        private Panel pnlUpdate;
        private Panel pnlLoading;
        private PictureBox pbUpdate;
        private Label lblUpdate;
        private Panel pnlTextPopUp;
        private DataGridView TextPopUp1;
        private PictureBox pbImgUrl;
        private Panel pnlCaching;
        private Label lblCacheFile;
        private ProgressBar progressBarCache;
        private Timer tmrUpdate;
        private Timer timerGIF;
        private Timer tmrCaching;
        private Control c804581e8a2cbd0177d781c37e27f3088;
        private Control c5f7898b0eaea9adb778892f24ea6a2d7;
        private Control cb1b12a8d6e9af16c42f13a92cdf5275d;
        private Control c92d504295255596d05e79eeda5e41e12;
        private TextBox c3e3bc090cffd0cbf6e956bde2b6657fe;
        private TextBox c6613200199d99ba0c8a165d7be4da851;
    }
}
