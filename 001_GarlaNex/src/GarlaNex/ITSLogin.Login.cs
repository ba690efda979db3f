/*
 * Drives the login form. Choosing a company code filters the loaded company table down to that
 * company's branch row and copies its IDs into AppShared. The login button then checks those IDs
 * and the typed credentials through ITSBGW, stores the returned agent details in AppShared, starts
 * a companion program, checks the build version and records usage. In production it also loads
 * database credentials, and it shows any pop-up content before starting the update timer. A
 * company must be selected before login, because VerifyAgentLogin reads the Company_Id and
 * AgentBranchID set here. IsRegistrationDone is a separate check of whether this machine is
 * registered and active.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using GarlaNex;

namespace GarlaNex
{
    public partial class ITSLogin : Form
    {
        #region Events

        /// <summary>
        /// Returns at once while IsCompanyExists is set, which is true while cbCompanyName is being
        /// rebound below. It also returns when no company rows were loaded, so the filtering below
        /// never runs on an empty table.
        /// </summary>
        private void cbCompanyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exit Function
            if (IsCompanyExists || dtCompanyData.Rows.Count == 0)
            {
                return;
            }

            // Clear UserName and UserPassword
            txtUserName.Text = "";
            // Clears both fields so credentials typed for the previous company are not sent with
            // the new selection.
            txtUserPassword.Text = "";

            // Object Initialization
            dtBranchData = dtCompanyData.Copy();
            // The filtering works on a copy, so dtCompanyData's own default view stays unfiltered.
            // The selected value is converted to an integer, so a selection of 5 gives the
            // expression "<PrimaryKeyName>=5".
            dtBranchData.DefaultView.RowFilter = AppShared.PrimaryKeyName + "=" + AppShared.ConvertToInt32(cbCompanyCode.SelectedValue);
            // ToTable keeps only the rows that pass the filter, so dtBranchData holds just the
            // selected company's rows.
            dtBranchData = dtBranchData.DefaultView.ToTable();

            // IsCompanyExists = True
            IsCompanyExists = true;

            // cbCompanyName
            cbCompanyName.DataSource = dtBranchData;
            cbCompanyName.DisplayMember = AppShared.TableColumns.DisplayMember_DatabaseColumn.ToString();
            cbCompanyName.ValueMember = AppShared.TableColumns.ValueMember_DatabaseColumn.ToString();

            // IsCompanyExists = False
            IsCompanyExists = false;

            // Only the first filtered row feeds the shared state. If the filter matches nothing,
            // the AppShared values from an earlier selection stay as they were.
            if (dtBranchData.Rows.Count > 0)
            {
                // Initialize Shared
                AppShared.Branch_Name = AppShared.SafeString(dtBranchData.Rows[0][AppShared.TableColumns.DisplayMember_DatabaseColumn.ToString()]);
                AppShared.RegistrationID = AppShared.ConvertToInt32(dtBranchData.Rows[0][AppShared.TableColumns.ValueMember_DatabaseColumn.ToString()]);
                // Shows the value column's name, a dash and the ID, for example "<column>-12" when
                // RegistrationID is 12.
                lblCode.Text = AppShared.TableColumns.ValueMember_DatabaseColumn.ToString() + "-" + AppShared.RegistrationID;

                AppShared.Branch_Id = AppShared.ConvertToInt32(dtBranchData.Rows[0][AppShared.BRM_ID.ToString()]);
                AppShared.Company_Id = AppShared.ConvertToInt32(dtBranchData.Rows[0][AppShared.CompanyManagement_CompanyId.ToString()]);
                AppShared.Branch_CityId = AppShared.ConvertToInt32(dtBranchData.Rows[0][AppShared.BRM_CityId.ToString()]);

                AppShared.CompanyName = AppShared.SafeString(dtBranchData.Rows[0]["CompanyName"]);
                // AgentBranchID takes the same column value as RegistrationID; btnLogin_Click
                // passes it to VerifyAgentLogin and then overwrites it with the value the login
                // returns.
                AppShared.AgentBranchID = AppShared.ConvertToInt32(dtBranchData.Rows[0][AppShared.TableColumns.ValueMember_DatabaseColumn.ToString()]);
            }

            return;
        }

        /// <summary>
        /// Returns true only when the lookup yields at least one row and that row's active column
        /// equals 1. A missing row, an inactive row or any exception gives false.
        /// AppShared.MachineID is always refreshed, and RegistrationID is set even when the machine
        /// is inactive.
        /// </summary>
        public bool IsRegistrationDone()
        {
            bool IsReturn = false;

            try
            {
                AppShared.MachineID = AppShared.GetNewGuid_SysName();

                var NU = AppShared.MachineID;

                string MachineName = Environment.MachineName;
                string MachineDomain = Environment.UserDomainName;
                string userName = Environment.MachineName;
                DataTable dtMachine = new DataTable();

                // The machine is looked up by its generated ID together with the machine and
                // domain names.
                dtMachine = ITSBGW.SelectBranchANDCompany(AppShared.MachineID, userName, MachineName, MachineDomain);

                if (dtMachine.Rows.Count > 0)
                {
                    AppShared.RegistrationID = AppShared.ConvertToInt32(dtMachine.Rows[0][AppShared.TableColumns.ValueMember_DatabaseColumn.ToString()]);

                    if (AppShared.ConvertToInt32(dtMachine.Rows[0][AppShared.BRM_IsActive.ToString()]) == 1)
                    {
                        IsReturn = true; // Machine is Already Registered in System
                    }
                }
            }
            catch
            {
                IsReturn = false; // Error - please restart Application
            }
            return IsReturn;
        }

        /// <summary>
        /// Event Generated when User Login button click
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            DataTable dt_Login = new DataTable();

            // Reset here, so the online credential check below always runs for this click.
            AppShared.IsOnlyOfflineBooking = false;

            string CompErrorMsg;
            // Input is compared after trimming, so fields holding only spaces count as empty. When
            // both fields are empty, one combined message is shown instead of two separate ones.
            if (txtUserName.Text.Trim() == "")
            {
                if (txtUserPassword.Text.Trim() == "")
                {
                    CompErrorMsg = "Please select Company Name and Enter User Name / Password to Login";
                    ITSMessageBox.Show(CompErrorMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                    txtUserPassword.Text = "";

                    txtUserName.Focus();
                    return;
                }
            }

            string ubicodeErrorMsg;
            if (txtUserName.Text.Trim() == "")
            {
                ubicodeErrorMsg = "Please Enter User Name to Login";
                ITSMessageBox.Show(ubicodeErrorMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);

                txtUserName.Focus();
                return;
            }

            string emtyMsg;
            if (txtUserPassword.Text.Trim() == "")
            {
                emtyMsg = "Please Enter User Password to Login";
                ITSMessageBox.Show(emtyMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);

                txtUserPassword.Focus();
                return;
            }

            if (AppShared.IsOnlyOfflineBooking == false)
            {
                // Uses the Company_Id and AgentBranchID set by the company selection, and sends
                // both the user name and the password trimmed.
                dt_Login = ITSBGW.VerifyAgentLogin(AppShared.Company_Id, AppShared.AgentBranchID, txtUserName.Text.Trim(), txtUserPassword.Text.Trim());
            }

            string passMsg;
            string CompMsg;
            // Exactly one matching row means success. More than one row is rejected as ambiguous,
            // and zero rows means the credentials are wrong; both failures clear the password and
            // return.
            if (dt_Login.Rows.Count == 1)
            {
                AppShared.Time2 = DateTime.Now.ToString("hh:mm:ss");
                AppShared.CurrentUserPassword = txtUserPassword.Text.Trim();
                AppShared.CurrentUserName = txtUserName.Text.Trim();
                AppShared.Agent_Name = (AppShared.SafeString(dt_Login.Rows[0]["Agent_Name"]) == null ? "" : AppShared.SafeString(dt_Login.Rows[0]["Agent_Name"]));
                AppShared.Agent_ID = AppShared.ConvertToInt32(dt_Login.Rows[0]["Agent_ID"]);
                AppShared.CAM_CompanyAgentID = AppShared.ConvertToInt32(dt_Login.Rows[0]["CAM_CompanyAgntID"]);
                AppShared.CompanyCode = (AppShared.SafeString(dt_Login.Rows[0]["CM_CompanyCode"]) == null ? "" : AppShared.SafeString(dt_Login.Rows[0]["CM_CompanyCode"]));
                AppShared.Agent_CityID = AppShared.ConvertToInt32(dt_Login.Rows[0]["Agent_CityId"]);
                AppShared.Agent_CityName = AppShared.SafeString(dt_Login.Rows[0]["CityName"]);
                AppShared.Branch_User_Id = AppShared.ConvertToInt32(dt_Login.Rows[0]["Branch_UserId"].ToString());
                AppShared.AgentBranchID = AppShared.ConvertToInt32(dt_Login.Rows[0]["AgentBranchID"]);
                AppShared.AgentBranchUserID = AppShared.ConvertToInt32(dt_Login.Rows[0]["AgentBranchUserID"]);
                // These values replace the branch IDs taken from the company selection, so later
                // code sees the branch the agent belongs to.
                AppShared.Branch_Id = AppShared.ConvertToInt32(dt_Login.Rows[0]["Branch_Id"]);
                AppShared.Branch_User_Id = AppShared.ConvertToInt32(dt_Login.Rows[0]["Branch_UserId"]);
                AppShared.AgentPasswordChangeDate = AppShared.SafeString(dt_Login.Rows[0]["Agent_PasswordChangeDate"]);
                AppShared.ABRM_AllowCargoBooking = AppShared.ConvertToInt32(dt_Login.Rows[0]["ABRM_AllowCargoBooking"]);
                AppShared.XK_AgentCargoLoginURL = AppShared.SafeString(dt_Login.Rows[0]["XK_AgentCargoLoginURL"]);
                AppShared.CargoLabelText = AppShared.SafeString(dt_Login.Rows[0]["CargoLabelText"]);
                // Theme_Id is 1-based, so the first theme (index 0) gives 1. IsSetCurrentDate is
                // true only when the second date type ("Current date") is chosen, the order
                // ITSLogin_Load and ITSChangeSetting use.
                AppShared.Theme_Id = AppShared.ConvertToInt32(cbThemes.SelectedIndex + 1);
                AppShared.DefaultBookingType = 0;
                AppShared.IsSetCurrentDate = (cbDateType.SelectedIndex == 1 ? true : false);
                AppShared.PrintReportID = cbPrintType.SelectedIndex;
                // Starts ROTCS.exe from the object folder under the application directory, before
                // the version check below.
                RunApplication(AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + @"ROTCS.exe");

            }
            else
            {
                if (dt_Login.Rows.Count > 1)
                {
                    CompMsg = "There Are More than One User with Same User Id and Password, Please Contact Administrator and Reverify Your Credentials.";
                    ITSMessageBox.Show(CompMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                    txtUserPassword.Text = "";

                    txtUserName.Focus();
                    return;
                }

                passMsg = "Please Enter Correct User Name and Password";
                ITSMessageBox.Show(passMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtUserPassword.Text = "";

                txtUserName.Focus();
                return;
            }

            // Starts as true and is then set by the server's answer for the major, build and
            // revision numbers. Any exception counts as an outdated version, so the update path
            // runs.
            AppShared.VersionOK = true;
            try
            {
                System.Reflection.Assembly ver = System.Reflection.Assembly.GetExecutingAssembly();
                System.Version ver1 = ver.GetName().Version;
                int ver_Build = AppShared.ConvertToInt32(ver1.Build.ToString());
                int ver_Revision = AppShared.ConvertToInt32(ver1.Revision.ToString());
                AppShared.VersionOK = ITSBGW.ITSVersionStatus(AppShared.ConvertToInt32(ver1.Major.ToString()), ver_Build, ver_Revision);
                AppShared.CurrentGalveVexAssembly = AppShared.SafeString(ver1);
            }
            catch (Exception ex)
            {
                AppShared.VersionOK = false;
                AppShared.ErrorLog("Version Compare Issue: " + ex.ToString());
            }

            if (AppShared.VersionOK == false)
            {
                // Shows the notice and starts the download; the method does not return here, so
                // the login steps below still run.
                ITSMessageBox.Show("New Version is Available, You need to Update with New Version", "Update Available", ITSMessageBox.MessageIcon.Information);
                AppShared.RunDownloadApplication();
            }

            string UserName = "";
            string Password = "";

            if ((AppShared.OnDatabase == AppShared.ConnectionType.Production) == true)
            {
                // Fetches the desk application's database user and password for the company; only
                // production connections do this.
                ITSBGW.GetDeskAppUser_Password(AppShared.Company_Id, 1869, out UserName, out Password);

                if (UserName == "" || Password == "")
                {
                    ITSMessageBox.Show("Database is Not Configured Properly, Contact Administrator, Telephone Number: " + AppShared.HelpLineNo, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    Application.Exit();
                }
                else
                {
                    if (UserName != "")
                    {
                        if (Password != "")
                        {
                            AppShared.CurrentDatabase.User = UserName;
                            AppShared.CurrentDatabase.Password = Password;
                        }
                    }
                }
            }


            // Disables the button so a second click cannot repeat the steps below; DoEvents lets
            // the form repaint first.
            IsitAutoUpdateEnable = true;
            btnLogin.Enabled = false;
            Application.DoEvents();

            string PessageRef = AppShared.GetNewGuid_SysName();
            // Records the running version against this machine's RegistrationID.
            ITSBGW.UpdateComputerLogin_Version(AppShared.SafeString(AppShared.ITSVersion), AppShared.RegistrationID);

            string MachineName = Environment.MachineName;
            string MachineDomain = Environment.UserDomainName;
            // Each text value goes through SqlText so it can sit inside a quoted literal in the
            // command text; RegistrationID is an integer and is appended unquoted.
            ITSBGW.ExecuteStoreProcedure("P_InsertUsageData '" + SqlText(MachineName) + "','" + SqlText(MachineDomain) + "','" + SqlText(AppShared.CurrentGalveVexAssembly) + "'," + AppShared.RegistrationID);

            // Outside production both values are still empty, so the current database credentials
            // are left as they are.
            if (UserName != "" && Password != "")
            {
                AppShared.CurrentDatabase.User = UserName;
                AppShared.CurrentDatabase.Password = Password;
            }

            // Each company gets its own XML file named by its ID, for example Company_Id 7 gives
            // "<base><folder>7.xml".
            AppShared.ITSXmlFilePath = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + AppShared.Company_Id + ".xml";

            pnlUpdate.Enabled = true;
            pnlLoading.BorderStyle = BorderStyle.None;
            Application.DoEvents();

            // The label is given the same size and position as pbUpdate. The PM_TypeCode of the
            // first pop-up row decides whether the rows appear in a text grid or an image is
            // shown.
            if (AppShared.dt_PopUp.Rows.Count > 0)
            {
                lblUpdate.Width = pbUpdate.Width;
                lblUpdate.Height = pbUpdate.Height;
                lblUpdate.Location = pbUpdate.Location;
                lblUpdate.Visible = true;

                if (AppShared.dt_PopUp.Rows[0]["PM_TypeCode"].ToString() == "TXT")
                {
                    TextPopUp1.AutoGenerateColumns = true;
                    TextPopUp1.Visible = true;
                    TextPopUp1.Dock = DockStyle.Fill;
                    pnlTextPopUp.Width = lblUpdate.Width - 50;
                    TextPopUp1.DataSource = AppShared.dt_PopUp;
                }
                if (AppShared.dt_PopUp.Rows[0]["PM_TypeCode"].ToString() == "IMG")
                {
                    pbImgUrl.Visible = true;
                    pbImgUrl.Dock = DockStyle.Fill;
                    // The image is assigned only when HomeIMG has been loaded; otherwise the
                    // picture box is shown empty.
                    if (AppShared.HomeIMG != null)
                    {
                        pbImgUrl.Image = AppShared.HomeIMG;
                    }
                }
            }

            // Started last, after every shared value above has been set.
            tmrUpdate.Enabled = true;
            tmrUpdate.Start();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal; for example
        /// a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Starts the given program when its file exists; a missing file is skipped and a failed
        /// start is only logged, so the login carries on either way.
        /// </summary>
        private void RunApplication(string paraFileName)
        {
            try
            {
                if (System.IO.File.Exists(paraFileName))
                {
                    System.Diagnostics.Process.Start(paraFileName);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Login (RunApplication): " + ex.ToString());
            }
        }

        private void CloseLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter moves focus to the theme list, and Tab moves it to the user name field.
        /// </summary>
        private void cbCompanyCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cbThemes.Focus();
            }

            if (e.KeyCode == Keys.Tab)
            {
                txtUserName.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter moves focus to the password field, and Tab moves it back to the company code list.
        /// </summary>
        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtUserPassword.Focus();
            }

            if (e.KeyCode == Keys.Tab)
            {
                cbCompanyCode.Focus();
            }
            Application.DoEvents();
        }
        #endregion
    }
}
