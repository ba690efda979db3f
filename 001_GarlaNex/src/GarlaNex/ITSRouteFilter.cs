/*
 * Shows a modal checklist of routes, one per distinct CM_ID, and stores the ticked IDs as a
 * comma-separated string in AppShared.CM_CompanyIDCSV. The constructor calls loadCompanies, which
 * fills dt_Company from table 5 of a data set, binds it to the grid and re-ticks the IDs already
 * saved in CM_CompanyIDCSV. The grid is read-only, so the click handler and the Select All and
 * Unselect All buttons change the ticks in code. OK writes the ticked IDs back to that same shared
 * string, which the next load reads, and closes with DialogResult.OK; Cancel and Escape close
 * without writing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace GarlaNex
{
    public class ITSRouteFilter : Form
    {
        private System.Windows.Forms.Label Lbl_Heading;
        private System.Windows.Forms.Button Btn_Exit;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.GroupBox Grp_Company;
        private System.Windows.Forms.DataGridView DGrid_Company;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chk;
        private System.Windows.Forms.Button Btn_SelectAll;
        /// <summary>
        /// Table bound to the grid, with columns Copm_Name, CM_ID and CompanyFlag; CompanyFlag
        /// holds the tick state.
        /// </summary>
        private System.Data.DataTable dt_Company = new DataTable();
        private System.Windows.Forms.Button Btn_UnselectAll;
        private System.Data.DataSet ds_BusIds = new System.Data.DataSet();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid must be filled before styling. Theme_Id 1 and 3 give black row text and 2 gives
        /// white; any other value keeps the grid's default text colour.
        /// </summary>
        public ITSRouteFilter()
        {
            InitializeComponent();
            loadCompanies();
            this.BackColor = AppShared.SearchBackColor;
            Grp_Company.ForeColor = System.Drawing.Color.Yellow;
            DGrid_Company.BackgroundColor = AppShared.FormBackColor;
            DGrid_Company.CellBorderStyle = DataGridViewCellBorderStyle.None;
            DGrid_Company.ColumnHeadersDefaultCellStyle.BackColor = AppShared.SearchBackColor;
            DGrid_Company.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            DGrid_Company.RowsDefaultCellStyle.SelectionBackColor = AppShared.FormBackColor;
            DGrid_Company.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
            DGrid_Company.RowsDefaultCellStyle.BackColor = AppShared.FormBackColor;
            if (AppShared.Theme_Id == 1)
                DGrid_Company.RowsDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            else if (AppShared.Theme_Id == 2)
                DGrid_Company.RowsDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            else if (AppShared.Theme_Id == 3)
                DGrid_Company.RowsDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
        }

        void loadCompanies()
        {
            dt_Company = new DataTable();
            DataColumn dcName = dt_Company.Columns.Add("Copm_Name", System.Type.GetType("System.String"));
            dt_Company.Columns.Add("CM_ID", System.Type.GetType("System.Int32"));
            DataColumn dcSel = dt_Company.Columns.Add("CompanyFlag", System.Type.GetType("System.Boolean"));
            DGrid_Company.ColumnHeadersHeight = 35;
            DataRow dr;
            ds_BusIds = new DataSet();
            if (AppShared.SecretKey != "")
            {
                if (AppShared.XmlSourceMemory)
                {
                    // In memory mode it works on a copy of the cached data set, so the cache
                    // itself is left as it was; otherwise the data set is read from XMLPath.
                    ds_BusIds = ITSCache.ds_BusArrangement.Copy();
                }
                else
                {
                    ds_BusIds = AppShared.Decrypt_ReadXml(AppShared.XMLPath);
                }
                // Only table index 5 is used, and it must have CM_ID and CM_CompanyName columns;
                // with five tables or fewer the list stays empty.
                if (ds_BusIds.Tables.Count > 5)
                {
                    DataTable dt = ds_BusIds.Tables[5].Copy();
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Rows are deduplicated by CM_ID as text, and the first name wins: source
                        // IDs 3, 7, 3 give two rows, named from the first 3.
                        bool blnFound = false;
                        for (int i = 0; i < dt_Company.Rows.Count; i++)
                        {
                            if (dt_Company.Rows[i]["CM_ID"].ToString() == dt.Rows[j]["CM_ID"].ToString())
                            {
                                blnFound = true;
                                break;
                            }
                        }

                        if (!blnFound)
                        {
                            dr = dt_Company.NewRow();
                            dr["CM_ID"] = AppShared.ConvertToInt32(dt.Rows[j]["CM_ID"]);
                            dr["Copm_Name"] = AppShared.SafeString(dt.Rows[j]["CM_CompanyName"]);
                            dt_Company.Rows.Add(dr);
                        }
                    }
                    // Leaves the added rows in the Unchanged state, so the table reports no
                    // pending changes.
                    dt_Company.AcceptChanges();
                }
            }

            DGrid_Company.DataSource = dt_Company;
            DGrid_Company.Refresh();
            // Binding has generated columns of its own. Clearing them here and rebuilding three
            // gives the fixed layout that the handlers rely on: tick at index 0, name at 1, hidden
            // CM_ID at 2.
            DGrid_Company.Columns.Clear();
            //------------------------
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.DataPropertyName = "CompanyFlag";
            chk.HeaderText = "";
            chk.Width = 60;
            chk.Name = "Chk";
            chk.DisplayIndex = 0;
            DGrid_Company.Columns.Add(chk);
            //--------------------------
            DataGridViewTextBoxColumn Copm_Name = new DataGridViewTextBoxColumn();
            Copm_Name.DataPropertyName = "Copm_Name";
            Copm_Name.DisplayIndex = 1;
            Copm_Name.Width = 280;
            Copm_Name.HeaderText = "Route Name";
            Copm_Name.Name = "Copm_Name";
            DGrid_Company.Columns.Add(Copm_Name);
            //---------------------
            DataGridViewTextBoxColumn CM_ID = new DataGridViewTextBoxColumn();
            CM_ID.DataPropertyName = "CM_ID";
            CM_ID.DisplayIndex = 2;
            CM_ID.Width = 100;
            CM_ID.HeaderText = "ID";
            CM_ID.Name = "CM_ID";
            CM_ID.Visible = false;
            DGrid_Company.Columns.Add(CM_ID);
            //---------------------
            DGrid_Company.Columns[1].Width = dt_Company.Rows.Count < 5 ? 342 : 325;
            DGrid_Company.Columns[2].Visible = false;
            DGrid_Company.Columns[1].HeaderText = "Route Name";


            // Each ID in the saved comma-separated selection ticks the first row with the same
            // CM_ID. An ID with no matching row is skipped, so "4,99" ticks only route 4 if 99 is
            // absent.
            if (AppShared.CM_CompanyIDCSV != "")
            {
                string[] strCM_IDCSV_Selection = AppShared.CM_CompanyIDCSV.Split(',');

                if (strCM_IDCSV_Selection != null)
                {
                    for (int j = 0; j < strCM_IDCSV_Selection.Length; j++)
                    {
                        foreach (DataGridViewRow row in DGrid_Company.Rows)
                        {
                            if (AppShared.ConvertToInt32(row.Cells[2].Value) == AppShared.ConvertToInt32(strCM_IDCSV_Selection[j]))
                            {
                                row.Cells[0].Value = true;
                                break;
                            }
                        }
                    }
                }
            }
            DGrid_Company.Refresh();
        }

        /// <summary>
        /// Collects the hidden ID of every ticked row in grid order. With IDs 4 and 9 ticked,
        /// "4,9," becomes "4,9" once the trailing comma is removed.
        /// </summary>
        private void Btn_Save_Click(object sender, System.EventArgs e) // Company
        {
            string strCompanyID_CSV = "";
            foreach (DataGridViewRow row in DGrid_Company.Rows)
            {
                if (AppShared.ConvertToBoolean(row.Cells[0].Value) == true)
                {
                    strCompanyID_CSV = strCompanyID_CSV + row.Cells[2].Value + ",";
                }
            }

            if (strCompanyID_CSV.EndsWith(","))
            {
                strCompanyID_CSV = strCompanyID_CSV.Remove((strCompanyID_CSV.Length - 1));
            }

            // With nothing ticked, the form stays open and the saved selection is not changed.
            if (strCompanyID_CSV == "")
            {
                ITSMessageBox.Show("Please select atleast one Route.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                DGrid_Company.Focus();
                return;
            }
            // loadCompanies reads this value the next time the form opens, so it must stay a
            // comma-separated list of CM_IDs.
            AppShared.CM_CompanyIDCSV = strCompanyID_CSV;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Exit_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The designer makes the grid read-only, so a click on a check cell cannot edit it
        /// directly; this handler flips the value instead. Header clicks, with RowIndex -1, are
        /// ignored.
        /// </summary>
        private void DGrid_Company_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex >= 0)
                {
                    bool blnSel = AppShared.ConvertToBoolean(DGrid_Company.Rows[e.RowIndex].Cells[0].Value);
                    if (blnSel)
                    {
                        DGrid_Company.Rows[e.RowIndex].Cells[0].Value = false;
                    }
                    else
                    {
                        DGrid_Company.Rows[e.RowIndex].Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ticks every row through the bound CompanyFlag column; nothing is saved until OK is
        /// pressed.
        /// </summary>
        private void Btn_SelectAll_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in DGrid_Company.Rows)
            {
                row.Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Clears every tick; OK then refuses to save until at least one route is ticked again.
        /// </summary>
        private void Btn_UnselectAll_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in DGrid_Company.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Puts the keyboard focus on the grid, so the route list can be used without clicking it
        /// first.
        /// </summary>
        private void ITSRouteFilter_Load(object sender, System.EventArgs e)
        {
            DGrid_Company.Focus();
            this.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSRouteFilter));
            this.Grp_Company = new System.Windows.Forms.GroupBox();
            this.Btn_UnselectAll = new System.Windows.Forms.Button();
            this.Btn_SelectAll = new System.Windows.Forms.Button();
            this.DGrid_Company = new System.Windows.Forms.DataGridView();
            this.Chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Btn_Exit = new System.Windows.Forms.Button();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Lbl_Heading = new System.Windows.Forms.Label();
            this.Grp_Company.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGrid_Company)).BeginInit();
            this.SuspendLayout();
            // 
            // Grp_Company
            // 
            this.Grp_Company.Controls.Add(this.Btn_UnselectAll);
            this.Grp_Company.Controls.Add(this.Btn_SelectAll);
            this.Grp_Company.Controls.Add(this.DGrid_Company);
            this.Grp_Company.Controls.Add(this.Btn_Exit);
            this.Grp_Company.Controls.Add(this.Btn_Save);
            this.Grp_Company.Controls.Add(this.Lbl_Heading);
            this.Grp_Company.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grp_Company.Location = new System.Drawing.Point(0, 0);
            this.Grp_Company.Name = "Grp_Company";
            this.Grp_Company.Size = new System.Drawing.Size(467, 327);
            this.Grp_Company.TabIndex = 0;
            this.Grp_Company.TabStop = false;
            this.Grp_Company.Text = "Company Selection Criteria";
            // 
            // Btn_UnselectAll
            // 
            this.Btn_UnselectAll.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_UnselectAll.Location = new System.Drawing.Point(235, 290);
            this.Btn_UnselectAll.Name = "Btn_UnselectAll";
            this.Btn_UnselectAll.Size = new System.Drawing.Size(111, 29);
            this.Btn_UnselectAll.TabIndex = 5;
            this.Btn_UnselectAll.Text = "Unselect &All";
            this.Btn_UnselectAll.UseVisualStyleBackColor = true;
            this.Btn_UnselectAll.Click += new System.EventHandler(this.Btn_UnselectAll_Click);
            // 
            // Btn_SelectAll
            // 
            this.Btn_SelectAll.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_SelectAll.Location = new System.Drawing.Point(117, 290);
            this.Btn_SelectAll.Name = "Btn_SelectAll";
            this.Btn_SelectAll.Size = new System.Drawing.Size(111, 29);
            this.Btn_SelectAll.TabIndex = 4;
            this.Btn_SelectAll.Text = "&Select All";
            this.Btn_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_SelectAll.Click += new System.EventHandler(this.Btn_SelectAll_Click);
            // 
            // DGrid_Company
            // 
            this.DGrid_Company.AllowUserToAddRows = false;
            this.DGrid_Company.AllowUserToDeleteRows = false;
            this.DGrid_Company.AllowUserToResizeColumns = false;
            this.DGrid_Company.AllowUserToResizeRows = false;
            this.DGrid_Company.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGrid_Company.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.DGrid_Company.ColumnHeadersHeight = 50;
            this.DGrid_Company.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chk});
            this.DGrid_Company.Location = new System.Drawing.Point(37, 33);
            this.DGrid_Company.Name = "DGrid_Company";
            this.DGrid_Company.ReadOnly = true;
            this.DGrid_Company.RowHeadersVisible = false;
            this.DGrid_Company.RowTemplate.Height = 25;
            this.DGrid_Company.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGrid_Company.Size = new System.Drawing.Size(399, 248);
            this.DGrid_Company.TabIndex = 3;
            this.DGrid_Company.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGrid_Company_CellClick);
            // 
            // Chk
            // 
            this.Chk.HeaderText = "";
            this.Chk.Name = "Chk";
            this.Chk.ReadOnly = true;
            this.Chk.Width = 39;
            // 
            // Btn_Exit
            // 
            this.Btn_Exit.Location = new System.Drawing.Point(350, 290);
            this.Btn_Exit.Name = "Btn_Exit";
            this.Btn_Exit.Size = new System.Drawing.Size(87, 29);
            this.Btn_Exit.TabIndex = 2;
            this.Btn_Exit.Text = "Cancel";
            this.Btn_Exit.UseVisualStyleBackColor = true;
            this.Btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(19, 290);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(92, 29);
            this.Btn_Save.TabIndex = 1;
            this.Btn_Save.Text = "OK";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Lbl_Heading
            // 
            this.Lbl_Heading.BackColor = System.Drawing.Color.Orange;
            this.Lbl_Heading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lbl_Heading.Location = new System.Drawing.Point(28, 14);
            this.Lbl_Heading.Name = "Lbl_Heading";
            this.Lbl_Heading.Size = new System.Drawing.Size(409, 17);
            this.Lbl_Heading.TabIndex = 0;
            // 
            // ITSRouteFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 325);
            this.ControlBox = false;
            this.Controls.Add(this.Grp_Company);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSRouteFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ITSRouteFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITSRouteFilter_KeyDown);
            this.Grp_Company.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGrid_Company)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see Escape before the grid does. A modal
        /// form closed this way returns Cancel, and the saved selection stays unchanged.
        /// </summary>
        private void ITSRouteFilter_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

    }
}
