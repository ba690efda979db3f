namespace GarlaNex
{
    partial class ITSChangeSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSChangeSetting));
            this.lblDate = new System.Windows.Forms.Label();
            this.cboDate = new System.Windows.Forms.ComboBox();
            this.lblChange = new System.Windows.Forms.Label();
            this.cboTheme = new System.Windows.Forms.ComboBox();
            this.lblPrint = new System.Windows.Forms.Label();
            this.cboPrint = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.lblConfirmCaption = new System.Windows.Forms.Label();
            this.lblAgentConfirmCaption = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblAgentConfirm = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblHeaderType = new System.Windows.Forms.Label();
            this.lblHeaderColor = new System.Windows.Forms.Label();
            this.btnConfirmColor = new System.Windows.Forms.Button();
            this.btnAgentConfirmColor = new System.Windows.Forms.Button();
            this.btnAgentPhoneColor = new System.Windows.Forms.Button();
            this.lblAgentPhone = new System.Windows.Forms.Label();
            this.lblAgentPhoneCaption = new System.Windows.Forms.Label();
            this.btnAgentCompanyCardColor = new System.Windows.Forms.Button();
            this.lblAgentCompanyCard = new System.Windows.Forms.Label();
            this.lblAgentCompanyCardCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Location = new System.Drawing.Point(20, 55);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 20);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            // 
            // cboDate
            // 
            this.cboDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDate.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDate.FormattingEnabled = true;
            this.cboDate.Items.AddRange(new object[] {
            "Keep last date",
            "Current date"});
            this.cboDate.Location = new System.Drawing.Point(150, 52);
            this.cboDate.Name = "cboDate";
            this.cboDate.Size = new System.Drawing.Size(240, 26);
            this.cboDate.TabIndex = 3;
            this.cboDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboDate_KeyDown);
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.BackColor = System.Drawing.Color.Transparent;
            this.lblChange.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChange.ForeColor = System.Drawing.Color.Black;
            this.lblChange.Location = new System.Drawing.Point(20, 20);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(50, 20);
            this.lblChange.TabIndex = 0;
            this.lblChange.Text = "Theme";
            // 
            // cboTheme
            // 
            this.cboTheme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTheme.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTheme.FormattingEnabled = true;
            this.cboTheme.Items.AddRange(new object[] {
            "Default",
            "Dark",
            "Light"});
            this.cboTheme.Location = new System.Drawing.Point(150, 17);
            this.cboTheme.Name = "cboTheme";
            this.cboTheme.Size = new System.Drawing.Size(240, 26);
            this.cboTheme.TabIndex = 1;
            this.cboTheme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboTheme_KeyDown);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblPrint.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrint.ForeColor = System.Drawing.Color.Black;
            this.lblPrint.Location = new System.Drawing.Point(20, 90);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(45, 20);
            this.lblPrint.TabIndex = 4;
            this.lblPrint.Text = "Print";
            // 
            // cboPrint
            // 
            this.cboPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPrint.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Items.AddRange(new object[] {
            "Preview",
            "Print directly",
            "Ask every time"});
            this.cboPrint.Location = new System.Drawing.Point(150, 87);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 26);
            this.cboPrint.TabIndex = 5;
            this.cboPrint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPrint_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(212, 318);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(305, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.Transparent;
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(12, 125);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(396, 2);
            this.lblLine1.TabIndex = 8;
            // 
            // lblConfirmCaption
            // 
            this.lblConfirmCaption.AutoSize = true;
            this.lblConfirmCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmCaption.Location = new System.Drawing.Point(20, 168);
            this.lblConfirmCaption.Name = "lblConfirmCaption";
            this.lblConfirmCaption.Size = new System.Drawing.Size(110, 17);
            this.lblConfirmCaption.TabIndex = 11;
            this.lblConfirmCaption.Text = "Confirm booking";
            // 
            // lblAgentConfirmCaption
            // 
            this.lblAgentConfirmCaption.AutoSize = true;
            this.lblAgentConfirmCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentConfirmCaption.Location = new System.Drawing.Point(20, 203);
            this.lblAgentConfirmCaption.Name = "lblAgentConfirmCaption";
            this.lblAgentConfirmCaption.Size = new System.Drawing.Size(96, 17);
            this.lblAgentConfirmCaption.TabIndex = 14;
            this.lblAgentConfirmCaption.Text = "Agent confirm";
            // 
            // lblConfirm
            // 
            this.lblConfirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirm.Location = new System.Drawing.Point(150, 163);
            this.lblConfirm.Name = "lblTypeConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(150, 27);
            this.lblConfirm.TabIndex = 12;
            // 
            // lblAgentConfirm
            // 
            this.lblAgentConfirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAgentConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentConfirm.Location = new System.Drawing.Point(150, 198);
            this.lblAgentConfirm.Name = "lblTypeAgentConfirm";
            this.lblAgentConfirm.Size = new System.Drawing.Size(150, 27);
            this.lblAgentConfirm.TabIndex = 15;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.Transparent;
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(12, 305);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(396, 2);
            this.lblLine2.TabIndex = 23;
            // 
            // lblHeaderType
            // 
            this.lblHeaderType.AutoSize = true;
            this.lblHeaderType.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderType.Location = new System.Drawing.Point(20, 135);
            this.lblHeaderType.Name = "lblHeaderType";
            this.lblHeaderType.Size = new System.Drawing.Size(95, 20);
            this.lblHeaderType.TabIndex = 9;
            this.lblHeaderType.Text = "Booking type";
            // 
            // lblHeaderColor
            // 
            this.lblHeaderColor.AutoSize = true;
            this.lblHeaderColor.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderColor.Location = new System.Drawing.Point(150, 135);
            this.lblHeaderColor.Name = "lblHeaderColor";
            this.lblHeaderColor.Size = new System.Drawing.Size(75, 20);
            this.lblHeaderColor.TabIndex = 10;
            this.lblHeaderColor.Text = "Text color";
            // 
            // btnConfirmColor
            // 
            this.btnConfirmColor.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmColor.Location = new System.Drawing.Point(310, 163);
            this.btnConfirmColor.Name = "btnConfirmColor";
            this.btnConfirmColor.Size = new System.Drawing.Size(80, 27);
            this.btnConfirmColor.TabIndex = 13;
            this.btnConfirmColor.Text = "Color";
            this.btnConfirmColor.UseVisualStyleBackColor = true;
            this.btnConfirmColor.Click += new System.EventHandler(this.lblConfirm_Click);
            // 
            // btnAgentConfirmColor
            // 
            this.btnAgentConfirmColor.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgentConfirmColor.Location = new System.Drawing.Point(310, 198);
            this.btnAgentConfirmColor.Name = "btnAgentConfirmColor";
            this.btnAgentConfirmColor.Size = new System.Drawing.Size(80, 27);
            this.btnAgentConfirmColor.TabIndex = 16;
            this.btnAgentConfirmColor.Text = "Color";
            this.btnAgentConfirmColor.UseVisualStyleBackColor = true;
            this.btnAgentConfirmColor.Click += new System.EventHandler(this.lblAgentConfirm_Click);
            // 
            // btnAgentPhoneColor
            // 
            this.btnAgentPhoneColor.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgentPhoneColor.Location = new System.Drawing.Point(310, 233);
            this.btnAgentPhoneColor.Name = "btnAgentPhoneColor";
            this.btnAgentPhoneColor.Size = new System.Drawing.Size(80, 27);
            this.btnAgentPhoneColor.TabIndex = 19;
            this.btnAgentPhoneColor.Text = "Color";
            this.btnAgentPhoneColor.UseVisualStyleBackColor = true;
            this.btnAgentPhoneColor.Click += new System.EventHandler(this.lblAgentPhone_Click);
            // 
            // lblAgentPhone
            // 
            this.lblAgentPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAgentPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentPhone.Location = new System.Drawing.Point(150, 233);
            this.lblAgentPhone.Name = "lblTypeAgentPhone";
            this.lblAgentPhone.Size = new System.Drawing.Size(150, 27);
            this.lblAgentPhone.TabIndex = 18;
            // 
            // lblAgentPhoneCaption
            // 
            this.lblAgentPhoneCaption.AutoSize = true;
            this.lblAgentPhoneCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentPhoneCaption.Location = new System.Drawing.Point(20, 238);
            this.lblAgentPhoneCaption.Name = "lblAgentPhoneCaption";
            this.lblAgentPhoneCaption.Size = new System.Drawing.Size(100, 17);
            this.lblAgentPhoneCaption.TabIndex = 17;
            this.lblAgentPhoneCaption.Text = "Booking phone";
            // 
            // btnAgentCompanyCardColor
            // 
            this.btnAgentCompanyCardColor.Font = new System.Drawing.Font("Phetsarath OT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgentCompanyCardColor.Location = new System.Drawing.Point(310, 268);
            this.btnAgentCompanyCardColor.Name = "btnAgentCompanyCardColor";
            this.btnAgentCompanyCardColor.Size = new System.Drawing.Size(80, 27);
            this.btnAgentCompanyCardColor.TabIndex = 22;
            this.btnAgentCompanyCardColor.Text = "Color";
            this.btnAgentCompanyCardColor.UseVisualStyleBackColor = true;
            this.btnAgentCompanyCardColor.Click += new System.EventHandler(this.lblAgentCompanyCard_Click);
            // 
            // lblAgentCompanyCard
            // 
            this.lblAgentCompanyCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAgentCompanyCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentCompanyCard.Location = new System.Drawing.Point(150, 268);
            this.lblAgentCompanyCard.Name = "lblTypeAgentCompanyCard";
            this.lblAgentCompanyCard.Size = new System.Drawing.Size(150, 27);
            this.lblAgentCompanyCard.TabIndex = 21;
            // 
            // lblAgentCompanyCardCaption
            // 
            this.lblAgentCompanyCardCaption.AutoSize = true;
            this.lblAgentCompanyCardCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgentCompanyCardCaption.Location = new System.Drawing.Point(20, 273);
            this.lblAgentCompanyCardCaption.Name = "lblAgentCompanyCardCaption";
            this.lblAgentCompanyCardCaption.Size = new System.Drawing.Size(110, 17);
            this.lblAgentCompanyCardCaption.TabIndex = 20;
            this.lblAgentCompanyCardCaption.Text = "ຕົວແທນກ້ຽງພວງ";
            // 
            // ITSChangeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.btnAgentCompanyCardColor);
            this.Controls.Add(this.lblAgentCompanyCard);
            this.Controls.Add(this.lblAgentCompanyCardCaption);
            this.Controls.Add(this.btnAgentPhoneColor);
            this.Controls.Add(this.lblAgentPhone);
            this.Controls.Add(this.lblAgentPhoneCaption);
            this.Controls.Add(this.btnAgentConfirmColor);
            this.Controls.Add(this.btnConfirmColor);
            this.Controls.Add(this.lblHeaderColor);
            this.Controls.Add(this.lblHeaderType);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblAgentConfirm);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.lblAgentConfirmCaption);
            this.Controls.Add(this.lblConfirmCaption);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.cboPrint);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cboDate);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.cboTheme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSChangeSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change setting";
            this.Load += new System.EventHandler(this.LoadTheme);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cboDate;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.ComboBox cboTheme;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.ComboBox cboPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lblConfirmCaption;
        private System.Windows.Forms.Label lblAgentConfirmCaption;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblAgentConfirm;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblHeaderType;
        private System.Windows.Forms.Label lblHeaderColor;
        private System.Windows.Forms.Button btnConfirmColor;
        private System.Windows.Forms.Button btnAgentConfirmColor;
        private System.Windows.Forms.Button btnAgentPhoneColor;
        private System.Windows.Forms.Label lblAgentPhone;
        private System.Windows.Forms.Label lblAgentPhoneCaption;
        private System.Windows.Forms.Button btnAgentCompanyCardColor;
        private System.Windows.Forms.Label lblAgentCompanyCard;
        private System.Windows.Forms.Label lblAgentCompanyCardCaption;
    }
}
