/*
 * A Windows Forms login screen. On load it reads three saved preferences from a settings text file
 * into AppShared and sets the matching combo boxes. It then checks that the machine is registered;
 * if it is not, it stops there with the login fields left as they are. If registered,
 * Compnay_BranchSelection fills the company and branch lists from the server and stores the
 * default session values in AppShared. A BackgroundWorker then fetches home page data off the UI
 * thread, and its completion handler may download a home page image into AppShared.HomeIMG.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class ITSLogin : Form
    {
        /// <summary>
        /// Filled in Compnay_BranchSelection from AppShared.GetNewGuid_SysName and sent to the
        /// server to look up the registered branches.
        /// </summary>
        String AgentBranchCode;
        string AgentBranchUserCode;
        DataTable dtCompanyBranches;
        DataTable dtCompany;
        /// <summary>
        /// Raised around DataSource assignments to the combo boxes, because binding changes the
        /// selected item while the lists are still being built.
        /// </summary>
        Boolean IsDataBinding;
        Boolean ISLogOut;
        DataTable dtBranches;
        DataTable dtUsers;
        /// <summary>
        /// Written by the worker thread in bgwORWHomeText_DoWork and checked afterwards on the UI
        /// thread in the completion handler; the constructor sets an empty DataSet, so it is not
        /// null before the worker runs.
        /// </summary>
        DataSet ds;
        BackgroundWorker bgwORWHomeText;
        DataTable dtCompanyData;
        DataTable dtBranchData;
        Boolean IsCompanyExists;
        Boolean IsitAutoUpdateEnable;
        Boolean suppressSelectionEvents;
        Boolean generateAllCache;

        private IContainer components;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Button button1;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private ProgressBar progressBar1;
        private Label lblUserDetails_LastBranch;
        private Label label3;
        private Panel panel2;
        private Label label4;
        private Label lblCopyRightYear;
        private Timer timerOpeningForm;
        private Timer ClosingTimer;
        private PictureBox pictureBox3;
        private LinkLabel linkLabel1;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private ComboBox cbTheme;
        private Label label5;
        private ComboBox cmbCompany;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private ComboBox cmbIsSetCurrentDayAsLogInDate;
        private Label label10;
        private Button button2;
        private Button button3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private ComboBox cmbPrintReportID;
        private Label label11;
        private Panel panel3;
        private Button button4;
        private Button button5;
        private ComboBox cmbBranch;
        private Label lblCompanyAlis;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private PictureBox pictureBox6;
        private Label label16;
        private Label lblDestkTopHelpLineNo;
        private Timer timer1;
        private Panel panel4;
        private PictureBox pictureBox7;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;

        public ITSLogin()
        {
            AgentBranchCode = "";
            AgentBranchUserCode = "";
            dtCompanyBranches = new DataTable();
            dtCompany = new DataTable();
            dtBranches = new DataTable();
            dtUsers = new DataTable();
            ds = new DataSet();
            bgwORWHomeText = new BackgroundWorker();
            dtCompanyData = new DataTable();
            dtBranchData = new DataTable();

            InitializeComponent();

            lblDestkTopHelpLineNo.Text = AppShared.HelpLineNo;
            // These columns only shape the starting tables; Compnay_BranchSelection later replaces
            // both tables with copies of the server result.
            DataColumn dcUserType = dtCompanyBranches.Columns.Add("UserType", typeof(String));
            DataColumn dcOrw = dtCompanyBranches.Columns.Add("IS_ORW", typeof(int));

            DataColumn dcCompanyCode = dtBranches.Columns.Add("CompanyCode", typeof(String));
            DataColumn dcCompanyID = dtBranches.Columns.Add("ID", typeof(int));

            AppShared.MessageFromLogin = true;
            this.Text = "ITS Desk Top Agent " + AppShared.HelpLineNo;
            lblCopyRightYear.Text = AppShared.CopyRightYear;
        }

        private void ITSLogin_Load(object sender, EventArgs e)
        {
            // The settings file stores one value per line: theme id, set-current-date flag, then
            // print report id.
            String Filename = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + @"\AppSettings.txt";

            if (!File.Exists(Filename))
            {
                File.Create(Filename);
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(@Filename);
            }
            catch
            {
                AppShared.Theme_Id = AppShared.ConvertToInt32("2");
                AppShared.IsSetCurrentDate = AppShared.ConvertToBoolean("false");
                AppShared.PrintReportID = AppShared.ConvertToInt32("1");
            }
            String line = "";
            int i = 0;
            if (sr != null)
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (i == 0)
                    {
                        AppShared.Theme_Id = AppShared.ConvertToInt32(line);
                    }
                    else if (i == 2)
                    {
                        AppShared.IsSetCurrentDate = AppShared.ConvertToBoolean(line);
                    }

                    if (i == 4)
                    {
                        AppShared.PrintReportID = AppShared.ConvertToInt32(line);
                    }
                    // The counter moves in steps of 2, so 0, 2 and 4 match the first, second and
                    // third lines; lines after the third are read but ignored.
                    i = i + 2;
                }
                sr.Close();
            }

            // Theme ids start at 1 while combo indexes start at 0, so theme 2 selects index 1. The
            // print report id on the third line after this is used as the index directly.
            cbTheme.SelectedIndex = AppShared.Theme_Id - 1;
            cmbIsSetCurrentDayAsLogInDate.SelectedIndex = AppShared.ConvertToInt32(AppShared.IsSetCurrentDate);
            cmbPrintReportID.SelectedIndex = AppShared.PrintReportID;
            if (IsRegistrationDone())
            {
                txtUserName.Enabled = true;
                txtPassword.Enabled = true;
            }
            else
            {
                const string message = "This Computer Is Not Registered, So You Can't Use This Desk Top Agent";
                ITSMessageBox.Show(message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                txtUserName.Text = "";
                txtPassword.Text = "";
                txtUserName.Focus();
                return;
            }

            Compnay_BranchSelection();
            // Handlers are attached just before RunWorkerAsync so the completion handler is in
            // place when the work finishes.
            bgwORWHomeText.DoWork += bgwORWHomeText_DoWork;
            bgwORWHomeText.RunWorkerCompleted += bgwORWHomeText_RunWorkerCompleted;
            bgwORWHomeText.RunWorkerAsync();

            // Setting Enabled and then calling Stop leaves both timers stopped.
            timerOpeningForm.Enabled = true;
            timerOpeningForm.Stop();

            ClosingTimer.Enabled = true;
            ClosingTimer.Stop();

            Show();
            txtUserName.Focus();
        }

        private void bgwORWHomeText_DoWork(object sender, DoWorkEventArgs e)
        {
            // Table 5 of the fetched set holds the popup/home page rows; a missing table or a
            // failed fetch is logged and dt_PopUp keeps its earlier value.
            try
            {
                ds = ITSBGW.FetchHomePageText();
                AppShared.dt_PopUp = ds.Tables[5].Copy();
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Error On bgwORWHomeText_DoWork() : " + ex.ToString());
            }
        }
        private void bgwORWHomeText_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork. Only the first popup row is used, and only when
            // its type is "Image" and its URL is not blank.
            if (ds == null) return;
            try
            {
                if (AppShared.dt_PopUp != null)
                {
                    if (AppShared.dt_PopUp.Rows.Count >= 1)
                    {
                        if (AppShared.dt_PopUp.Rows[0]["HomePage_Type"].ToString() == "Image")
                        {
                            if (AppShared.dt_PopUp.Rows[0]["HomePageURL"].ToString().Trim() != "")
                            {
                                // The image is downloaded synchronously inside the completion
                                // handler. Any failure is swallowed, leaving AppShared.HomeIMG
                                // unchanged.
                                using (var client = new WebClient())
                                {
                                    client.Headers.Add("User-Agent", "Windows Service (Agent: " + AppShared.CurrentGalveVexAssembly);
                                    using (var stream = client.OpenRead(AppShared.dt_PopUp.Rows[0]["HomePageURL"].ToString()))
                                    {
                                        AppShared.HomeIMG = Image.FromStream(stream);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks the server for the branches registered to this machine. It binds cmbCompany and
        /// cmbBranch, then copies the first company's first branch into the AppShared session
        /// fields.
        /// </summary>
        public void Compnay_BranchSelection()
        {
            DataTable dtSelected = new DataTable();
            AgentBranchCode = AppShared.GetNewGuid_SysName();
            string strComputerName = System.Environment.MachineName;
            string strUserDomainName = System.Environment.UserDomainName;
            // WindowsUserName is also taken from the machine name, so the second and third
            // arguments carry the same value.
            string WindowsUserName = Environment.MachineName;
            dtSelected = ITSBGW.SelectBranchANDCompany(AgentBranchCode, WindowsUserName, strComputerName, strUserDomainName);
            dtCompanyBranches = dtSelected.Copy();
            // The full result is kept both on the form and in AppShared.dtRegisteredComBranch.
            AppShared.dtRegisteredComBranch = dtSelected.Copy();
            lblUserDetails_LastBranch.Text = "";
            if (dtSelected.Rows.Count > 0)
            {
                lblUserDetails_LastBranch.Text = "Last Branch Name : " + AppShared.SafeString(dtSelected.Rows[0]["LastBranchName"]);
                // DataMigrationDone on the first row chooses the mode. If it is true, the user
                // picks from all companies and branches. If not, one fixed branch is shown.
                Boolean showAllCompanies = AppShared.ConvertToBoolean(dtSelected.Rows[0]["DataMigrationDone"]);
                if (showAllCompanies)
                {
                    DataTable dtCompanyList = dtCompanyBranches.Copy();
                    DataView dv = dtCompanyList.DefaultView;
                    // ToTable with distinct=true keeps one row per company. For example, rows
                    // (A,1,X), (A,1,Y) and (B,2,Z) give two entries, A and B.
                    dtCompanyList = dv.ToTable(true, "CompanyName", "CompanyCode");
                    IsDataBinding = true;
                    cmbCompany.DataSource = dtCompanyList;
                    cmbCompany.DisplayMember = "CompanyName";
                    cmbCompany.ValueMember = "CompanyCode";
                    IsDataBinding = false;
                    dtBranches = dtCompanyBranches.Copy();
                    if (dtCompanyBranches.Rows.Count > 0)
                    {
                        // The filter compares numbers, so the branch list shows only rows whose
                        // CompanyCode equals the selected company, e.g. "CompanyCode =1".
                        dtBranches.DefaultView.RowFilter = "CompanyCode =" + AppShared.ConvertToInt32(cmbCompany.SelectedValue);
                        dtBranches = dtBranches.DefaultView.ToTable();
                    }
                    IsDataBinding = true;
                    cmbBranch.DataSource = dtBranches;
                    cmbBranch.DisplayMember = "BranchName";
                    cmbBranch.ValueMember = "ID";
                    IsDataBinding = false;
                    lblCompanyAlis.Text = AppShared.SafeString(dtCompanyBranches.Rows[0]["BranchName"]);
                }
                else
                {
                    IsDataBinding = false;
                    // Bound to every row, so a company appears once per branch. The branch list is
                    // unbound and holds only the first row's branch name as one item.
                    cmbCompany.DataSource = dtCompanyBranches;
                    cmbCompany.DisplayMember = "CompanyName";
                    cmbCompany.ValueMember = "CompanyCode";
                    IsDataBinding = false;
                    cmbBranch.DataSource = null;
                    cmbBranch.Items.Insert(0, AppShared.SafeString(dtSelected.Rows[0]["BranchName"]));
                    cmbBranch.SelectedIndex = 0;
                }
                if (dtCompanyBranches.Rows.Count > 0)
                {
                    int Branch_Id = 0;
                    Branch_Id = AppShared.ConvertToInt32(dtCompanyBranches.Rows[0]["CompanyCode"]);
                    // dtBranches is replaced here, but cmbBranch keeps the table assigned above.
                    // The session values come from the first row's company, whatever mode was
                    // used.
                    dtBranches = dtCompanyBranches.Copy();
                    dtBranches.DefaultView.RowFilter = "CompanyCode =" + Branch_Id;
                    dtBranches = dtBranches.DefaultView.ToTable();
                    if (dtBranches.Rows.Count > 0)
                    {
                        AppShared.Branch_Name = AppShared.SafeString(dtBranches.Rows[0]["BranchName"]);
                        AppShared.Branch_Id = AppShared.ConvertToInt32(dtBranches.Rows[0]["BranchCode"]);
                        AppShared.Company_Id = AppShared.ConvertToInt32(dtBranches.Rows[0]["CompanyCode"]);
                        AppShared.Branch_CityId = AppShared.ConvertToInt32(dtBranches.Rows[0]["CityID"]);
                        AppShared.CompanyName = AppShared.SafeString(dtBranches.Rows[0]["CompanyName"]);
                        // ID is the same column cmbBranch uses as its ValueMember, and UserID is
                        // the registered agent user for that branch.
                        AppShared.AgentBranchID = AppShared.ConvertToInt32(dtBranches.Rows[0]["ID"]);
                        AppShared.AgentBranchUserID = AppShared.ConvertToInt32(dtBranches.Rows[0]["UserID"]);
                    }
                }
            }
        }
    }
}
