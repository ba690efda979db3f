namespace GarlaNex
{
    partial class frmFetchGSTDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLastGST = new System.Windows.Forms.Label();
            this.txtboxtext = new System.Windows.Forms.TextBox();
            this.lblGSTRegName = new System.Windows.Forms.Label();
            this.lblGSTState = new System.Windows.Forms.Label();
            this.lblGST_No = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.txtGSTNO = new System.Windows.Forms.TextBox();
            this.txtGST_RegName = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLastGST
            // 
            this.lblLastGST.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLastGST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastGST.Location = new System.Drawing.Point(0, 0);
            this.lblLastGST.Name = "lblLastGST";
            this.lblLastGST.Size = new System.Drawing.Size(484, 35);
            this.lblLastGST.TabIndex = 0;
            this.lblLastGST.Text = "Last GST";
            this.lblLastGST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtboxtext
            // 
            this.txtboxtext.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxtext.Location = new System.Drawing.Point(307, 10);
            this.txtboxtext.MaxLength = 200;
            this.txtboxtext.Name = "txtboxtext";
            this.txtboxtext.Size = new System.Drawing.Size(100, 21);
            this.txtboxtext.TabIndex = 3;
            this.txtboxtext.Visible = false;
            // 
            // lblGSTRegName
            // 
            this.lblGSTRegName.AutoSize = true;
            this.lblGSTRegName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGSTRegName.Location = new System.Drawing.Point(24, 54);
            this.lblGSTRegName.Name = "lblGSTRegName";
            this.lblGSTRegName.Size = new System.Drawing.Size(143, 13);
            this.lblGSTRegName.TabIndex = 2;
            this.lblGSTRegName.Text = "GST Register Name";
            // 
            // lblGSTState
            // 
            this.lblGSTState.AutoSize = true;
            this.lblGSTState.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGSTState.Location = new System.Drawing.Point(54, 80);
            this.lblGSTState.Name = "lblGSTState";
            this.lblGSTState.Size = new System.Drawing.Size(113, 13);
            this.lblGSTState.TabIndex = 4;
            this.lblGSTState.Text = "GST State Name";
            // 
            // lblGST_No
            // 
            this.lblGST_No.AutoSize = true;
            this.lblGST_No.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.lblGST_No.Location = new System.Drawing.Point(100, 106);
            this.lblGST_No.Name = "lblGST_No";
            this.lblGST_No.Size = new System.Drawing.Size(67, 13);
            this.lblGST_No.TabIndex = 6;
            this.lblGST_No.Text = "GST No";
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboState.Font = new System.Drawing.Font("Calibri", 9F);
            this.cboState.FormattingEnabled = true;
            this.cboState.Location = new System.Drawing.Point(180, 76);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(267, 21);
            this.cboState.TabIndex = 5;
            this.cboState.Leave += new System.EventHandler(this.cboState_Leave);
            this.cboState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            this.cboState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // txtGSTNO
            // 
            this.txtGSTNO.Font = new System.Drawing.Font("Calibri", 9F);
            this.txtGSTNO.Location = new System.Drawing.Point(180, 102);
            this.txtGSTNO.Name = "txtGSTNO";
            this.txtGSTNO.Size = new System.Drawing.Size(267, 21);
            this.txtGSTNO.TabIndex = 7;
            this.txtGSTNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            this.txtGSTNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGST_RegName_KeyPress);
            // 
            // txtGST_RegName
            // 
            this.txtGST_RegName.Font = new System.Drawing.Font("Calibri", 9F);
            this.txtGST_RegName.Location = new System.Drawing.Point(180, 50);
            this.txtGST_RegName.Name = "txtGST_RegName";
            this.txtGST_RegName.Size = new System.Drawing.Size(267, 21);
            this.txtGST_RegName.TabIndex = 1;
            this.txtGST_RegName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(153, 134);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(234, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // frmFetchGSTDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 167);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtGST_RegName);
            this.Controls.Add(this.txtGSTNO);
            this.Controls.Add(this.cboState);
            this.Controls.Add(this.lblGSTRegName);
            this.Controls.Add(this.lblGSTState);
            this.Controls.Add(this.lblGST_No);
            this.Controls.Add(this.txtboxtext);
            this.Controls.Add(this.lblLastGST);
            this.Name = "frmFetchGSTDetail";
            this.Text = "Fetch GST Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLastGST;
        private System.Windows.Forms.TextBox txtboxtext;
        private System.Windows.Forms.Label lblGSTRegName;
        private System.Windows.Forms.Label lblGSTState;
        private System.Windows.Forms.Label lblGST_No;
        private System.Windows.Forms.ComboBox cboState;
        private System.Windows.Forms.TextBox txtGSTNO;
        private System.Windows.Forms.TextBox txtGST_RegName;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
    }
}
