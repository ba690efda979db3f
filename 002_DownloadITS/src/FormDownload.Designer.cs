namespace DownloadITS
{
    partial class FormDownload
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownload));
            this.lblProcess = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.backgroundWorker_Exe = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_param = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_UpdateVer = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_StartApps = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbMainITSLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lnkClose = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainITSLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProcess
            // 
            this.lblProcess.BackColor = System.Drawing.Color.White;
            this.lblProcess.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcess.Location = new System.Drawing.Point(127, 145);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(240, 49);
            this.lblProcess.TabIndex = 0;
            this.lblProcess.Text = "Please wait download is running...";
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(225, 204);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(130, 16);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "View Error Console";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // backgroundWorker_Exe
            // 
            this.backgroundWorker_Exe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Exe_DoWork);
            this.backgroundWorker_Exe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Exe_RunWorkerCompleted);
            // 
            // backgroundWorker_param
            // 
            this.backgroundWorker_param.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_param_DoWork);
            this.backgroundWorker_param.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_param_RunWorkerCompleted);
            // 
            // backgroundWorker_UpdateVer
            // 
            this.backgroundWorker_UpdateVer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_UpdateVer_DoWork);
            this.backgroundWorker_UpdateVer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_UpdateVer_RunWorkerCompleted);
            // 
            // backgroundWorker_StartApps
            // 
            this.backgroundWorker_StartApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_StartApps_DoWork);
            this.backgroundWorker_StartApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_StartApps_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbMainITSLogo
            // 
            this.pbMainITSLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbMainITSLogo.Image")));
            this.pbMainITSLogo.Location = new System.Drawing.Point(128, 0);
            this.pbMainITSLogo.Name = "pbMainITSLogo";
            this.pbMainITSLogo.Size = new System.Drawing.Size(239, 143);
            this.pbMainITSLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMainITSLogo.TabIndex = 3;
            this.pbMainITSLogo.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(ITS.err1));
            this.pictureBox1.Location = new System.Drawing.Point(3, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 134);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // lnkClose
            // 
            this.lnkClose.AutoSize = true;
            this.lnkClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkClose.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkClose.Location = new System.Drawing.Point(160, 204);
            this.lnkClose.Name = "lnkClose";
            this.lnkClose.Size = new System.Drawing.Size(43, 16);
            this.lnkClose.TabIndex = 8;
            this.lnkClose.TabStop = true;
            this.lnkClose.Text = "Close";
            this.lnkClose.Visible = false;
            this.lnkClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClose_LinkClicked);
            // 
            // FormDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(375, 232);
            this.ControlBox = false;
            this.Controls.Add(this.lnkClose);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pbMainITSLogo);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITS Downloader";
            this.Load += new System.EventHandler(this.FormDownload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainITSLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.PictureBox pbMainITSLogo;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Exe;
        private System.ComponentModel.BackgroundWorker backgroundWorker_param;
        private System.ComponentModel.BackgroundWorker backgroundWorker_UpdateVer;
        private System.ComponentModel.BackgroundWorker backgroundWorker_StartApps;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel lnkClose;
    }
}
