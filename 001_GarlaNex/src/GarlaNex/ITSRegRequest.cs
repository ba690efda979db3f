/*
 * A one-button dialog that shows the registration ID it is given and the help-line number from
 * AppShared. Designer code and handlers live in this one class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    /// <summary>
    /// Tells the agent that the registration request of this PC has been sent and waits for the
    /// administrator's activation; ITSRegistration closes the program after it.
    /// </summary>
    public class ITSRegRequest : Form
    {
        int mIntRegistrationID;

        public ITSRegRequest(int registrationID)
        {
            mIntRegistrationID = registrationID;
            // InitializeComponent must run first, because the labels assigned below do not exist
            // until it creates them.
            InitializeComponent();
            // For an ID of 57 the label reads "Registration ID : 57".
            lblRequestID.Text = "Registration ID : " + mIntRegistrationID;
            lblHelpLine.Text = "Help line : " + AppShared.HelpLineNo;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Leaves lblRequestID and lblHelpLine without text; the constructor fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblRequestID = new System.Windows.Forms.Label();
            this.lblHelpLine = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 40);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Your registration request has been sent. This computer can be used once the administrator activates it.";
            // 
            // lblRequestID
            // 
            this.lblRequestID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblRequestID.Location = new System.Drawing.Point(12, 62);
            this.lblRequestID.Name = "lblRequestID";
            this.lblRequestID.Size = new System.Drawing.Size(330, 20);
            this.lblRequestID.TabIndex = 1;
            // 
            // lblHelpLine
            // 
            this.lblHelpLine.Location = new System.Drawing.Point(12, 86);
            this.lblHelpLine.Name = "lblHelpLine";
            this.lblHelpLine.Size = new System.Drawing.Size(330, 20);
            this.lblHelpLine.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(137, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ITSRegRequest
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(354, 152);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblRequestID);
            this.Controls.Add(this.lblHelpLine);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSRegRequest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration Request";
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblRequestID;
        private System.Windows.Forms.Label lblHelpLine;
        private System.Windows.Forms.Button btnOk;
    }
}
