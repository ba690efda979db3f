using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class ITSFeedBack
    {
        //Form overrides dispose to clean up the component list.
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

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container(); System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSFeedBack));
            lblPageName = new Label();
            lblUserName = new Label();
            txtUserName = new TextBox();
            lblPhoneNumber = new Label();
            picLogo = new PictureBox();
            btnSave = new Button();
            btnClose = new Button();
            cancel = new Button();
            label2 = new Label();
            txtFeedBack = new TextBox();
            picbtnSave = new PictureBox();
            picbtnClose = new PictureBox();
            cbToolTip = new ToolTip(components);
            cmbCompany = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picbtnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picbtnClose).BeginInit();
            SuspendLayout();
            //
            //lblPageName
            //
            lblPageName.AutoSize = ResourceValues.GetInt(8064) != 0; lblPageName.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8068), (System.Drawing.FontStyle)ResourceValues.GetInt(8072), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8076), (byte)ResourceValues.GetInt(8080)); lblPageName.ForeColor = System.Drawing.Color.Yellow; lblPageName.Location = new System.Drawing.Point(ResourceValues.GetInt(8084), ResourceValues.GetInt(8088)); lblPageName.Name = ResourceText.GetString(26361); lblPageName.Size = new System.Drawing.Size(ResourceValues.GetInt(8092), ResourceValues.GetInt(8096)); lblPageName.TabIndex = ResourceValues.GetInt(8100); lblPageName.Text = ResourceText.GetString(26374);
            //
            //lblUserName
            //
            lblUserName.AutoSize = ResourceValues.GetInt(8104) != 0; lblUserName.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8108), (System.Drawing.FontStyle)ResourceValues.GetInt(8112), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8116), (byte)ResourceValues.GetInt(8120)); lblUserName.ForeColor = System.Drawing.Color.Yellow; lblUserName.Location = new System.Drawing.Point(ResourceValues.GetInt(8124), ResourceValues.GetInt(8128)); lblUserName.Name = ResourceText.GetString(26397); lblUserName.Size = new System.Drawing.Size(ResourceValues.GetInt(8132), ResourceValues.GetInt(8136)); lblUserName.TabIndex = ResourceValues.GetInt(8140); lblUserName.Text = ResourceText.GetString(26410);
            //
            //txtUserName
            //
            txtUserName.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8144), (System.Drawing.FontStyle)ResourceValues.GetInt(8148), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8152), (byte)ResourceValues.GetInt(8156)); txtUserName.Location = new System.Drawing.Point(ResourceValues.GetInt(8160), ResourceValues.GetInt(8164)); txtUserName.Name = ResourceText.GetString(26425); txtUserName.Size = new System.Drawing.Size(ResourceValues.GetInt(8168), ResourceValues.GetInt(8172)); txtUserName.TabIndex = ResourceValues.GetInt(8176); txtUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPhoneNumber_KeyDown);
            //
            //lblPhoneNumber
            //
            lblPhoneNumber.AutoSize = ResourceValues.GetInt(8180) != 0; lblPhoneNumber.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8184), (System.Drawing.FontStyle)ResourceValues.GetInt(8188), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8192), (byte)ResourceValues.GetInt(8196)); lblPhoneNumber.ForeColor = System.Drawing.Color.Yellow; lblPhoneNumber.Location = new System.Drawing.Point(ResourceValues.GetInt(8200), ResourceValues.GetInt(8204)); lblPhoneNumber.Name = ResourceText.GetString(26446); lblPhoneNumber.Size = new System.Drawing.Size(ResourceValues.GetInt(8208), ResourceValues.GetInt(8212)); lblPhoneNumber.TabIndex = ResourceValues.GetInt(8216); lblPhoneNumber.Text = ResourceText.GetString(26459);
            //
            //picLogo
            //
            picLogo.Image = (System.Drawing.Image)resources.GetObject(ResourceText.GetString(26482)); picLogo.Location = new System.Drawing.Point(ResourceValues.GetInt(8220), ResourceValues.GetInt(8224)); picLogo.Name = ResourceText.GetString(26515); picLogo.Size = new System.Drawing.Size(ResourceValues.GetInt(8228), ResourceValues.GetInt(8232)); picLogo.SizeMode = (PictureBoxSizeMode)ResourceValues.GetInt(8236); picLogo.TabIndex = ResourceValues.GetInt(8240); picLogo.TabStop = ResourceValues.GetInt(8244) != 0;
            //
            //btnSave
            //
            btnSave.Enabled = ResourceValues.GetInt(8248) != 0; btnSave.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8252), (System.Drawing.FontStyle)ResourceValues.GetInt(8256), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8260), (byte)ResourceValues.GetInt(8264)); btnSave.Location = new System.Drawing.Point(ResourceValues.GetInt(8268), ResourceValues.GetInt(8272)); btnSave.Name = ResourceText.GetString(26536); btnSave.Size = new System.Drawing.Size(ResourceValues.GetInt(8276), ResourceValues.GetInt(8280)); btnSave.TabIndex = ResourceValues.GetInt(8284); btnSave.UseVisualStyleBackColor = ResourceValues.GetInt(8288) != 0; btnSave.Click += new System.EventHandler(sms2_btn_save_Click);
            //
            //btnClose
            //
            btnClose.Enabled = ResourceValues.GetInt(8292) != 0; btnClose.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8296), (System.Drawing.FontStyle)ResourceValues.GetInt(8300), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8304), (byte)ResourceValues.GetInt(8308)); btnClose.Location = new System.Drawing.Point(ResourceValues.GetInt(8312), ResourceValues.GetInt(8316)); btnClose.Name = ResourceText.GetString(26553); btnClose.Size = new System.Drawing.Size(ResourceValues.GetInt(8320), ResourceValues.GetInt(8324)); btnClose.TabIndex = ResourceValues.GetInt(8328); btnClose.UseVisualStyleBackColor = ResourceValues.GetInt(8332) != 0; btnClose.Click += new System.EventHandler(sms2_btn_close_Click);
            //
            //cancel
            //
            cancel.Enabled = ResourceValues.GetInt(8336) != 0; cancel.Location = new System.Drawing.Point(ResourceValues.GetInt(8340), ResourceValues.GetInt(8344)); cancel.Name = ResourceText.GetString(26578); cancel.Size = new System.Drawing.Size(ResourceValues.GetInt(8348), ResourceValues.GetInt(8352)); cancel.TabIndex = ResourceValues.GetInt(8356); cancel.UseVisualStyleBackColor = ResourceValues.GetInt(8360) != 0;
            //
            //label2
            //
            label2.AutoSize = ResourceValues.GetInt(8364) != 0; label2.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8368), (System.Drawing.FontStyle)ResourceValues.GetInt(8372), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8376), (byte)ResourceValues.GetInt(8380)); label2.ForeColor = System.Drawing.Color.Cyan; label2.Location = new System.Drawing.Point(ResourceValues.GetInt(8384), ResourceValues.GetInt(8388)); label2.Name = ResourceText.GetString(26599); label2.Size = new System.Drawing.Size(ResourceValues.GetInt(8392), ResourceValues.GetInt(8396)); label2.TabIndex = ResourceValues.GetInt(8400); label2.Text = ResourceText.GetString(26612);
            //
            //txtFeedBack
            //
            txtFeedBack.Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8404), (System.Drawing.FontStyle)ResourceValues.GetInt(8408), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8412), (byte)ResourceValues.GetInt(8416)); txtFeedBack.Location = new System.Drawing.Point(ResourceValues.GetInt(8420), ResourceValues.GetInt(8424)); txtFeedBack.MaxLength = ResourceValues.GetInt(8428); txtFeedBack.Multiline = ResourceValues.GetInt(8432) != 0; txtFeedBack.Name = ResourceText.GetString(26647); txtFeedBack.ScrollBars = (ScrollBars)ResourceValues.GetInt(8436); txtFeedBack.Size = new System.Drawing.Size(ResourceValues.GetInt(8440), ResourceValues.GetInt(8444)); txtFeedBack.TabIndex = ResourceValues.GetInt(8448);
            //
            //picbtnSave
            //
            picbtnSave.Image = (System.Drawing.Image)resources.GetObject(ResourceText.GetString(26676)); picbtnSave.Location = new System.Drawing.Point(ResourceValues.GetInt(8452), ResourceValues.GetInt(8456)); picbtnSave.Name = ResourceText.GetString(26701); picbtnSave.Size = new System.Drawing.Size(ResourceValues.GetInt(8460), ResourceValues.GetInt(8464)); picbtnSave.SizeMode = (PictureBoxSizeMode)ResourceValues.GetInt(8468); picbtnSave.TabIndex = ResourceValues.GetInt(8472); picbtnSave.TabStop = ResourceValues.GetInt(8476) != 0; picbtnSave.MouseLeave += new System.EventHandler(picbtnSave_MouseLeave); picbtnSave.Click += new System.EventHandler(picbtnSave_Click); picbtnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(picbtnSave_MouseDown); picbtnSave.MouseHover += new System.EventHandler(picbtnSave_MouseHover); picbtnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(picbtnSave_MouseUp);
            //
            //picbtnClose
            //
            picbtnClose.Image = (System.Drawing.Image)resources.GetObject(ResourceText.GetString(26714)); picbtnClose.Location = new System.Drawing.Point(ResourceValues.GetInt(8480), ResourceValues.GetInt(8484)); picbtnClose.Name = ResourceText.GetString(26743); picbtnClose.Size = new System.Drawing.Size(ResourceValues.GetInt(8488), ResourceValues.GetInt(8492)); picbtnClose.SizeMode = (PictureBoxSizeMode)ResourceValues.GetInt(8496); picbtnClose.TabIndex = ResourceValues.GetInt(8500); picbtnClose.TabStop = ResourceValues.GetInt(8504) != 0; picbtnClose.MouseLeave += new System.EventHandler(picbtnClose_MouseLeave); picbtnClose.Click += new System.EventHandler(picbtnClose_Click); picbtnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(picbtnClose_MouseDown); picbtnClose.MouseHover += new System.EventHandler(picbtnClose_MouseHover); picbtnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(picbtnClose_MouseUp);
            //
            //cmbCompany
            //
            cmbCompany.DropDownStyle = (ComboBoxStyle)ResourceValues.GetInt(8508); cmbCompany.FlatStyle = (FlatStyle)ResourceValues.GetInt(8512); cmbCompany.FormattingEnabled = ResourceValues.GetInt(8516) != 0; cmbCompany.Location = new System.Drawing.Point(ResourceValues.GetInt(8520), ResourceValues.GetInt(8524)); cmbCompany.Name = ResourceText.GetString(26760); cmbCompany.Size = new System.Drawing.Size(ResourceValues.GetInt(8528), ResourceValues.GetInt(8532)); cmbCompany.TabIndex = ResourceValues.GetInt(8536);
            //
            //ITSFeedBack
            //
            AutoScaleDimensions = new System.Drawing.SizeF(ResourceValues.GetFloat(8540), ResourceValues.GetFloat(8544)); AutoScaleMode = (AutoScaleMode)ResourceValues.GetInt(8548); ClientSize = new System.Drawing.Size(ResourceValues.GetInt(8552), ResourceValues.GetInt(8556)); ControlBox = ResourceValues.GetInt(8560) != 0; Controls.Add(this.cmbCompany); Controls.Add(this.picbtnClose); Controls.Add(this.picbtnSave); Controls.Add(this.txtFeedBack); Controls.Add(this.label2); Controls.Add(this.cancel); Controls.Add(this.btnClose); Controls.Add(this.btnSave); Controls.Add(this.txtUserName); Controls.Add(this.picLogo); Controls.Add(this.lblPhoneNumber); Controls.Add(this.lblUserName); Controls.Add(this.lblPageName); Font = new System.Drawing.Font(ResourceText.GetString(24219), ResourceValues.GetFloat(8564), (System.Drawing.FontStyle)ResourceValues.GetInt(8568), (System.Drawing.GraphicsUnit)ResourceValues.GetInt(8572), (byte)ResourceValues.GetInt(8576)); FormBorderStyle = (FormBorderStyle)ResourceValues.GetInt(8580); KeyPreview = ResourceValues.GetInt(8584) != 0; Margin = new System.Windows.Forms.Padding(ResourceValues.GetInt(8588), ResourceValues.GetInt(8592), ResourceValues.GetInt(8596), ResourceValues.GetInt(8600)); Name = ResourceText.GetString(26791); ShowIcon = ResourceValues.GetInt(8604) != 0; ShowInTaskbar = ResourceValues.GetInt(8608) != 0; StartPosition = (FormStartPosition)ResourceValues.GetInt(8612); Load += new System.EventHandler(ITSFeedBack_Load); KeyDown += new System.Windows.Forms.KeyEventHandler(ctrl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)picbtnSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)picbtnClose).EndInit();
            ResumeLayout(ResourceValues.GetInt(8616) != 0);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Label lblPageName;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPhoneNumber;
        private PictureBox picbtnSave;
        private Button btnSave;
        private Button btnClose;
        private Button cancel;
        private Label label2;
        private TextBox txtFeedBack;
        private PictureBox picbtnClose;
        private PictureBox picLogo;
        private ToolTip cbToolTip;
        private ComboBox cmbCompany;
    }
}
