/*
 * A recharge-request dialog for the logged-in agent: it takes an amount and remark, records the
 * request, and, when company rights allow it, opens a pay link in the default browser. The
 * constructor keeps the given DataRow, applies the shared colours and hides the pay-link controls
 * when the right is missing. Save checks the amount, inserts through ITSBGW, fills placeholders in
 * the returned URL, posts to it and disposes the form. Send Pay Link joins DataRow and session
 * values into one string, encrypts and escapes it, and launches it as an address.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace GarlaNex
{
    public class frmRechargeRequst : Form
    {
        /// <summary>
        /// Read only by btnSendSMS_Click, which expects CountryId, StateId and BranchId columns in
        /// it.
        /// </summary>
        DataRow dataRow;
        private IContainer components = null;
        private Label lblMsg;
        private TextBox txtRechargeId;
        private Label label3;
        private Label label4;
        private TextBox txtAmount;
        private TextBox txtRemark;
        private Button btnSave;
        private Button btnCancel;
        private Label label5;
        private TextBox txtPayeTelephoneNo;
        private Label label2;
        private TextBox txtPayeeEmailId;
        private Button btnSendSMS;
        AppShared.AgentRights agentRights = new AppShared.AgentRights();

        public frmRechargeRequst(DataRow obj)
        {
            InitializeComponent();

            dataRow = obj;

            this.BackColor = AppShared.SearchBackColor;

            btnSave.BackColor = this.BackColor;
            btnCancel.BackColor = this.BackColor;
            btnSendSMS.BackColor = this.BackColor;

            this.ForeColor = AppShared.SearchForeColor;

            // If any direct child is a GroupBox, every direct child of the form gets white text;
            // InitializeComponent adds no GroupBox, so this branch does not run here.
            foreach (Control c in this.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control c2 in this.Controls)
                        c2.ForeColor = Color.White;
                }
            }

            // Set after the loop so the heading stays yellow even if the loop whitened it.
            lblMsg.ForeColor = Color.Yellow;

            // The rights come from the session's company, and the pay-link button and both
            // payee fields are shown only when AllowToRechargeFromPayTM is set.
            agentRights = AppShared.SetUserRights(AppShared.Company_Id);

            btnSendSMS.Visible = agentRights.AllowToRechargeFromPayTM;
            txtPayeTelephoneNo.Visible = agentRights.AllowToRechargeFromPayTM;
            txtPayeeEmailId.Visible = agentRights.AllowToRechargeFromPayTM;
            label5.Visible = agentRights.AllowToRechargeFromPayTM;
            label2.Visible = agentRights.AllowToRechargeFromPayTM;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The amount must be present and numeric before the insert is attempted.
            double dAmount;
            // An empty string is rejected before parsing; "12a" fails TryParse, "250" passes, and
            // the amount is parsed again by ConvertToDouble below.
            if (AppShared.SafeString(txtAmount.Text) != "" && double.TryParse(AppShared.SafeString(txtAmount.Text), out dAmount))
            {
                DataTable dt = ITSBGW.InsertAgentRechargeRequest(AppShared.Company_Id,
                    AppShared.Agent_ID, AppShared.CAM_CompanyAgentID,
                    AppShared.ConvertToDouble(txtAmount.Text), txtRemark.Text);

                // An empty result table is reported as an already pending request.
                if (dt.Rows.Count > 0)
                {
                    string sUrl = dt.Rows[0]["URL"].ToString();
                    sUrl = sUrl.Replace("{CompanyName}", AppShared.Agent_Name);
                    sUrl = sUrl.Replace("{CompanyAgentID}", AppShared.CAM_CompanyAgentID.ToString());
                    // The amount goes through double formatting, so text "250.50" becomes "250.5"
                    // in the URL.
                    sUrl = sUrl.Replace("{Amount}", AppShared.ConvertToDouble(txtAmount.Text).ToString());

                    // Any failure of the post is swallowed, so the success message and Dispose
                    // still follow.
                    try
                    {
                        using (var client = new WebClient())
                        {
                            client.UploadString(sUrl, "");
                        }
                    }
                    catch { }

                    ITSMessageBox.Show("You have successfully raised new recharge request.\nThyour request will process within 24 hours. \n\nKindly contact to ho to proceed this request.", "Recharge Request", ITSMessageBox.MessageIcon.SUCCESS);
                    
                    this.Dispose();
                }
                else
                {
                    MessageBox.Show("You have recharge request pending.\nPlease contact to IT administrator. ");
                }
            }
            else
            {
                ITSMessageBox.Show("Please enter recharge amount.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.INFORMATION);

                txtAmount.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to amount, remark, Save and Cancel only; the payee fields and Send Pay Link lack
        /// it, so Enter does not advance from them. Handled is set true so the control does not act
        /// on the key itself.
        /// </summary>
        private void FormControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Enter))
            {
                e.Handled = !(false);

                ((Control)sender).BackColor = Color.White;

                // Enter moves focus forward with Tab; Escape below moves it back with Shift+Tab.
                SendKeys.Send("{TAB}");
            }

            if (e.KeyCode.Equals(Keys.Escape))
            {
                e.Handled = !(false);

                // The type test matches every Button, so Escape leaves both Save and Cancel
                // colours unchanged, while Enter still resets them.
                if (sender.GetType() != btnSave.GetType()) //Except SAVE button..
                    ((Control)sender).BackColor = Color.White;
                
                SendKeys.Send("+{TAB}");
            }
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness is checked; the amount text is used raw, without the numeric
                // check that Save applies.
                if (txtPayeTelephoneNo.Text == "" || txtPayeeEmailId.Text == "")
                {
                    ITSMessageBox.Show("Please enter telephone / email", AppShared.MessageTitle, ITSMessageBox.MessageIcon.FAILURE);
                    return;
                }

                string UPair = "";

                // The payload holds twelve separator-joined fields: country, three empty fields,
                // state, branch, agent name, email, phone, amount, company name, agent name;
                // reordering these lines shifts every later position.
                UPair = AppShared.ConvertToInt32(dataRow["CountryId"]).ToString() + AppShared.stringSeparator + AppShared.stringSeparator + AppShared.stringSeparator;
                UPair += AppShared.stringSeparator + AppShared.ConvertToInt32(dataRow["StateId"]) + AppShared.stringSeparator + AppShared.ConvertToInt32(dataRow["BranchId"]);
                UPair += AppShared.stringSeparator + AppShared.Agent_Name + AppShared.stringSeparator + txtPayeeEmailId.Text;
                UPair += AppShared.stringSeparator + txtPayeTelephoneNo.Text + AppShared.stringSeparator + txtAmount.Text + AppShared.stringSeparator + AppShared.CompanyName;
                UPair += AppShared.stringSeparator + AppShared.Agent_Name;
                string UPair2 = AppShared.EncryptString(UPair, AppShared.SMS_Key);
                // The hash is escaped first, so the "#" inside tokens added by later replacements
                // is not escaped again.
                UPair2 = UPair2.Replace("#", "#Hash#");
                UPair2 = UPair2.Replace(@"\", "#BkSlash#");
                UPair2 = UPair2.Replace("+", "#Plus#");
                UPair2 = UPair2.Replace("/", "#FwdSlash#");
                UPair2 = UPair2.Replace("=", "#Equals#");
                UPair2 = UPair2.Replace("^", "#Caret#");
                UPair2 = UPair2.Replace("P@_", "#Hash#");

                UPair2 = AppShared.DomainName_SMS + @"rechargepayee.aspx?UPair=" + UPair2;

                Process p1 = new Process();
                // With shell execute the URL string is opened by the system's default handler
                // rather than run as a program.
                p1.StartInfo.UseShellExecute = true;
                p1.StartInfo.FileName = UPair2;

                p1.Start();
                
                // Reached only if Start succeeds; any exception is swallowed, leaving the form
                // open without a message.
                this.Dispose();
                
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.txtRechargeId = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtAmount = new TextBox();
            this.txtRemark = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.label5 = new Label();
            this.txtPayeTelephoneNo = new TextBox();
            this.label2 = new Label();
            this.txtPayeeEmailId = new TextBox();
            this.btnSendSMS = new Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = DockStyle.Top;
            this.lblMsg.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(420, 30);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "Recharge Request";
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtRechargeId
            // 
            this.txtRechargeId.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRechargeId.Location = new Point(320, 40);
            this.txtRechargeId.MaxLength = 10;
            this.txtRechargeId.Name = "txtRechargeId";
            this.txtRechargeId.Size = new Size(70, 22);
            this.txtRechargeId.TabIndex = 12;
            this.txtRechargeId.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(25, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Amount :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(25, 80);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Remark :";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new Font("Arial", 9.75F, FontStyle.Regular);
            this.txtAmount.Location = new Point(180, 45);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(140, 22);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.KeyDown += new KeyEventHandler(this.FormControl_KeyDown);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new Font("Arial", 9.75F, FontStyle.Regular);
            this.txtRemark.Location = new Point(180, 77);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(220, 22);
            this.txtRemark.TabIndex = 4;
            this.txtRemark.KeyDown += new KeyEventHandler(this.FormControl_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnSave.Location = new Point(230, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.FormControl_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnCancel.Location = new Point(316, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyDown += new KeyEventHandler(this.FormControl_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.label5.Location = new Point(25, 112);
            this.label5.Name = "label5";
            this.label5.Size = new Size(146, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "Payee Telephone No :";
            // 
            // txtPayeTelephoneNo
            // 
            this.txtPayeTelephoneNo.Font = new Font("Verdana", 9F, FontStyle.Regular);
            this.txtPayeTelephoneNo.Location = new Point(180, 109);
            this.txtPayeTelephoneNo.MaxLength = 10;
            this.txtPayeTelephoneNo.Name = "txtPayeTelephoneNo";
            this.txtPayeTelephoneNo.Size = new Size(140, 22);
            this.txtPayeTelephoneNo.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.label2.Location = new Point(25, 144);
            this.label2.Name = "label2";
            this.label2.Size = new Size(118, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "Payee Email Id :";
            // 
            // txtPayeeEmailId
            // 
            this.txtPayeeEmailId.Font = new Font("Verdana", 9F, FontStyle.Regular);
            this.txtPayeeEmailId.Location = new Point(180, 141);
            this.txtPayeeEmailId.MaxLength = 100;
            this.txtPayeeEmailId.Name = "txtPayeeEmailId";
            this.txtPayeeEmailId.Size = new Size(220, 22);
            this.txtPayeeEmailId.TabIndex = 8;
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSendSMS.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnSendSMS.Location = new Point(25, 190);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new Size(120, 30);
            this.btnSendSMS.TabIndex = 11;
            this.btnSendSMS.Text = "Send Pay Link";
            this.btnSendSMS.UseVisualStyleBackColor = false;
            this.btnSendSMS.Click += new EventHandler(this.btnSendSMS_Click);
            // 
            // frmRechargeRequst
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 235);
            this.Controls.Add(this.btnSendSMS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPayeeEmailId);
            this.Controls.Add(this.txtPayeTelephoneNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRechargeId);
            this.Controls.Add(this.lblMsg);
            this.Name = "frmRechargeRequst";
            this.Text = "Agent Recharge Request";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
