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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            button4 = new Button();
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
            timer2 = new System.Windows.Forms.Timer(container1);
            usertxt = new TextBox();
            passtxt = new TextBox();
            ctxt = new ComboBox();
            label14 = new Label();
            schemelist = new ComboBox();
            label13 = new Label();
            compcode = new Label();
            label15 = new Label();
            label12 = new Label();
            menulist = new ComboBox();
            label16 = new Label();
            btnRefresh = new Button();
            cancelbtn = new Button();
            pictureBox4 = new PictureBox();
            pictureBox1 = new PictureBox();
            servername = new ComboBox();
            label17 = new Label();
            panel3 = new Panel();
            panel4 = new Panel();
            pictureBox6 = new PictureBox();
            HelpTopicGridView = new DataGridView();
            Topics = new DataGridViewTextBoxColumn();
            label22 = new Label();
            label1 = new Label();
            label5 = new Label();
            label9 = new Label();
            backcomp = new ComboBox();
            button1 = new Button();
            button2 = new Button();
            label10 = new Label();
            pictureBox7 = new PictureBox();
            label18 = new Label();
            label19 = new Label();
            timer3 = new System.Windows.Forms.Timer(container1);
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
            ((System.ComponentModel.ISupportInitialize)HelpTopicGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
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
            // button4
            // 
            button4.BackColor = Color.FromArgb(255, 255, 255);
            button4.Enabled = false;
            button4.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button4.ForeColor = Color.White;
            button4.Location = new System.Drawing.Point(6, 131);
            button4.Name = "button4";
            button4.Size = new Size(938, 36);
            button4.TabIndex = 11;
            button4.TextAlign = ContentAlignment.MiddleLeft;
            button4.UseVisualStyleBackColor = false;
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
            linkLabel1.Location = new System.Drawing.Point(873, 38);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(59, 18);
            linkLabel1.TabIndex = 21;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "SUPPORT";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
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
            label2.Size = new Size(140, 18);
            label2.TabIndex = 1;
            label2.Text = "Version Date: 25/07/10";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // timer2
            // 
            timer2.Interval = 30000;
            timer2.Tick += new EventHandler(timer2_Tick_1);
            // 
            // usertxt
            // 
            usertxt.BackColor = Color.Honeydew;
            usertxt.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            usertxt.Location = new System.Drawing.Point(477, 63);
            usertxt.MaxLength = 50;
            usertxt.Name = "usertxt";
            usertxt.Size = new Size(188, 32);
            usertxt.TabIndex = 0;
            usertxt.KeyDown += new KeyEventHandler(usertxt_KeyDown);
            usertxt.Enter += new EventHandler(usertxt_Enter);
            // 
            // passtxt
            // 
            passtxt.BackColor = Color.Honeydew;
            passtxt.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            passtxt.Location = new System.Drawing.Point(477, 111);
            passtxt.MaxLength = 50;
            passtxt.Name = "passtxt";
            passtxt.PasswordChar = '*';
            passtxt.Size = new Size(188, 32);
            passtxt.TabIndex = 1;
            passtxt.KeyDown += new KeyEventHandler(passtxt_KeyDown);
            passtxt.Enter += new EventHandler(passtxt_Enter);
            // 
            // ctxt
            // 
            ctxt.BackColor = Color.Honeydew;
            ctxt.DropDownStyle = ComboBoxStyle.DropDownList;
            ctxt.FlatStyle = FlatStyle.Flat;
            ctxt.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ctxt.ForeColor = Color.MediumVioletRed;
            ctxt.FormattingEnabled = true;
            ctxt.Items.AddRange(new object[] { "ITSLogin", "Windows Login", "BI Login/RDL Access" });
            ctxt.Location = new System.Drawing.Point(136, 13);
            ctxt.Name = "ctxt";
            ctxt.Size = new Size(218, 21);
            ctxt.TabIndex = 0;
            ctxt.KeyDown += new KeyEventHandler(ctxt_KeyDown);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.FromArgb(255, 255, 128);
            label14.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.ForeColor = Color.Black;
            label14.Location = new System.Drawing.Point(11, 143);
            label14.Name = "label14";
            label14.Size = new Size(112, 18);
            label14.TabIndex = 30;
            label14.Text = "Select Scheme :";
            // 
            // schemelist
            // 
            schemelist.BackColor = Color.Honeydew;
            schemelist.DropDownStyle = ComboBoxStyle.DropDownList;
            schemelist.FlatStyle = FlatStyle.Flat;
            schemelist.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            schemelist.ForeColor = Color.MediumVioletRed;
            schemelist.FormattingEnabled = true;
            schemelist.Items.AddRange(new object[] { "ITSLogin", "", "", "", "" });
            schemelist.Location = new System.Drawing.Point(136, 139);
            schemelist.Name = "schemelist";
            schemelist.Size = new Size(218, 21);
            schemelist.TabIndex = 4;
            schemelist.SelectedIndexChanged += new EventHandler(schemelist_SelectedIndexChanged);
            schemelist.KeyDown += new KeyEventHandler(schemelist_KeyDown);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.FromArgb(255, 255, 128);
            label13.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.Black;
            label13.Location = new System.Drawing.Point(25, 170);
            label13.Name = "label13";
            label13.Size = new Size(98, 18);
            label13.TabIndex = 29;
            label13.Text = "Company :";
            // 
            // compcode
            // 
            compcode.AutoSize = true;
            compcode.BackColor = Color.FromArgb(255, 255, 128);
            compcode.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            compcode.ForeColor = Color.Black;
            compcode.Location = new System.Drawing.Point(133, 170);
            compcode.Name = "compcode";
            compcode.Size = new Size(14, 18);
            compcode.TabIndex = 28;
            compcode.Text = "";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = Color.FromArgb(255, 255, 128);
            label15.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.ForeColor = Color.Black;
            label15.Location = new System.Drawing.Point(39, 200);
            label15.Name = "label15";
            label15.Size = new Size(84, 18);
            label15.TabIndex = 31;
            label15.Text = "All Menus :";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.FromArgb(255, 255, 128);
            label12.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.Black;
            label12.Location = new System.Drawing.Point(39, 228);
            label12.Name = "label12";
            label12.Size = new Size(84, 18);
            label12.TabIndex = 26;
            label12.Text = "";
            // 
            // menulist
            // 
            menulist.BackColor = Color.Honeydew;
            menulist.DropDownStyle = ComboBoxStyle.DropDownList;
            menulist.FlatStyle = FlatStyle.Flat;
            menulist.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            menulist.ForeColor = Color.MediumVioletRed;
            menulist.FormattingEnabled = true;
            menulist.Items.AddRange(new object[] { "", "" });
            menulist.Location = new System.Drawing.Point(136, 195);
            menulist.Name = "menulist";
            menulist.Size = new Size(218, 21);
            menulist.TabIndex = 27;
            menulist.KeyDown += new KeyEventHandler(menulist_KeyDown);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.FromArgb(255, 255, 128);
            label16.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label16.ForeColor = Color.Black;
            label16.Location = new System.Drawing.Point(9, 415);
            label16.Name = "label16";
            label16.Size = new Size(150, 18);
            label16.TabIndex = 32;
            label16.Text = "Shift+S : ITSLogin Mode";
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = Color.Gainsboro;
            btnRefresh.BackgroundImage = Properties.Resources.login;
            btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Regular);
            btnRefresh.ForeColor = Color.Gainsboro;
            btnRefresh.Location = new System.Drawing.Point(699, 94);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(130, 45);
            btnRefresh.TabIndex = 7;
            btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.MouseLeave += new EventHandler(btnRefresh_MouseLeave);
            btnRefresh.Click += new EventHandler(btnRefresh_Click_2);
            btnRefresh.MouseHover += new EventHandler(btnRefresh_MouseHover);
            btnRefresh.KeyDown += new KeyEventHandler(btnRefresh_KeyDown);
            // 
            // cancelbtn
            // 
            cancelbtn.BackColor = Color.Gainsboro;
            cancelbtn.BackgroundImage = Properties.Resources.exit;
            cancelbtn.BackgroundImageLayout = ImageLayout.Stretch;
            cancelbtn.FlatStyle = FlatStyle.Flat;
            cancelbtn.Font = new System.Drawing.Font("Tahoma", 14.25F, FontStyle.Regular);
            cancelbtn.ForeColor = Color.Gainsboro;
            cancelbtn.Location = new System.Drawing.Point(699, 147);
            cancelbtn.Name = "cancelbtn";
            cancelbtn.Size = new Size(130, 45);
            cancelbtn.TabIndex = 6;
            cancelbtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            cancelbtn.UseVisualStyleBackColor = false;
            cancelbtn.MouseLeave += new EventHandler(cancelbtn_MouseLeave);
            cancelbtn.Click += new EventHandler(cancelbtn_Click);
            cancelbtn.MouseHover += new EventHandler(exitbtn_MouseHover);
            cancelbtn.KeyDown += new KeyEventHandler(cancelbtn_KeyDown);
            // 
            // pictureBox4
            // 
            pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new System.Drawing.Point(859, 0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(85, 80);
            pictureBox4.TabIndex = 6;
            pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(350, 36);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(125, 155);
            pictureBox1.TabIndex = 20;
            pictureBox1.TabStop = false;
            // 
            // servername
            // 
            servername.BackColor = Color.Honeydew;
            servername.DropDownStyle = ComboBoxStyle.DropDownList;
            servername.FlatStyle = FlatStyle.Flat;
            servername.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            servername.ForeColor = Color.MediumVioletRed;
            servername.FormattingEnabled = true;
            servername.Items.AddRange(new object[] { "", "", "" });
            servername.Location = new System.Drawing.Point(477, 13);
            servername.Name = "servername";
            servername.Size = new Size(188, 21);
            servername.TabIndex = 4;
            servername.KeyDown += new KeyEventHandler(servername_KeyDown);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = Color.FromArgb(255, 192, 192);
            label17.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.ForeColor = Color.Black;
            label17.Location = new System.Drawing.Point(524, -1);
            label17.Name = "label17";
            label17.Size = new Size(85, 18);
            label17.TabIndex = 35;
            label17.Text = "Server List";
            // 
            // panel3
            // 
            panel3.Controls.Add(panel4);
            panel3.Controls.Add(label22);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(label9);
            panel3.Controls.Add(backcomp);
            panel3.Controls.Add(label17);
            panel3.Controls.Add(servername);
            panel3.Controls.Add(pictureBox1);
            panel3.Controls.Add(pictureBox4);
            panel3.Controls.Add(cancelbtn);
            panel3.Controls.Add(btnRefresh);
            panel3.Controls.Add(label16);
            panel3.Controls.Add(menulist);
            panel3.Controls.Add(label12);
            panel3.Controls.Add(label15);
            panel3.Controls.Add(compcode);
            panel3.Controls.Add(label13);
            panel3.Controls.Add(schemelist);
            panel3.Controls.Add(label14);
            panel3.Controls.Add(ctxt);
            panel3.Controls.Add(passtxt);
            panel3.Controls.Add(usertxt);
            panel3.Controls.Add(button1);
            panel3.Location = new System.Drawing.Point(570, 101);
            panel3.Name = "panel3";
            panel3.Size = new Size(950, 310);
            panel3.TabIndex = 37;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(255, 255, 192);
            panel4.Controls.Add(pictureBox6);
            panel4.Controls.Add(HelpTopicGridView);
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
            // HelpTopicGridView
            // 
            HelpTopicGridView.AllowUserToAddRows = false;
            HelpTopicGridView.BackgroundColor = Color.FromArgb(255, 255, 192);
            HelpTopicGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            HelpTopicGridView.ColumnHeadersVisible = false;
            HelpTopicGridView.Columns.AddRange(new DataGridViewColumn[] { Topics });
            HelpTopicGridView.GridColor = Color.FromArgb(255, 224, 192);
            HelpTopicGridView.Location = new System.Drawing.Point(0, 37);
            HelpTopicGridView.Name = "HelpTopicGridView";
            HelpTopicGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            HelpTopicGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            HelpTopicGridView.Size = new Size(126, 86);
            HelpTopicGridView.TabIndex = 34;
            HelpTopicGridView.Visible = false;
            // 
            // Topics
            // 
            Topics.DataPropertyName = "Topics";
            Topics.HeaderText = "";
            Topics.Name = "Topics";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = Color.FromArgb(255, 255, 192);
            label22.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.ForeColor = Color.Black;
            label22.Location = new System.Drawing.Point(30, 16);
            label22.Name = "label22";
            label22.Size = new Size(43, 18);
            label22.TabIndex = 33;
            label22.Text = "Help";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.FromArgb(255, 192, 255);
            label1.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Red;
            label1.Location = new System.Drawing.Point(372, 368);
            label1.Name = "label1";
            label1.Size = new Size(207, 15);
            label1.TabIndex = 32;
            label1.Text = "Configure Backup Reference Server";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.FromArgb(255, 192, 192);
            label5.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Red;
            label5.Location = new System.Drawing.Point(511, 42);
            label5.Name = "label5";
            label5.Size = new Size(103, 18);
            label5.TabIndex = 15;
            label5.Text = "Configure Backup Reference Server";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.FromArgb(255, 192, 255);
            label9.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Red;
            label9.Location = new System.Drawing.Point(372, 389);
            label9.Name="label9";
            label9.Size = new Size(199, 15);
            label9.TabIndex = 31;
            label9.Text = "Configure Backup Reference Server";
            // 
            // backcomp
            // 
            backcomp.BackColor = Color.Honeydew;
            backcomp.DropDownStyle = ComboBoxStyle.DropDownList;
            backcomp.FlatStyle = FlatStyle.Flat;
            backcomp.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            backcomp.ForeColor = Color.MediumVioletRed;
            backcomp.FormattingEnabled = true;
            backcomp.Location = new System.Drawing.Point(136, 167);
            backcomp.Name = "backcomp";
            backcomp.Size = new Size(218, 21);
            backcomp.TabIndex = 5;
            backcomp.SelectedIndexChanged += new EventHandler(backcomp_SelectedIndexChanged);
            backcomp.KeyDown += new KeyEventHandler(backcomp_KeyDown);
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(255, 255, 192);
            button1.Enabled = false;
            button1.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Yellow;
            button1.Location = new System.Drawing.Point(7, 11);
            button1.Name = "button1";
            button1.Size = new Size(145, 25);
            button1.TabIndex = 37;
            button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            button2.BackColor = Color.White;
            button2.Enabled = false;
            button2.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.White;
            button2.Location = new System.Drawing.Point(163, 287);
            button2.Name = "button2";
            button2.Size = new Size(174, 35);
            button2.TabIndex = 36;
            button2.TextAlign = ContentAlignment.MiddleLeft;
            button2.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.FromArgb(60, 179, 113);
            label10.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.White;
            label10.Location = new System.Drawing.Point(38, 17);
            label10.Name = "label10";
            label10.Size = new Size(99, 18);
            label10.TabIndex = 16;
            label10.Text = "Login Type :";
            // 
            // pictureBox7
            // 
            pictureBox7.BackColor = Color.FromArgb(255, 255, 192);
            pictureBox7.Image = (Image)resources.GetObject("pictureBox7.Image");
            pictureBox7.Location = new System.Drawing.Point(870, 131);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(78, 74);
            pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox7.TabIndex = 34;
            pictureBox7.TabStop = false;
            // 
            // label18
            // 
            label18.BackColor = Color.White;
            label18.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.ForeColor = Color.FromArgb(255, 0, 0);
            label18.Location = new System.Drawing.Point(510, 17);
            label18.Name = "label18";
            label18.Size = new Size(105, 18);
            label18.TabIndex = 36;
            label18.Text = "Server Name";
            label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            label19.BackColor = Color.White;
            label19.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.ForeColor = Color.Maroon;
            label19.Location = new System.Drawing.Point(139, 128);
            label19.Name = "label19";
            label19.Size = new Size(714, 35);
            label19.TabIndex = 33;
            label19.Text = "   Select Login Scheme for your Company";
            label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer3
            // 
            timer3.Enabled = true;
            timer3.Interval = 250;
            timer3.Tick += new EventHandler(timer3_Tick_4);
            // 
            // ITSLogin
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(950, 498);
            Controls.Add(label18);
            Controls.Add(label19);
            Controls.Add(pictureBox7);
            Controls.Add(label10);
            Controls.Add(panel1);
            Controls.Add(label8);
            Controls.Add(panel3);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(button4);
            Controls.Add(panel2);
            Controls.Add(label6);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ITSLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITS 1.2 Logins";
            Load += new EventHandler(ITSLogin_Load);
            FormClosed += new FormClosedEventHandler(ITSLogin_FormClosed);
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
            ((System.ComponentModel.ISupportInitialize)HelpTopicGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
