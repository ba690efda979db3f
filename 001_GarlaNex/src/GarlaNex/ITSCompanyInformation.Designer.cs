namespace GarlaNex
{
    partial class ITSCompanyInformation
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCompanyNameValue = new System.Windows.Forms.Label();
            this.lblCompanyCode = new System.Windows.Forms.Label();
            this.lblCompanyCodeValue = new System.Windows.Forms.Label();
            this.lblHelpLine = new System.Windows.Forms.Label();
            this.lblHelpLineValue = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(20, 20);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(100, 13);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "Company";
            // 
            // lblCompanyNameValue
            // 
            this.lblCompanyNameValue.AutoSize = true;
            this.lblCompanyNameValue.Location = new System.Drawing.Point(130, 20);
            this.lblCompanyNameValue.Name = "lblCompanyNameValue";
            this.lblCompanyNameValue.Size = new System.Drawing.Size(260, 13);
            this.lblCompanyNameValue.TabIndex = 1;
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.AutoSize = true;
            this.lblCompanyCode.Location = new System.Drawing.Point(20, 48);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Size = new System.Drawing.Size(100, 13);
            this.lblCompanyCode.TabIndex = 2;
            this.lblCompanyCode.Text = "Company code";
            // 
            // lblCompanyCodeValue
            // 
            this.lblCompanyCodeValue.AutoSize = true;
            this.lblCompanyCodeValue.Location = new System.Drawing.Point(130, 48);
            this.lblCompanyCodeValue.Name = "lblCompanyCodeValue";
            this.lblCompanyCodeValue.Size = new System.Drawing.Size(260, 13);
            this.lblCompanyCodeValue.TabIndex = 3;
            // 
            // lblHelpLine
            // 
            this.lblHelpLine.AutoSize = true;
            this.lblHelpLine.Location = new System.Drawing.Point(20, 76);
            this.lblHelpLine.Name = "lblHelpLine";
            this.lblHelpLine.Size = new System.Drawing.Size(100, 13);
            this.lblHelpLine.TabIndex = 4;
            this.lblHelpLine.Text = "Help line";
            // 
            // lblHelpLineValue
            // 
            this.lblHelpLineValue.AutoSize = true;
            this.lblHelpLineValue.Location = new System.Drawing.Point(130, 76);
            this.lblHelpLineValue.Name = "lblHelpLineValue";
            this.lblHelpLineValue.Size = new System.Drawing.Size(260, 13);
            this.lblHelpLineValue.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(315, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ITSCompanyInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(410, 150);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblCompanyNameValue);
            this.Controls.Add(this.lblCompanyCode);
            this.Controls.Add(this.lblCompanyCodeValue);
            this.Controls.Add(this.lblHelpLine);
            this.Controls.Add(this.lblHelpLineValue);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSCompanyInformation";
            this.ShowInTaskbar = false;
            this.Text = "Company information";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompanyNameValue;
        private System.Windows.Forms.Label lblCompanyCode;
        private System.Windows.Forms.Label lblCompanyCodeValue;
        private System.Windows.Forms.Label lblHelpLine;
        private System.Windows.Forms.Label lblHelpLineValue;
        private System.Windows.Forms.Button btnClose;
    }
}
