/*
 * Runs the first screen of the GarlaNex client and decides whether this PC goes on to login, to a
 * registration request, to an update or to exit. On load it shows ITSLoader as a modal dialog,
 * then reads flags from AppShared: a new version starts the download and ends the process, and a
 * registered PC either opens ITSLogin if active or exits if inactive. An unregistered PC keeps the
 * form open for name, password and mail entry, with grey placeholder text managed by the Enter and
 * Leave handlers through each box's Tag. Submitting validates the boxes and calls
 * RegistrationForPC, which inserts a record through ITSBGW and then looks it up again by the key
 * from AppShared.GetNewGuid_SysName. If that lookup shows no active row, the form hides and opens
 * ITSRegRequest with the returned ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;


namespace GarlaNex
{
    /// <summary>
    /// Registration
    /// </summary>
    public class ITSRegistration : Form
    {
        /// <summary>
        /// Of these hardware fields, only mStrMachineName gets a real value
        /// (Environment.MachineName); the rest are set to empty strings before the insert.
        /// </summary>
        string mStrMachineName;
        string str_IPAddress;
        string str_MacAddress;
        string str_OSVersion;
        string str_ProcessorName;
        string str_HardDiskSerialNo;
        string str_CPUID;
        string str_MotherBoardId;
        string str_ProcessorId;
        string mStrUserName;
        string mStrPassword;
        string mStrMailID;
        /// <summary>
        /// Nothing in this class assigns this, so the insert always receives its default of 0.
        /// </summary>
        int mIntRegistrationStatus;
        /// <summary>
        /// Both fields hold the same GetNewGuid_SysName result, and both are passed to the insert.
        /// </summary>
        string mStrvaluationtable;
        string strvaluationtable;

        public ITSRegistration()
        {
            str_CPUID = "";
            mStrvaluationtable = string.Empty;
            strvaluationtable = string.Empty;
            InitializeComponent();


            // Set on every construction, before the form is shown.
            AppShared.MessageFromLogin = false;
        }
        /// <summary>
        ///  Show the loader, then update, log in or exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ITSRegistration_Load(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the AppShared flags below are read only after the loader
            // closes.
            ITSLoader itsLoader = new ITSLoader();
            itsLoader.ShowDialog();
            if (AppShared.NewVersionFound == true)
            {
                if (AppShared.RunDownloadApplication())
                {
                    Application.Exit();
                    // Kill ends the process at once, so nothing after this handler runs even if
                    // forms are still open.
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    //If Files can't copied and if check this variable wouldn't check condition
                    //again otherwise it will check the version
                    AppShared.NewVersionFound = false;
                    // Closes this form from inside its own Load handler when the download could
                    // not start.
                    this.Close();
                }
            }
            else
            {
                // If IsRegistered is false, neither branch runs and the form stays up for entry;
                // when login is shown, this form closes only after that modal dialog returns.
                if (AppShared.IsRegistered == true && AppShared.IsActive == true)
                {
                    ITSLogin itsLogin = new ITSLogin();
                    itsLogin.ShowDialog();
                    this.Close();
                }
                else if (AppShared.IsRegistered == true && AppShared.IsActive == false)
                {
                    Application.Exit();
                    Process.GetCurrentProcess().Kill();
                }

            }
        }
        /// <summary>
        /// Check the particular particular PC is Registered with an  ID or Not 
        /// </summary>
        /// <param name="ParaRegiID"></param>
        /// <returns></returns>
        public bool Check_Registration(out int ParaRegiID)
        {
            // Returns true only when the first matching row has IsActive equal to 1. ParaRegiID
            // takes that row's ID even when the row is inactive. For example, a row with ID 7 and
            // IsActive 0 gives false with ParaRegiID 7, and no rows gives false with 0.
            bool isRegistered = false;
            ParaRegiID = 0;
            mStrvaluationtable = "";
            str_IPAddress = "";
            mStrvaluationtable = AppShared.GetNewGuid_SysName();
            strvaluationtable = mStrvaluationtable;

            string strComputerName = Environment.MachineName;
            string mStrDomainName = Environment.UserDomainName;

            // strUserName also holds the machine name, so the same value goes in as both user and
            // computer name.
            string strUserName = Environment.MachineName;
            DataTable mDtbl_branch_Company = new DataTable();
            mDtbl_branch_Company = ITSBGW.SelectBranchANDCompany(
                    mStrvaluationtable,
                    strUserName, strComputerName, mStrDomainName);

            if (mDtbl_branch_Company.Rows.Count > 0)
            {
                // Only the first row is read; any further rows are ignored.
                ParaRegiID = AppShared.ConvertToInt32(mDtbl_branch_Company.Rows[0]["ID"]);
                if (AppShared.ConvertToInt32(mDtbl_branch_Company.Rows[0]["IsActive"]) == 1)
                {
                    isRegistered = true;
                }
            }
            return isRegistered;
        }
        /// <summary>
        /// Registration To The Particular System 
        /// </summary>
        /// <param name="paraRegiID"></param>
        /// <returns></returns>
        public bool RegistrationForPC(out int paraRegiID)
        {
            // Records this PC with the entered credentials and then repeats the Check_Registration
            // lookup to learn its ID and whether it is active.
            bool isRegistered = false;
            
            paraRegiID = 0;
            try
            {
                str_IPAddress = "";
                mStrMachineName = Environment.MachineName;
                str_MacAddress = "";
                str_OSVersion = "";
                str_ProcessorName = "";
                str_HardDiskSerialNo = "";
                str_CPUID = "";
                str_MotherBoardId = "";
                str_ProcessorId = "";
                // The name and password are trimmed before storing, but the mail text is stored as
                // typed.
                mStrUserName = txtComputerUserName.Text.Trim();
                mStrPassword = txtComputerPassword.Text.Trim();
                mStrMailID = txt_MailId.Text;
                mStrvaluationtable = AppShared.GetNewGuid_SysName();
                strvaluationtable = mStrvaluationtable;
                

                bool stsInsert = ITSBGW.InsertRecordForPcRegister(
                    mStrMachineName, str_IPAddress, str_MacAddress, str_OSVersion,
                    str_ProcessorName, str_ProcessorId, str_MotherBoardId, str_HardDiskSerialNo, str_CPUID, 0, mStrUserName, mStrPassword,
                    mStrMailID, mStrvaluationtable, strvaluationtable, AppShared.SafeString(AppShared.ITSVersion), mIntRegistrationStatus);

                DataTable mDtbl_branch_Company = new DataTable();
                string strMachineName = Environment.MachineName;
                string mStrDomainName = Environment.UserDomainName;

                string strUserName = Environment.MachineName;

                // The lookup runs after the insert so a row created just now can supply its ID.
                mDtbl_branch_Company = ITSBGW.SelectBranchANDCompany(
                        mStrvaluationtable,
                        strUserName, strMachineName, mStrDomainName);

                if (mDtbl_branch_Company.Rows.Count > 0)
                {
                    paraRegiID = AppShared.ConvertToInt32(mDtbl_branch_Company.Rows[0]["ID"]);
                    if (AppShared.ConvertToInt32(mDtbl_branch_Company.Rows[0]["IsActive"]) == 1)
                    {
                        isRegistered = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception shows its full text and the method returns false, with paraRegiID
                // still 0 unless it was already read from the row.
                MessageBox.Show(ex.ToString());
            }
            return isRegistered;
        }
        /// <summary>
        /// Open a New Form to Send Registration Request to Admin 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Each box is rejected when it is blank after trimming or still holds its placeholder;
            // the first failing box gets focus, and the handler stops there.
            if (txtComputerUserName.Text.Trim() == string.Empty || txtComputerUserName.Text == "Name")
            {
                string strMessageToDisplay = "Enter Valid UserName";
                ITSMessageBox.Show(strMessageToDisplay, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                txtComputerUserName.Focus();
                return;
            }
            if (txtComputerPassword.Text.Trim() == string.Empty || txtComputerPassword.Text == "Password")
            {
                string strMessageToDisplay = "Enter Valid Password";
                ITSMessageBox.Show(strMessageToDisplay, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                txtComputerPassword.Focus();
                return;                
            }
            if (txt_MailId.Text.Trim() == string.Empty || txt_MailId.Text == "Mail Id")
            {
                string strMessageToDisplay = "Enter Valid Mail Id";
                ITSMessageBox.Show(strMessageToDisplay, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                txt_MailId.Focus();
                return;
            }

            int registrationID = 0;
            // Only an inactive or missing registration leads on; when RegistrationForPC returns
            // true, this handler does nothing more.
            if(!RegistrationForPC(out registrationID))
            {

                //Hiding the Registration Windows Form
                this.Hide();
                // This form is hidden during the modal request dialog and is closed only after
                // that dialog is disposed.
                ITSRegRequest registrationRequestForm = new ITSRegRequest(registrationID);
                registrationRequestForm.ShowDialog();
                registrationRequestForm.Dispose();
                GC.Collect();

                this.Close();
            }
        }
        /// <summary>
        /// Move to next field 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtComputerUserName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next box in tab order: name, then password, then mail.
            if (e.KeyCode == Keys.Enter)
            {
                txtComputerPassword.Focus();
            }
        }
        /// <summary>
        /// Move to next or previous field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtComputerPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txt_MailId.Focus();
            }
            // Down moves one box back in tab order, here to the name box.
            if (e.KeyCode == Keys.Down)
            {
                txtComputerUserName.Focus();
            }
        }
        /// <summary>
        /// Move to RegisterPC click 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_MailId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the last box submits by calling the click handler directly, passing the
                // KeyEventArgs as EventArgs.
                btnRegister_Click(sender, e);
            }
            if (e.KeyCode == Keys.Down)
            {
                txtComputerPassword.Focus();
            }
        }
        /// <summary>
        /// Textbox Format upon entering
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTextBox_Enter_FormatText(object sender, EventArgs e)
        {
            // Clears the box only when its text matches a placeholder, ignoring case, so typed
            // text such as "name" is also cleared on re-entry. It then selects any remaining text
            // and switches to black.
            if ((sender as TextBox).Text.ToUpper() == "NAME" ||
                (sender as TextBox).Text.ToUpper() == "PASSWORD" ||
                (sender as TextBox).Text.ToUpper() == "MAIL ID")
                (sender as TextBox).Text = "";
            (sender as TextBox).SelectionStart = 0;
            (sender as TextBox).SelectionLength = (sender as TextBox).Text.Length;
            (sender as TextBox).ForeColor = Color.Black;
        }

        /// <summary>
        /// Textbox Format upon leaving
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTextBox_Leave_FormatText(object sender, EventArgs e)
        {
            // Restores the placeholder named by the Tag only when the box is fully empty; text
            // made only of spaces stays as it is.
            if ((sender as TextBox).Text == "")
            {
                if (AppShared.SafeString((sender as TextBox).Tag) == "Name")
                {
                    (sender as TextBox).Text = "Name";
                    (sender as TextBox).ForeColor = Color.LightGray;
                }
                if (AppShared.SafeString((sender as TextBox).Tag) =="Mail Id")
                {
                    (sender as TextBox).Text = "Mail Id";
                    (sender as TextBox).ForeColor = Color.LightGray;
                }
                if (AppShared.SafeString((sender as TextBox).Tag) == "Password")
                {
                    (sender as TextBox).Text = "Password";
                    (sender as TextBox).ForeColor = Color.LightGray;
                }
            }
        }
        /// <summary>
        /// Open the web page 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens it in the
            // default browser.
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose() rather than from a finalizer,
        /// then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSRegistration));
            this.txtComputerUserName = new System.Windows.Forms.TextBox();
            this.txtComputerPassword = new System.Windows.Forms.TextBox();
            this.txt_MailId = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbxITSLogo = new System.Windows.Forms.PictureBox();
            this.pbxReg = new System.Windows.Forms.PictureBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblregister = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblMailId = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblRegistrationStatus = new System.Windows.Forms.Label();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblMAC = new System.Windows.Forms.Label();
            this.lblOS = new System.Windows.Forms.Label();
            this.lblCPUID = new System.Windows.Forms.Label();
            this.lblMAC1 = new System.Windows.Forms.Label();
            this.lblProcessor = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxITSLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtComputerUserName
            // 
            this.txtComputerUserName.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.txtComputerUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtComputerUserName.Font = new System.Drawing.Font("MS Reference Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.txtComputerUserName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtComputerUserName.Location = new System.Drawing.Point(133, 121);
            this.txtComputerUserName.MaxLength = 20;
            this.txtComputerUserName.Name = "txtComputerUserName";
            this.txtComputerUserName.Size = new System.Drawing.Size(163, 19);
            this.txtComputerUserName.TabIndex = 0;
            this.txtComputerUserName.Tag = "Name";
            this.txtComputerUserName.Text = "Name";
            this.txtComputerUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComputerUserName_KeyDown);
            this.txtComputerUserName.Leave += new System.EventHandler(this.myTextBox_Leave_FormatText);
            this.txtComputerUserName.Enter += new System.EventHandler(this.myTextBox_Enter_FormatText);
            // 
            // txtComputerPassword
            // 
            this.txtComputerPassword.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.txtComputerPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtComputerPassword.Font = new System.Drawing.Font("MS Reference Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.txtComputerPassword.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtComputerPassword.Location = new System.Drawing.Point(133, 171);
            this.txtComputerPassword.MaxLength = 20;
            this.txtComputerPassword.Name = "txtComputerPassword";
            this.txtComputerPassword.Size = new System.Drawing.Size(163, 19);
            this.txtComputerPassword.TabIndex = 1;
            this.txtComputerPassword.Tag = "Password";
            this.txtComputerPassword.Text = "Password";
            this.txtComputerPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComputerPassword_KeyDown);
            this.txtComputerPassword.Leave += new System.EventHandler(this.myTextBox_Leave_FormatText);
            this.txtComputerPassword.Enter += new System.EventHandler(this.myTextBox_Enter_FormatText);
            // 
            // txt_MailId
            // 
            this.txt_MailId.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.txt_MailId.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txt_MailId.Font = new System.Drawing.Font("MS Reference Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.txt_MailId.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txt_MailId.Location = new System.Drawing.Point(133, 147);
            this.txt_MailId.MaxLength = 50;
            this.txt_MailId.Name = "txt_MailId";
            this.txt_MailId.Size = new System.Drawing.Size(163, 19);
            this.txt_MailId.TabIndex = 2;
            this.txt_MailId.Tag = "Mail Id";
            this.txt_MailId.Text = "Mail Id";
            this.txt_MailId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_MailId_KeyDown);
            this.txt_MailId.Leave += new System.EventHandler(this.myTextBox_Leave_FormatText);
            this.txt_MailId.Enter += new System.EventHandler(this.myTextBox_Enter_FormatText);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Eras Bold ITC", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (31)))), ((int) (((byte) (164)))), ((int) (((byte) (36)))));
            this.lblTitle.Location = new System.Drawing.Point(108, 92);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(188, 30);
            this.lblTitle.TabIndex = 63;
            this.lblTitle.Text = "Inspection Touch";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbxITSLogo
            // 
            this.pbxITSLogo.Image = ((System.Drawing.Image) (resources.GetObject("pbxITSLogo.Image")));
            this.pbxITSLogo.Location = new System.Drawing.Point(117, 55);
            this.pbxITSLogo.Name = "pbxITSLogo";
            this.pbxITSLogo.Size = new System.Drawing.Size(167, 37);
            this.pbxITSLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxITSLogo.TabIndex = 62;
            this.pbxITSLogo.TabStop = false;
            // 
            // pbxReg
            // 
            this.pbxReg.Image = ((System.Drawing.Image) (resources.GetObject("pbxReg.Image")));
            this.pbxReg.Location = new System.Drawing.Point(20, 77);
            this.pbxReg.Name = "pbxReg";
            this.pbxReg.Size = new System.Drawing.Size(62, 57);
            this.pbxReg.TabIndex = 64;
            this.pbxReg.TabStop = false;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.SeaGreen;
            this.btnRegister.Enabled = false;
            this.btnRegister.Font = new System.Drawing.Font("MS Reference Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Location = new System.Drawing.Point(186, 212);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(110, 25);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRegister.UseVisualStyleBackColor = false;
            // 
            // lblregister
            // 
            this.lblregister.AutoSize = true;
            this.lblregister.BackColor = System.Drawing.Color.Transparent;
            this.lblregister.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblregister.ForeColor = System.Drawing.Color.Black;
            this.lblregister.Location = new System.Drawing.Point(133, 97);
            this.lblregister.Name = "lblregister";
            this.lblregister.Size = new System.Drawing.Size(45, 16);
            this.lblregister.TabIndex = 69;
            this.lblregister.Text = "Name";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(133, 147);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 16);
            this.lblPassword.TabIndex = 70;
            this.lblPassword.Text = "Password";
            // 
            // lblMailId
            // 
            this.lblMailId.AutoSize = true;
            this.lblMailId.BackColor = System.Drawing.Color.Transparent;
            this.lblMailId.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblMailId.ForeColor = System.Drawing.Color.Black;
            this.lblMailId.Location = new System.Drawing.Point(133, 171);
            this.lblMailId.Name = "lblMailId";
            this.lblMailId.Size = new System.Drawing.Size(52, 16);
            this.lblMailId.TabIndex = 71;
            this.lblMailId.Text = "Mail Id";
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.ForestGreen;
            this.btnLogin.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.btnLogin.ForeColor = System.Drawing.Color.Yellow;
            this.btnLogin.Location = new System.Drawing.Point(20, 250);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 27);
            this.btnLogin.TabIndex = 27;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblRegistrationStatus
            // 
            this.lblRegistrationStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblRegistrationStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRegistrationStatus.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblRegistrationStatus.ForeColor = System.Drawing.Color.Black;
            this.lblRegistrationStatus.Location = new System.Drawing.Point(122, 139);
            this.lblRegistrationStatus.Name = "lblRegistrationStatus";
            this.lblRegistrationStatus.Size = new System.Drawing.Size(24, 24);
            this.lblRegistrationStatus.TabIndex = 97;
            // 
            // lblMachineName
            // 
            this.lblMachineName.BackColor = System.Drawing.Color.Transparent;
            this.lblMachineName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMachineName.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblMachineName.ForeColor = System.Drawing.Color.Black;
            this.lblMachineName.Location = new System.Drawing.Point(122, 139);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(24, 24);
            this.lblMachineName.TabIndex = 98;
            // 
            // lblIP
            // 
            this.lblIP.BackColor = System.Drawing.Color.Transparent;
            this.lblIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIP.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblIP.ForeColor = System.Drawing.Color.Black;
            this.lblIP.Location = new System.Drawing.Point(122, 139);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(24, 24);
            this.lblIP.TabIndex = 99;
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.BackColor = System.Drawing.Color.ForestGreen;
            this.lblMAC.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            this.lblMAC.ForeColor = System.Drawing.Color.White;
            this.lblMAC.Location = new System.Drawing.Point(122, 139);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(52, 14);
            this.lblMAC.TabIndex = 100;
            this.lblMAC.Text = "Machine ID";
            // 
            // lblOS
            // 
            this.lblOS.BackColor = System.Drawing.Color.Transparent;
            this.lblOS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOS.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblOS.ForeColor = System.Drawing.Color.Black;
            this.lblOS.Location = new System.Drawing.Point(122, 139);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(24, 24);
            this.lblOS.TabIndex = 101;
            // 
            // lblCPUID
            // 
            this.lblCPUID.BackColor = System.Drawing.Color.Transparent;
            this.lblCPUID.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblCPUID.ForeColor = System.Drawing.Color.DimGray;
            this.lblCPUID.Location = new System.Drawing.Point(122, 139);
            this.lblCPUID.Name = "lblCPUID";
            this.lblCPUID.Size = new System.Drawing.Size(24, 24);
            this.lblCPUID.TabIndex = 104;
            this.lblCPUID.Text = "CPU ID";
            this.lblCPUID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMAC1
            // 
            this.lblMAC1.AutoSize = true;
            this.lblMAC1.BackColor = System.Drawing.Color.Transparent;
            this.lblMAC1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblMAC1.ForeColor = System.Drawing.Color.DimGray;
            this.lblMAC1.Location = new System.Drawing.Point(122, 139);
            this.lblMAC1.Name = "lblMAC1";
            this.lblMAC1.Size = new System.Drawing.Size(60, 14);
            this.lblMAC1.TabIndex = 105;
            this.lblMAC1.Text = "MACAddress";
            // 
            // lblProcessor
            // 
            this.lblProcessor.BackColor = System.Drawing.Color.Transparent;
            this.lblProcessor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProcessor.Font = new System.Drawing.Font("MS Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.lblProcessor.ForeColor = System.Drawing.Color.Black;
            this.lblProcessor.Location = new System.Drawing.Point(122, 139);
            this.lblProcessor.Name = "lblProcessor";
            this.lblProcessor.Size = new System.Drawing.Size(24, 24);
            this.lblProcessor.TabIndex = 106;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.linkLabel.LinkColor = System.Drawing.Color.Black;
            this.linkLabel.Location = new System.Drawing.Point(132, 281);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(87, 17);
            this.linkLabel.TabIndex = 108;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "www.vendor.example";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WebAddress_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-1, 271);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(333, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 107;
            this.pictureBox1.TabStop = false;
            // 
            // ITSRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(328, 307);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMAC);
            this.Controls.Add(this.lblOS);
            this.Controls.Add(this.lblProcessor);
            this.Controls.Add(this.lblMAC1);
            this.Controls.Add(this.lblCPUID);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.lblMachineName);
            this.Controls.Add(this.lblRegistrationStatus);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblMailId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblregister);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.pbxITSLogo);
            this.Controls.Add(this.pbxReg);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txt_MailId);
            this.Controls.Add(this.txtComputerPassword);
            this.Controls.Add(this.txtComputerUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.ITSRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxITSLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// This stays null unless components are added to it, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtComputerUserName;
        private System.Windows.Forms.TextBox txtComputerPassword;
        private System.Windows.Forms.TextBox txt_MailId;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pbxITSLogo;
        private System.Windows.Forms.PictureBox pbxReg;
        /// <summary>
        /// This button starts disabled and has no Click handler attached.
        /// </summary>
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblregister;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblMailId;
        /// <summary>
        /// Its Click event is wired to btnRegister_Click, so pressing LOGIN runs the same
        /// validation and registration steps.
        /// </summary>
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblRegistrationStatus;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblProcessor;
        private System.Windows.Forms.Label lblMAC1;
        private System.Windows.Forms.Label lblCPUID;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Label lblMAC;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
