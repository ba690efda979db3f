/*
 * Collects a user name and feedback text, stores them through ITSBGW.InsertFeedBack, then posts a
 * request to an address built from AppShared.DomainName, the selected company's e-mail and the
 * escaped inputs. The constructor copies the shared company table into dtAgent, adds one extra row
 * and binds it to cmbCompany. The save handler filters that same dtAgent by the combo's selected
 * value to find the e-mail. Picture boxes forward their clicks to the button handlers, so both
 * routes share one save path and one close path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class ITSFeedBack : Form
    {
        /// <summary>
        /// The form's own company table, used by the constructor for binding and by the save
        /// handler for the e-mail lookup; Copy() keeps row inserts off AppShared.dtAllCompany.
        /// </summary>
        System.Data.DataTable dtAgent = new System.Data.DataTable();
        public ITSFeedBack()
        {
            InitializeComponent();

            // The tooltip can only be configured here, after InitializeComponent has created
            // cbToolTip.
            cbToolTip.IsBalloon = ResourceValues.GetInt(8620) != 0; cbToolTip.ToolTipIcon = (ToolTipIcon)ResourceValues.GetInt(8624); cbToolTip.ToolTipTitle = ResourceText.GetString(24705);
            DataRow Dr; dtAgent = AppShared.dtAllCompany.Copy();

            try
            {
                // When the shared table has no columns, two string columns and one int column are
                // created before the row is filled; otherwise the existing columns are reused.
                // Both branches write the same e-mail text but different display text.
                if (dtAgent.Columns.Count == 0)
                {
                    Dr = dtAgent.NewRow();
                    DataColumn i; i = dtAgent.Columns.Add(ResourceText.GetString(20617), typeof(string)); dtAgent.Columns.Add(ResourceText.GetString(8716), typeof(int)); DataColumn o; o = dtAgent.Columns.Add(ResourceText.GetString(20646), typeof(string));
                    Dr[ResourceText.GetString(20617)] = ResourceText.GetString(26816); Dr[ResourceText.GetString(8716)] = ResourceValues.GetInt(8628); Dr[ResourceText.GetString(20646)] = ResourceText.GetString(26877);
                    dtAgent.Rows.InsertAt(Dr, ResourceValues.GetInt(8632));
                }
                else
                {
                    Dr = dtAgent.NewRow();
                    Dr[ResourceText.GetString(20617)] = ResourceText.GetString(26894);
                    Dr[ResourceText.GetString(8716)] = ResourceValues.GetInt(8636);
                    Dr[ResourceText.GetString(20646)] = ResourceText.GetString(26877);
                    dtAgent.Rows.InsertAt(Dr, ResourceValues.GetInt(8640));
                }
                // Marks the inserted row as unchanged, so the bound table carries no pending
                // additions.
                dtAgent.AcceptChanges();
                // The combo shows one string column and yields the int column as SelectedValue,
                // which the save handler reads.
                cmbCompany.DataSource = dtAgent;
                cmbCompany.DisplayMember = ResourceText.GetString(20617); cmbCompany.ValueMember = ResourceText.GetString(8716);
            }

            catch (Exception ex) { AppShared.ErrorLog(ResourceText.GetString(26969) + ex.ToString()); }
        }

        /// <summary>
        /// Whitespace-only input counts as empty because of Trim; on empty input the handler
        /// selects the box's text, focuses it and returns before anything is stored or sent.
        /// </summary>
        private void sms2_btn_save_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtUserName.Text.Trim() == "")
                {
                    ITSMessageBox.Show(ResourceText.GetString(25945), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)ResourceValues.GetInt(7956));
                    txtUserName.SelectionStart = ResourceValues.GetInt(7960); txtUserName.SelectionLength = txtUserName.Text.Length; bool functionReturnValue = txtUserName.Focus(); return;
                }

                if ((txtFeedBack.Text.Trim() == ""))
                {
                    ITSMessageBox.Show(ResourceText.GetString(26012), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)ResourceValues.GetInt(7964)); txtFeedBack.SelectionStart = ResourceValues.GetInt(7968); txtFeedBack.SelectionLength = txtFeedBack.Text.Length; bool functionReturnValue = txtFeedBack.Focus(); return;
                }

                //---- information to be passed to Insert FeedBack Procedure ---------

                bool returnvalue = ITSBGW.InsertFeedBack(AppShared.Company_Id, AppShared.Branch_Id, AppShared.Branch_CityId, AppShared.SafeString(txtUserName.Text), AppShared.SafeString(txtFeedBack.Text), ResourceValues.GetInt(7972), AppShared.Agent_ID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                // A false result becomes an exception, so the catch block below logs and reports
                // it and the upload is skipped.
                if (!returnvalue) throw new InvalidOperationException("Feedback could not be saved.");

                string tempEmailID = ""; string companyEmail = "";  //Email ID's

                System.Data.DataTable dtMailID = dtAgent.Copy();
                // The filter is a fixed prefix followed by the integer form of the selected value;
                // for example, a selected value of 5 gives a filter ending in 5.
                dtMailID.DefaultView.RowFilter = ResourceText.GetString(26087) + AppShared.ConvertToInt32(cmbCompany.SelectedValue);
                dtMailID = dtMailID.DefaultView.ToTable();
                // If no row matches, companyEmail stays empty and is still appended to the
                // address.
                if (dtMailID.Rows.Count > ResourceValues.GetInt(7976))
                {
                    companyEmail = AppShared.SafeString(dtMailID.Rows[ResourceValues.GetInt(7980)][ResourceText.GetString(20646)]);
                }

                // The request carries a header whose value ends with
                // AppShared.CurrentGalveVexAssembly.
                System.Net.WebClient client = new System.Net.WebClient(); client.Headers.Add(ResourceText.GetString(3457), ResourceText.GetString(3496) + AppShared.CurrentGalveVexAssembly); System.Net.WebClient webclient = client;

                // Only the company e-mail and the encoded name and feedback text go into the address;
                // tempEmailID stays empty, so the Replace call has no effect, and nothing read
                // back is checked before the success message.
                webclient.UploadString(AppShared.DomainName + ResourceText.GetString(26114) + tempEmailID.Replace(ResourceText.GetString(5452), ResourceText.GetString(26157)) + ResourceText.GetString(26164) + Uri.EscapeDataString(txtUserName.Text.ToString()) + ResourceText.GetString(26183) + Uri.EscapeDataString(txtFeedBack.Text.ToString()) + ResourceText.GetString(26192) + companyEmail, ResourceText.GetString(5125), "");
                // Reached only when both the insert and the upload return without throwing;
                // closing goes through the same handler as the close button.
                ITSMessageBox.Show(ResourceText.GetString(26231), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)ResourceValues.GetInt(8024)); sms2_btn_close_Click(btnClose, new System.EventArgs());
            }

            catch (Exception ex)
            {
                // Any failure in storing or sending is logged and shown to the user, and the form
                // stays open so the input can be saved again.
                AppShared.ErrorLog(ResourceText.GetString(26290) + ex.ToString());
                // The user sees only ex.Message, while the log above receives the full
                // ex.ToString().
                ITSMessageBox.Show(ex.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
            }
        }

        private void sms2_btn_close_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Attached to the form's KeyDown in the designer; one configured key code closes the form.
        /// </summary>
        private void ctrl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((int)e.KeyCode == ResourceValues.GetInt(8028))
            {
                sms2_btn_close_Click(btnClose, new System.EventArgs());
            }
        }

        /// <summary>
        /// Although named for a phone field, the designer attaches this to txtUserName, so the
        /// configured key moves focus from the name box to the feedback box.
        /// </summary>
        private void txtPhoneNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((int)e.KeyCode == ResourceValues.GetInt(8032))
            {
                txtFeedBack.Focus();
            }
        }

        /// <summary>
        /// The first two tests are exclusive, one requiring Control. The third is a separate if, so
        /// it can move focus again after one of them matched.
        /// </summary>
        private void KeyStrokes(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && (int)e.KeyCode == ResourceValues.GetInt(8036))
            {
                txtFeedBack.Focus();
            }
            else if ((int)e.KeyCode == ResourceValues.GetInt(8040))
            {
                btnSave.Focus();
            }

            if ((int)e.KeyCode == ResourceValues.GetInt(8044))
            {
                txtUserName.Focus();
            }
        }

        private void ITSFeedBack_Load(object sender, System.EventArgs e)
        {
            // The name box is focused first, then the form is shown and its background taken from
            // AppShared.SearchBackColor.
            bool RV = txtUserName.Focus(); Show(); BackColor = AppShared.SearchBackColor;
        }

        /// <summary>
        /// btnSave is passed as sender, so an image click runs exactly the button's save logic.
        /// </summary>
        private void picbtnSave_Click(object sender, System.EventArgs e)
        {
            sms2_btn_save_Click(btnSave, new System.EventArgs());
        }

        /// <summary>
        /// MouseDown and MouseUp set two configured border styles, changing the border while the
        /// mouse is held.
        /// </summary>
        private void picbtnSave_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picbtnSave.BorderStyle = (BorderStyle)ResourceValues.GetInt(8048);
        }

        /// <summary>
        /// The cursor change applies to the whole form, and MouseLeave restores the default.
        /// </summary>
        private void picbtnSave_MouseHover(object sender, System.EventArgs e)
        {
            Cursor = Cursors.Hand; cbToolTip.SetToolTip(picbtnSave, ResourceText.GetString(26309));
        }

        private void picbtnSave_MouseLeave(object sender, System.EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void picbtnSave_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picbtnSave.BorderStyle = (BorderStyle)ResourceValues.GetInt(8052);
        }

        /// <summary>
        /// Routes the image click through the close button's handler.
        /// </summary>
        private void picbtnClose_Click(object sender, System.EventArgs e)
        {
            sms2_btn_close_Click(btnClose, new System.EventArgs());
        }

        /// <summary>
        /// Gives the close image the same held-mouse border change as the save image.
        /// </summary>
        private void picbtnClose_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picbtnClose.BorderStyle = (BorderStyle)ResourceValues.GetInt(8056);
        }

        /// <summary>
        /// The close image's tooltip text is set on each hover.
        /// </summary>
        private void picbtnClose_MouseHover(object sender, System.EventArgs e)
        {
            Cursor = Cursors.Hand; cbToolTip.SetToolTip(picbtnClose, ResourceText.GetString(26336));
        }

        /// <summary>
        /// Restores the form cursor that hovering changed.
        /// </summary>
        private void picbtnClose_MouseLeave(object sender, System.EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets the border style used after release.
        /// </summary>
        private void picbtnClose_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            picbtnClose.BorderStyle = (BorderStyle)ResourceValues.GetInt(8060);
        }
    }
}
