namespace GarlaNex
{
    partial class ITSAgentReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSAgentReport));
            this.grpbxAgentReports = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblOr1 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblNo1 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.lblOr2 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timerControl = new System.Windows.Forms.Timer(this.components);
            this.pbAgentLogo = new System.Windows.Forms.PictureBox();
            this.grpbxAgentReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAgentLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // grpbxAgentReports
            // 
            this.grpbxAgentReports.Controls.Add(this.btnSearch);
            this.grpbxAgentReports.Controls.Add(this.lblOr1);
            this.grpbxAgentReports.Controls.Add(this.dtpToDate);
            this.grpbxAgentReports.Controls.Add(this.lblNo1);
            this.grpbxAgentReports.Controls.Add(this.dtpFromDate);
            this.grpbxAgentReports.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxAgentReports.Location = new System.Drawing.Point(12, 8);
            this.grpbxAgentReports.Name = "grpbxAgentReports";
            this.grpbxAgentReports.Size = new System.Drawing.Size(560, 60);
            this.grpbxAgentReports.TabIndex = 0;
            this.grpbxAgentReports.TabStop = false;
            this.grpbxAgentReports.Text = "Agent Reports";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(440, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyDown);
            // 
            // lblOr1
            // 
            this.lblOr1.AutoSize = true;
            this.lblOr1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOr1.Location = new System.Drawing.Point(230, 26);
            this.lblOr1.Name = "lblOr1";
            this.lblOr1.Size = new System.Drawing.Size(24, 14);
            this.lblOr1.TabIndex = 4;
            this.lblOr1.Text = "To";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Location = new System.Drawing.Point(262, 22);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(130, 22);
            this.dtpToDate.TabIndex = 1;
            this.dtpToDate.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.dtpToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpToDate_KeyDown);
            // 
            // lblNo1
            // 
            this.lblNo1.AutoSize = true;
            this.lblNo1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo1.Location = new System.Drawing.Point(16, 26);
            this.lblNo1.Name = "lblNo1";
            this.lblNo1.Size = new System.Drawing.Size(40, 14);
            this.lblNo1.TabIndex = 3;
            this.lblNo1.Text = "From";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Location = new System.Drawing.Point(72, 22);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(130, 22);
            this.dtpFromDate.TabIndex = 0;
            this.dtpFromDate.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.dtpFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromDate_KeyDown);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(12, 74);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowZoomButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(976, 594);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // lblOr2
            // 
            this.lblOr2.AutoSize = true;
            this.lblOr2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOr2.Location = new System.Drawing.Point(590, 34);
            this.lblOr2.Name = "lblOr2";
            this.lblOr2.Size = new System.Drawing.Size(96, 14);
            this.lblOr2.TabIndex = 2;
            this.lblOr2.Text = "Agent Report";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(250, 300);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(500, 40);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            // 
            // timerControl
            // 
            this.timerControl.Enabled = true;
            this.timerControl.Interval = 100;
            this.timerControl.Tick += new System.EventHandler(this.timerControl_Tick);
            // 
            // pbAgentLogo
            // 
            this.pbAgentLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbAgentLogo.Image")));
            this.pbAgentLogo.Location = new System.Drawing.Point(800, 8);
            this.pbAgentLogo.Name = "pbAgentLogo";
            this.pbAgentLogo.Size = new System.Drawing.Size(188, 60);
            this.pbAgentLogo.TabIndex = 4;
            this.pbAgentLogo.TabStop = false;
            this.pbAgentLogo.Visible = false;
            // 
            // ITSAgentReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.pbAgentLogo);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblOr2);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.grpbxAgentReports);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ITSAgentReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agent Report";
            this.Load += new System.EventHandler(this.ITSAgentReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITSAgentReport_KeyDown);
            this.grpbxAgentReports.ResumeLayout(false);
            this.grpbxAgentReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAgentLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpbxAgentReports;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.Label lblOr2;
        private System.Windows.Forms.Label lblNo1;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblOr1;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer timerControl;
        private System.Windows.Forms.PictureBox pbAgentLogo;
    }
}
