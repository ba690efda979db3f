/*
 * Handles the form's route selection. Key handlers move focus between entry fields and set flags,
 * and each filter check box resets state and calls Bind_RouteDetails to rebind the service list.
 * GenerateDataFromXML loads the route data set from the cache or an encrypted file, and
 * InitializeDataTable builds empty working tables with extra flag columns.
 * BindDefaultValuesToRoutes fills those tables and binds the from-city list, and Bind_Routes then
 * loads services between the chosen cities. The suppressSelectionEvents field is raised around
 * both data-source rebindings. Helpers check a passenger panel for repeated entries, count
 * companies and show the seat total.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CrystalDecisions.CrystalReports.Engine;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// F3 only raises the cbf7ae05646f751cf150054c5624a0ebe flag; Tab moves focus to
        /// cd4668989b35360c5f461236dbe0842ed.
        /// </summary>
        private void txt_counter_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F3)
            {
                cbf7ae05646f751cf150054c5624a0ebe = true;
            }

            if(e.KeyCode==Keys.Tab)
            {
                cd4668989b35360c5f461236dbe0842ed.Focus();

            }
        }

        /// <summary>
        /// Tab sends focus to the number-of-seats box; the next two handlers do the same for their
        /// own target fields.
        /// </summary>
        private void txt_session_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Tab)
            {
                t_NoOfSeats.Focus();
            }
        }

        private void txt_bus_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Tab)
            {
                cmb_tocity.Focus();
            }
        }

        /// <summary>
        /// Any exception in this handler is swallowed, so a failed focus change leaves the flags
        /// already set.
        /// </summary>
        private void cmb_fcity_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Keys k = e.KeyCode;

                if (e.KeyCode == Keys.Enter)
                {
                    // Enter marks the from-city as chosen by keyboard and a chart load as pending;
                    // PnlTransit_GotFocus reads the first flag to decide whether to send its
                    // keystroke.
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    isChartLoadPending = true;

                    cmb_tocity.Focus();

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Resets both flags so the next PnlTransit_GotFocus sends its keystroke, then rebinds the
        /// service list with the new filter.
        /// </summary>
        private void chkReturn_CheckedChanged(object sender, EventArgs e)
        {
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
            chkFetchAllPaxDetail.FlatStyle = FlatStyle.System;
            Bind_RouteDetails();
            this.Cursor = Cursors.Default;
        }

        private void PnlTransit_GotFocus(System.Object sender, System.EventArgs e)
        {
            // The keystroke is sent only when the from-city was not confirmed with Enter, which
            // chkReturn and chkAC clear again.
            if (!c4fb1901ab4e3ba6ed6e65842a3a5087c)
            {
                SendKeys.Send(AppShared.messageTab);
            }
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            isChartLoadPending = false;
            this.Cursor = Cursors.Default;
            Bind_RouteDetails();
        }

        /// <summary>
        /// Does nothing outside Normal transactions; in Normal mode a change empties both seat
        /// chart panels and resets chart and stop state before rebinding.
        /// </summary>
        private void chkAC_CheckedChanged(object sender, EventArgs e)
        {
            if (currentTransactionType == AppShared.TransactionType.Normal)
            {
                pnlSeatChart1.Visible = false;
                // Clearing the panel's controls, not only hiding it, means the next chart load
                // starts from an empty panel.
                this.pnlSeatChart1.Controls.Clear();
                pnlSeatChart2.Visible = false;
                pnlSeatChart2.Controls.Clear();
                c801eafa3c61961d37d2baa199745ff51.Visible = false;
                useSeatChart2 = false;
                isChartLoadPending = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                hasStopBookings = false;
                BusScheduleLink.Text = AppShared.MessageNA;
                this.Cursor = Cursors.Default;
                Bind_RouteDetails();
            }
        }

        /// <summary>
        /// While caea515a6c107918aae2ef5735cafa438 is true the change is ignored completely,
        /// including the rebind.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (caea515a6c107918aae2ef5735cafa438)
            {
                return;
            }
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            lblJourneyDateText.Text = "";
            isChartLoadPending = false;
            routeTimeSyncPending = false ;
            // Clearing the Tag and the time-sync flag drops the service chosen for the old date.
            cmb_RouteTimeCount.Tag = "";
            this.Cursor = Cursors.Default;
            Bind_RouteDetails();
        }

        /// <summary>
        /// Like the transit, multi-stage and multi-axle handlers below, clears
        /// cf91f37fae7d4a05cf0e488099a06b965 and rebuilds the list from dtRouteTimes.
        /// </summary>
        private void chkToTime_CheckedChanged(object sender, EventArgs e)
        {
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            this.Cursor = Cursors.Default;
            Bind_RouteDetails();
        }

        private void chkTransit_CheckedChanged(object sender, EventArgs e)
        {
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            Bind_RouteDetails();
        }

        private void chkMultiStage_CheckedChanged(object sender, EventArgs e)
        {
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            Bind_RouteDetails();
        }

        private void chkMultiAxle_CheckedChanged(object sender, EventArgs e)
        {
            cf91f37fae7d4a05cf0e488099a06b965 = false;
            Bind_RouteDetails();
        }

        private void tbl_mobno_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text lets a typed number replace the old one instead of being
            // appended.
            c6b483dbccd419e754c175ebe8deb00ac.SelectionStart = 0;
            c6b483dbccd419e754c175ebe8deb00ac.SelectionLength = c6b483dbccd419e754c175ebe8deb00ac.Text.Length;
            if (currentTransactionType == AppShared.TransactionType.Normal)
            {
                sharedToolTip.ToolTipTitle = "";
                sharedToolTip.SetToolTip(c6b483dbccd419e754c175ebe8deb00ac, "");
            }
        }

        /// <summary>
        /// Shared Enter handler: it works on whichever text box raised it, so it must only be wired
        /// to TextBox controls.
        /// </summary>
        private void txtbus_Enter(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.TextBox).SelectionStart = 0;
            (sender as System.Windows.Forms.TextBox).SelectionLength = (sender as System.Windows.Forms.TextBox).Text.Length;
            // A count of zero or less is blanked so the user types a fresh value; the label is
            // then refreshed with no seat names.
            if (AppShared.ConvertToInt32(t_NoOfSeats.Text.ToString()) <= 0)
            {
                t_NoOfSeats.Text = "";
            }
            UpdateSeatCount("");
        }

        /// <summary>
        /// Compares the trimmed text of every untagged text box in the panel with every other one;
        /// tagged boxes and blank boxes never count.
        /// </summary>
        private bool IsDuplicateEntry(System.Windows.Forms.Panel pnlPassenger)
        {
            bool isDuplicate = false;
            string duplicateText = "";
            int matchCount = 0;
            string msg;

            foreach (Control ctlOuter in pnlPassenger.Controls)
            {
                // The inner loop also visits the outer box itself, so one match is the box against
                // itself and a count of 2 means another box holds the same text.
                matchCount = 0;
                if (ctlOuter is System.Windows.Forms.TextBox && AppShared.SafeString(ctlOuter.Tag) == "")
                {
                    foreach (Control ctlInner in pnlPassenger.Controls)
                    {
                        if (ctlInner is System.Windows.Forms.TextBox && AppShared.SafeString(ctlInner.Tag) == "")
                        {
                            // The comparison is exact after trimming, so "101" and "101 " match
                            // but differing letter case does not.
                            if (ctlOuter.Text.Trim() == ctlInner.Text.Trim() && ctlInner.Text.Trim() != "" && ctlOuter.Text.Trim() != "")
                            {
                                matchCount += 1;
                                if (matchCount == 2)
                                {
                                    isDuplicate = true;
                                    duplicateText = ctlInner.Text.Trim();
                                    // This break leaves only the inner loop; the outer loop keeps
                                    // going, so the message shows the text of the last duplicate
                                    // found in control order.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (isDuplicate)
            {
                msg = "" + duplicateText + "";
                ITSMessageBox.Show(msg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
            }
            return isDuplicate;
        }

        /// <summary>
        /// Reads the same data set as GenerateDataFromXML and decides from the company table
        /// whether the company selector and two related controls are shown.
        /// </summary>
        private void CheckMultipleCompany()
        {
            try
            {
                DataSet ds = new DataSet();
                if (AppShared.XmlSourceMemory)
                {
                    // Copy gives this method its own tables, so nothing done here changes the
                    // cached data set.
                    ds = ITSCache.ds_RTPickUpDrop.Copy();
                }
                else
                {
                    ds = AppShared.Decrypt_ReadXml("RoutePickupDrop.xml");
                }

                DataTable dtCompany = new DataTable();
                // With four or fewer tables dtCompany stays empty, the count is 0 and the controls
                // below are hidden.
                if (ds.Tables.Count > 4)
                {
                    dtCompany = ds.Tables[Constants.ds_CompanyTable].DefaultView.ToTable(true, new string[] { "", "" });
                }

                // Two or more distinct company rows set the shared flag to true; one row or none
                // sets it to false.
                AppShared.HasMultipleCompany = dtCompany.Rows.Count > 1;
                cfa4a7b17f76c0162776bf99715623502.Enabled = AppShared.HasMultipleCompany;
                if (!AppShared.HasMultipleCompany)
                {
                    dtCompany.Rows.Clear();
                }

                if (!AppShared.HasMultipleCompany)
                {
                    ca1681d126be6c5b184fc6b9ce01f07f1.Visible = false;
                    c5158c70b6312a47e2f45ff0ed2bef6c9.Visible = false;
                }
                else
                {
                    ca1681d126be6c5b184fc6b9ce01f07f1.Visible = true;
                    c5158c70b6312a47e2f45ff0ed2bef6c9.Visible = true;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The order matters: InitializeDataTable must build the empty working tables before
        /// BindDefaultValuesToRoutes merges rows into them. Any exception is logged with the
        /// "GenerateFromXML" prefix and not rethrown.
        /// </summary>
        public void GenerateDataFromXML()
        {
            try
            {
                if (!AppShared.XmlSourceMemory)
                {
                    SaveSMSInfoToTab();
                }

                if (AppShared.XmlSourceMemory)
                {
                    dsRoutePickupDrop = ITSCache.ds_RTPickUpDrop.Copy();
                }
                else
                {
                    dsRoutePickupDrop = AppShared.Decrypt_ReadXml("RoutePickupDrop.xml");
                }
                InitializeDataTable();
                suppressSelectionEvents = false;
                BindDefaultValuesToRoutes(dsRoutePickupDrop);
                // With no saved from-city, the agent's own city is used as the starting choice.
                if (savedFromCityID == 0)
                {
                    savedFromCityID = AppShared.Agent_CityID;
                }

                DataTable dt_tmp = dtFromCities.Copy();
                // For example, a saved city 12 gives the filter "SourceFromAvlRouteID = 12"; the
                // combo is set only when that city is in the list.
                dt_tmp.DefaultView.RowFilter = "SourceFromAvlRouteID = " + savedFromCityID;
                dt_tmp = dt_tmp.DefaultView.ToTable();
                if (dt_tmp.Rows.Count > 0)
                {
                    cmb_fcity.SelectedValue = savedFromCityID;
                }

                suppressSelectionEvents = false;
                // The handler is called directly, with the flag already false, so it runs as a
                // real selection before the services are bound.
                cmb_fcity_SelectedIndexChanged(cmb_fcity, new EventArgs());
                Bind_Routes();
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("GenerateFromXML " + ex.ToString());
            }
        }

        private void InitializeDataTable()
        {
            if (dsRoutePickupDrop.Tables.Count == 0)
            {
                return;
            }

            dtFromCities = new DataTable();
            // Clone copies only the schema, so all these tables start empty;
            // BindDefaultValuesToRoutes later replaces dtFromCities with a distinct projection.
            dtFromCities = dsRoutePickupDrop.Tables[0].Clone();
            dtToCities = new DataTable();
            dtToCities = dsRoutePickupDrop.Tables[1].Clone();
            dtRouteTimes = new DataTable();
            dtRouteTimes = dsRoutePickupDrop.Tables[2].Clone();
            // Columns.Add would throw if table 2 already had these names, so they are extra
            // columns that the merge from table 2 does not fill.
            dtRouteTimes.Columns.Add("is_return", System.Type.GetType("System.String"));
            dtRouteTimes.Columns.Add("is_transit", System.Type.GetType("System.String"));
            dtRouteTimes.Columns.Add("is_multistage", System.Type.GetType("System.String"));
            dtRouteTimes.Columns.Add("is_multiaxle", System.Type.GetType("System.String"));
            dtRouteTimes.Columns.Add("is_ac", System.Type.GetType("System.Boolean"));
            dtRouteTimes.Columns.Add("is_walkin", System.Type.GetType("System.Boolean"));
            dtRouteTimes.Columns.Add("is_b2b", System.Type.GetType("System.String"));
            dtRouteTimes.Columns.Add("is_telebooking", System.Type.GetType("System.Boolean"));
            ccd15cb533960dc0a3195d880dcad1458 = new DataTable();
            ccd15cb533960dc0a3195d880dcad1458 = dsRoutePickupDrop.Tables[3].Clone();
            ccd15cb533960dc0a3195d880dcad1458.Columns.Add("is_busmitra", System.Type.GetType("System.String"));
            ccd15cb533960dc0a3195d880dcad1458.Columns.Add("is_return", System.Type.GetType("System.String"));
            ccd15cb533960dc0a3195d880dcad1458.Columns.Add("is_walkin", System.Type.GetType("System.Boolean"));
            ccd15cb533960dc0a3195d880dcad1458.Columns.Add("is_multistage", System.Type.GetType("System.String"));
            ccd15cb533960dc0a3195d880dcad1458.Columns.Add("is_multiaxle", System.Type.GetType("System.String"));
            c3f79ed632a93167a54d3a29c6eadc1fd = new DataTable();
            c3f79ed632a93167a54d3a29c6eadc1fd = dsRoutePickupDrop.Tables[Constants.ds_CompanyTable].Clone();
        }

        /// <summary>
        /// Keeps the company's SMS setting for the messages of this screen.
        /// </summary>
        private void SaveSMSInfoToTab()
        {
            // Company SMS active selects SMS; otherwise email is used.
            oEmailSms = AppShared.CompanySMSActive ? AppShared.EmailSms.SMS : AppShared.EmailSms.Email;
        }

        /// <summary>
        /// Fills the working tables from the loaded route data: cities (table 0), services
        /// (table 2) and routes (table 3), and binds the from-city list.
        /// </summary>
        private void BindDefaultValuesToRoutes(DataSet p_ds)
        {
            // With fewer than four tables nothing is merged or bound, and the working tables stay
            // empty.
            if (p_ds.Tables.Count < 4)
            {
                return;
            }
            // Passing true keeps only distinct city ID and name pairs, so a city listed on several
            // routes appears once.
            dtFromCities = p_ds.Tables[0].DefaultView.ToTable(true, "SourceFromAvlRouteID", "FromCityName");
            dtRouteTimes.Merge(p_ds.Tables[2], false, MissingSchemaAction.Ignore);
            ccd15cb533960dc0a3195d880dcad1458.Merge(p_ds.Tables[3], false, MissingSchemaAction.Ignore);
            // Setting DataSource, DisplayMember and ValueMember can each change the selection; the
            // flag stays raised until all three are set.
            suppressSelectionEvents = true;
            cmb_fcity.DataSource = dtFromCities;
            cmb_fcity.DisplayMember = "FromCityName";
            cmb_fcity.ValueMember = "SourceFromAvlRouteID";
            suppressSelectionEvents = false;
        }

        /// <summary>
        /// Binds the services of the selected cities to the service list.
        /// </summary>
        private void Bind_Routes()
        {
            LoadServicesBetweenCities(AppShared.ConvertToInt32(cmb_fcity.SelectedValue), AppShared.ConvertToInt32(cmb_tocity.SelectedValue));
        }

        /// <summary>
        /// Binds the services again with the filter check boxes applied: the return, transit,
        /// multi-stage and multi-axle flags of table 2.
        /// </summary>
        private void Bind_RouteDetails()
        {
            // Filters a copy of every loaded service, so the working table keeps all rows for the
            // next call.
            DataTable dt = dtRouteTimes.Copy();
            string filter = "";
            // Each checked box adds one condition joined by AND; for example, Return and AC give
            // "is_return='1' AND is_ac=true", and no checked box gives an empty filter that keeps
            // every row.
            if (chkReturn.Checked) filter += (filter == "" ? "" : " AND ") + "is_return='1'";
            if (chkTransit.Checked) filter += (filter == "" ? "" : " AND ") + "is_transit='1'";
            if (chkMultiStage.Checked) filter += (filter == "" ? "" : " AND ") + "is_multistage='1'";
            if (chkMultiAxle.Checked) filter += (filter == "" ? "" : " AND ") + "is_multiaxle='1'";
            // The AC box is also applied here, as a boolean test rather than the string '1' used
            // by the other flags.
            if (chkAC.Checked) filter += (filter == "" ? "" : " AND ") + "is_ac=true";
            dt.DefaultView.RowFilter = filter;
            dt = dt.DefaultView.ToTable();
            BindRouteTimeCount(dt);
        }

        /// <summary>
        /// Binds the given services to the service list; the flag tells the list's handlers that
        /// the change comes from binding.
        /// </summary>
        private void BindRouteTimeCount(DataTable dt)
        {
            suppressSelectionEvents = true;
            cmb_RouteTimeCount.DataSource = dt;
            cmb_RouteTimeCount.DisplayMember = "Stype";
            cmb_RouteTimeCount.ValueMember = "RT_RouteTimeID";
            // routeData keeps the same table that is bound to the list, so later reads see exactly
            // the rows shown.
            routeData = dt;
            suppressSelectionEvents = false;
        }

        /// <summary>
        /// Shows in the seat label how many seats are typed in the number-of-seats box, with the
        /// given seat names.
        /// </summary>
        private void UpdateSeatCount(string p_SeatNames)
        {
            int seats = AppShared.ConvertToInt32(t_NoOfSeats.Text);
            // For example, "3" typed with names "A1,A2,A3" shows "3 : A1,A2,A3", and with no names
            // just "3".
            lbl_SeatCount_Total.Text = seats.ToString() + (p_SeatNames != "" ? " : " + p_SeatNames : "");
        }
    }
}
