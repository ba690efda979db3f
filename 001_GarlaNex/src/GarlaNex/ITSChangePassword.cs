using System;
using System.Data;
using System.Windows.Forms;

namespace GarlaNex
{
    /// <summary>
    /// Changes the logged-in agent's password (F12). The old password is verified the way the login
    /// does it; the new one is saved through SP_ChangePassword and is the one the next login takes.
    /// </summary>
    public partial class ITSChangePassword : Form
    {
        public ITSChangePassword()
        {
            InitializeComponent();
            this.BackColor = AppShared.SearchBackColor;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtOldPassword.Text.Trim() == "" || txtNewPassword.Text.Trim() == "")
            {
                ITSMessageBox.Show("Please Enter Old and New Password", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtOldPassword.Focus();
                return;
            }
            if (txtNewPassword.Text.Trim() != txtConfirmPassword.Text.Trim())
            {
                ITSMessageBox.Show("New Password and Confirm Password do not match", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtConfirmPassword.Text = "";
                txtConfirmPassword.Focus();
                return;
            }
            // As at login, only exactly one matching row accepts the old password.
            DataTable dt_Login = ITSBGW.VerifyAgentLogin(AppShared.Company_Id, AppShared.AgentBranchID, AppShared.CurrentUserName, txtOldPassword.Text.Trim());
            if (dt_Login.Rows.Count != 1)
            {
                ITSMessageBox.Show("Please Enter Correct Old Password", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtOldPassword.Text = "";
                txtOldPassword.Focus();
                return;
            }
            if (ITSBGW.ChangePassword(AppShared.Company_Id, AppShared.Agent_ID, AppShared.CAM_CompanyAgentID, txtNewPassword.Text.Trim()))
            {
                ITSMessageBox.Show("Password Changed Successfully", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ITSMessageBox.Show("Password Not Changed", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
