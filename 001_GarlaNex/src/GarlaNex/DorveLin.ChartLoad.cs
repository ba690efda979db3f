/*
 * Loads the booking form's seat chart when the route-time, city and journey-date combo boxes or
 * the function keys call for it. When routeTimeSyncPending is set, selecting a route time moves
 * the from/to cities to that route time's cities and reselects the matching time. Otherwise, when
 * isChartLoadPending is set, LoadArrangement builds the chart in seven progress steps: set the
 * route time, draw the arrangement, apply colours, enable buttons, apply jurisdiction rights, then
 * apply user rights. The handlers share the flags isChartLoadPending, routeTimeSyncPending,
 * isJourneyDateLoading and c4fb1901ab4e3ba6ed6e65842a3a5087c: key handlers clear them, and
 * drop-down handlers use them to load at most once.
 */
namespace GarlaNex
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Set only while cmbJourneyDate_LoadChart starts the background route-time load, so a
        /// nested call of that handler during this window does nothing.
        /// </summary>
        bool isJourneyDateLoading;
        /// <summary>
        /// Records which control last asked for a chart load; LoadArrangement moves focus to
        /// t_NoOfSeats only when this is LoadSingle.
        /// </summary>
        AppShared.LoadChart chartLoadSource = AppShared.LoadChart.None;
        #endregion

        /// <summary>
        /// Selection handler with two modes: while routeTimeSyncPending is set it moves the city
        /// combos to the chosen route time and then clears the flag; otherwise it loads the chart,
        /// but only if isChartLoadPending is set.
        /// </summary>
        private void cmb_RouteTimeCount_LoadChart(object sender, EventArgs e)
        {
            if (this.routeTimeSyncPending)
            {
                // The arrangement id is reset at the start of every re-sync, even when no matching
                // route-time row is found below.
                this.selectedRouteVars.MainArragementID = 0;
                int intFromCityID = 0;
                int intToCityID = 0;
                int intTimingID = 0;
                int intRouteID = 0;
                // The filter runs on a copy, so the default view of dtRouteTimes itself is left
                // unfiltered.
                DataTable table = this.dtRouteTimes.Copy();
                int intRouteTimeID = 0;
                // With an empty route-time list the id stays 0 and the filter is skipped, so
                // ToTable below returns the empty copy and the re-sync block is skipped.
                if (this.dtRouteTimes.Rows.Count > 0)
                {
                    intRouteTimeID = AppShared.ConvertToInt32(this.cmb_RouteTimeCount.SelectedValue);
                }
                if (table.Rows.Count > 0)
                {
                    // A selected value of 12 gives "RT_RouteTimeID=12".
                    table.DefaultView.RowFilter = "RT_RouteTimeID=" + intRouteTimeID;
                }
                // ToTable keeps only the rows that pass the filter; the first of them is taken as
                // the picked route time.
                table = table.DefaultView.ToTable();
                if (table.Rows.Count > 0)
                {
                    intFromCityID = AppShared.ConvertToInt32(table.Rows[0]["FromCityID"]);
                    intToCityID = AppShared.ConvertToInt32(table.Rows[0]["ToCityID"]);
                    intRouteID = AppShared.ConvertToInt32(table.Rows[0]["RouteID"]);
                    intTimingID = AppShared.ConvertToInt32(table.Rows[0]["TimingID"]);
                    AppShared.SafeString(table.Rows[0]["TimeDesc"]);
                    // The from city is set and its change handler run before the to city is set; a
                    // city id of 0 leaves that combo unchanged.
                    this.GenerateDataFromXML();
                    this.suppressSelectionEvents = false;
                    if (intFromCityID != 0)
                    {
                        this.cmb_fcity.SelectedValue = intFromCityID;
                    }
                    this.suppressSelectionEvents = false;
                    if (intFromCityID != 0)
                    {
                        this.cmb_fcity_SelectedIndexChanged(this.cmb_fcity, new EventArgs());
                    }
                    this.suppressSelectionEvents = false;
                    if (intToCityID != 0)
                    {
                        this.cmb_tocity.SelectedValue = intToCityID;
                    }
                    this.suppressSelectionEvents = false;
                    if (intToCityID != 0)
                    {
                        this.cmb_fcity_SelectedIndexChanged(this.cmb_fcity, new EventArgs());
                    }
                    // Services between the cities are loaded only when both ids are non-zero.
                    if ((intFromCityID != 0) && (intToCityID != 0))
                    {
                        this.LoadServicesBetweenCities(intFromCityID, intToCityID);
                    }
                    // Marks each route time with "1" when it runs between the cities now shown in
                    // the combos. The filter then also matches the timing and route of the picked
                    // row.
                    this.dtRouteTimes = this.SetStatusToRouteTimeCount(this.dtRouteTimes, "ProgramIndicator");
                    table = this.dtRouteTimes.Copy();
                    if (table.Rows.Count > 0)
                    {
                        DataView view = table.DefaultView;
                        // Example: from 3, to 7, timing 2 and route 5 give "ProgramIndicator='1'
                        // And FromCityID=3 And ToCityID=7 And TimingID=2 And RouteID=5".
                        object[] objArray1 = new object[] { "ProgramIndicator='1' And FromCityID=", intFromCityID, " And ToCityID=", intToCityID, " And TimingID=", intTimingID, " And RouteID=", intRouteID };
                        view.RowFilter = string.Concat(objArray1);
                    }
                    table = table.DefaultView.ToTable();
                    // If no route time matches, the first item is selected instead, but only when
                    // the list is not empty.
                    if (table.Rows.Count > 0)
                    {
                        this.cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(table.Rows[0]["RT_RouteTimeID"]);
                    }
                    else if (this.dtRouteTimes.Rows.Count > 0)
                    {
                        this.cmb_RouteTimeCount.SelectedIndex = 0;
                    }
                }
                // Cleared whether or not a matching row was found, so the next selection change
                // takes the chart-load branch.
                this.routeTimeSyncPending = false;
            }
            else if (this.isChartLoadPending)
            {
                this.LoadArrangement();
            }
        }

        /// <summary>
        /// Builds the seat chart for the selected route time, once each time isChartLoadPending is
        /// set.
        /// </summary>
        private void LoadArrangement()
        {
            if (this.isChartLoadPending)
            {
                // An item whose text contains NEW returns early and leaves isChartLoadPending set,
                // so a later selection can still load the chart.
                if (this.cmb_RouteTimeCount.Text.ToString().Contains("NEW"))
                {
                    return;
                }
                // Cleared before any work, so messages pumped by the DoEvents calls below cannot
                // start a nested load.
                this.isChartLoadPending = false;
                // There are seven steps, with one PerformStep after each stage; Update and
                // DoEvents repaint the bar between the stages.
                this.progressBarChartLoad.Maximum = 7;
                this.progressBarChartLoad.Minimum = 0;
                this.progressBarChartLoad.Value = 0;
                this.progressBarChartLoad.Step = 1;
                this.progressBarChartLoad.Visible = true;
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                // The selected value picks the route-time row, filtered on a copy as in the sync
                // branch above.
                int intRouteTimeID = AppShared.ConvertToInt32(this.cmb_RouteTimeCount.SelectedValue);
                int userId = 0;
                DataTable table = this.dtRouteTimes.Copy();
                if (table.Rows.Count > 0)
                {
                    table.DefaultView.RowFilter = "RT_RouteTimeID=" + intRouteTimeID;
                }
                table = table.DefaultView.ToTable();
                // With no matching row, SetRouteTimeCount and the jurisdiction step are skipped,
                // and rights are set for user id 0.
                if (table.Rows.Count > 0)
                {
                    this.SetRouteTimeCount(table.Rows[0]);
                    userId = AppShared.ConvertToInt32(table.Rows[0]["ReservationUserID"]);
                }
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                // Draws the arrangement into both seat panels from
                // selectedRouteVars.MainArragementID.
                this.BusArrangement(this.pnlSeatChart1, this.pnlSeatChart2, this.selectedRouteVars.MainArragementID, true);
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                this.ApplyColorCode();
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                // Must run before ControlRights_Jurisdiction, which only narrows the save button
                // state set here.
                this.EnableDisableButton();
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                if (table.Rows.Count > 0)
                {
                    this.ControlRights_Jurisdiction(table.Rows[0]);
                }
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                AppShared.SetUserRights(userId);
                this.progressBarChartLoad.PerformStep();
                this.progressBarChartLoad.Update();
                Application.DoEvents();
                this.progressBarChartLoad.Visible = false;
                this.cbf7ae05646f751cf150054c5624a0ebe = false;
                // Focus goes to the seat-count box only for single loads; other sources leave
                // focus where it is.
                if (this.chartLoadSource == AppShared.LoadChart.LoadSingle)
                {
                    this.t_NoOfSeats.Focus();
                }
            }
        }

        /// <summary>
        /// Opening the from-city list tries one chart load until a key handler clears
        /// c4fb1901ab4e3ba6ed6e65842a3a5087c again. LoadArrangement itself still does nothing
        /// unless isChartLoadPending is set.
        /// </summary>
        private void cmb_fcity_DropDown(object sender, EventArgs e)
        {
            this.lblJourneyDateText.Text = "";
            if (!this.c4fb1901ab4e3ba6ed6e65842a3a5087c)
            {
                this.chartLoadSource = AppShared.LoadChart.FromCityChanged;
                this.LoadArrangement();
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            }
        }

        private void cmb_tocity_DropDown(object sender, EventArgs e)
        {
            // Restores the to city saved by the last Enter in cmb_tocity before the list opens.
            this.cmb_tocity.SelectedValue = this.savedToCityID;
            this.lblJourneyDateText.Text = "";
            if (!this.c4fb1901ab4e3ba6ed6e65842a3a5087c)
            {
                this.chartLoadSource = AppShared.LoadChart.ToCityChanged;
                this.LoadArrangement();
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            }
        }

        /// <summary>
        /// Unlike the city drop-downs, this handler does not set c4fb1901ab4e3ba6ed6e65842a3a5087c,
        /// so each opening can try a load while that flag is clear.
        /// </summary>
        private void cmbJourneyDate_DropDown(object sender, EventArgs e)
        {
            if (!this.c4fb1901ab4e3ba6ed6e65842a3a5087c)
            {
                this.chartLoadSource = AppShared.LoadChart.JourneyDateChanged;
                this.LoadArrangement();
                this.cbf7ae05646f751cf150054c5624a0ebe = false;
            }
        }

        /// <summary>
        /// Journey-date selection handler; it does nothing while c4fb1901ab4e3ba6ed6e65842a3a5087c
        /// is set or a journey-date load is already running.
        /// </summary>
        private void cmbJourneyDate_LoadChart(object sender, EventArgs e)
        {
            if (!this.c4fb1901ab4e3ba6ed6e65842a3a5087c && !this.isJourneyDateLoading)
            {
                this.matchJourneyDateText = false;
                int num = AppShared.ConvertToInt32(this.cmbJourneyDate.SelectedValue);
                DataTable table = new DataTable();
                // A selected value of 0 is rejected. The message is shown, the date list is
                // rebound, and the active entry whose day, month and year equal DateByCompanyHour
                // is selected.
                if (num == 0)
                {
                    ITSMessageBox.Show("Date selection wrong.\nPlease select again.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.FutureDate);
                    this.suppressSelectionEvents = false;
                    this.cmbJourneyDate.DataSource = this.dtJourneyDateList;
                    this.cmbJourneyDate.DisplayMember = "Fare_Type";
                    this.cmbJourneyDate.ValueMember = "FareID";
                    // The drop-down is sized to show every date row without scrolling.
                    this.cmbJourneyDate.MaxDropDownItems = this.dtJourneyDateList.Rows.Count;
                    table = this.dtJourneyDateList.Copy();
                    DataView view = table.DefaultView;
                    object[] objArray1 = new object[] { "IsActive =1 And FareDay = ", this.DateByCompanyHour.Day, " And FareMonth = ", this.DateByCompanyHour.Month, " And FareYear =", this.DateByCompanyHour.Year };
                    view.RowFilter = string.Concat(objArray1);
                    table = table.DefaultView.ToTable();
                    if (table.Rows.Count > 0)
                    {
                        this.cmbJourneyDate.SelectedValue = AppShared.ConvertToInt32(table.Rows[0]["FareID"]);
                    }
                }
                else
                {
                    this.isJourneyDateLoading = true;
                    // The current from/to city ids are stored in selectedRouteVars before
                    // bgwLoadRouteTimes is started.
                    this.selectedRouteVars.RTM_FromCityID = AppShared.ConvertToInt32(this.cmb_fcity.SelectedValue);
                    this.selectedRouteVars.RTM_ToCityID = AppShared.ConvertToInt32(this.cmb_tocity.SelectedValue);
                    try
                    {
                        // A running worker is asked to cancel before a new run starts; any
                        // exception from starting the run is swallowed by the empty catch.
                        if (this.bgwLoadRouteTimes.IsBusy)
                        {
                            this.bgwLoadRouteTimes.CancelAsync();
                        }
                        this.bgwLoadRouteTimes.RunWorkerAsync();
                    }
                    catch
                    {
                    }
                    // The chart is loaded here only if routeTimeSyncPending is already set when
                    // control returns; both flags are cleared afterwards in either case.
                    if (this.routeTimeSyncPending)
                    {
                        this.isChartLoadPending = true;
                        this.chartLoadSource = AppShared.LoadChart.JourneyDateChanged;
                        this.LoadArrangement();
                    }
                    this.isJourneyDateLoading = false;
                    this.routeTimeSyncPending = false;
                }
            }
        }

        /// <summary>
        /// F11 clears the load flags and moves focus to the route-time combo. When a new record is
        /// being added and no order is loaded, it shows a message instead.
        /// </summary>
        private void Frm_Booking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.isChartLoadPending = false;
                this.routeTimeSyncPending = false;
                if (!this.isOrderLoaded && (this.currentTransactionType == AppShared.TransactionType.AddRecord))
                {
                    string message = "To update existing order, first load order.";
                    ITSMessageBox.Show(message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                }
                else
                {
                    this.lblJourneyDateText.Text = "";
                    this.suppressSelectionEvents = false;
                    this.suppressSelectionEvents = false;
                    Application.DoEvents();
                    Cursor.Position = new Point(0, 0);
                    this.cmb_RouteTimeCount.Focus();
                }
            }
            // F3 clears the load flags and returns focus to the to-city combo.
            if (e.KeyCode == Keys.F3)
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.isChartLoadPending = false;
                this.cmb_tocity.Focus();
            }
        }

        /// <summary>
        /// F4 saves the current from city, reruns its change handler and moves on to the to city.
        /// F5 focuses and empties c6b483dbccd419e754c175ebe8deb00ac.
        /// </summary>
        private void Frm_Booking_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                this.isChartLoadPending = false;
                this.lblJourneyDateText.Text = "";
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.cbf7ae05646f751cf150054c5624a0ebe = false;
                this.savedFromCityID = AppShared.ConvertToInt32(this.cmb_fcity.SelectedValue);
                this.cmb_fcity_SelectedIndexChanged(this.cmb_fcity, new EventArgs());
                this.cmb_tocity.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                this.c6b483dbccd419e754c175ebe8deb00ac.Focus();
                this.c6b483dbccd419e754c175ebe8deb00ac.Text = "";
                this.isChartLoadPending = false;
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
            }
        }

        /// <summary>
        /// Enter stores the chosen to city in savedToCityID, which cmb_tocity_DropDown restores
        /// later, clears the route-time tag and moves on to the journey date. Escape goes back to
        /// the from city.
        /// </summary>
        private void cmb_tocity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.lblJourneyDateText.Text = "";
                this.isChartLoadPending = false;
                this.cbf7ae05646f751cf150054c5624a0ebe = false;
                int toCityId = AppShared.ConvertToInt32(this.cmb_tocity.SelectedValue);
                this.savedToCityID = toCityId;
                this.lblJourneyDateText.Text = "";
                this.cmb_RouteTimeCount.Tag = "";
                this.cmbJourneyDate.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.isChartLoadPending = false;
                this.lblJourneyDateText.Text = "";
                this.cmb_fcity.Focus();
            }
        }

        #region Chart Load Steps
        /// <summary>
        /// Makes the picked route time the current service: its booking variables, the seat
        /// arrangement of that run (the arrangement of the row when none is fetched) and the
        /// "n of m" count.
        /// </summary>
        private void SetRouteTimeCount(DataRow drRouteTime)
        {
            PROP_CurBookingVars vars = this.GetSelectedRouteDetails();
            // The run is identified by company, from city, start date formatted as yyyy-MM-dd,
            // start time, route, route time and the same-day flag; the first fetched row wins.
            DataTable dt = ITSBGW.FetchNewArrangementData(vars.CM_CompanyID, vars.RTM_FromCityID, vars.JM_JourneyStartDate.ToString("yyyy-MM-dd"), vars.JM_JourneyStartTime, vars.RM_RouteID, vars.RT_RouteTimeID, vars.RTM_ISSameDay);
            if (dt.Rows.Count > 0)
                vars.MainArragementID = AppShared.ConvertToInt32(dt.Rows[0]["ArrangementId"]);
            else
                vars.MainArragementID = AppShared.ConvertToInt32(drRouteTime["MainArrangementID"]);
            // SelectedIndex is zero-based, so the third of five items shows "3 of 5".
            this.lbl_RouteCount.Text = (this.cmb_RouteTimeCount.SelectedIndex + 1).ToString() + " of " + this.cmb_RouteTimeCount.Items.Count;
        }

        /// <summary>
        /// Returns a copy of the route times with the status column set to "1" on the times of the
        /// selected from/to cities and "0" on the others.
        /// </summary>
        private DataTable SetStatusToRouteTimeCount(DataTable dtRouteTimes, string statusColumn)
        {
            DataTable dt = dtRouteTimes.Copy();
            // The status column is added as a string column only if the table lacks it; an
            // existing column is overwritten row by row.
            if (!dt.Columns.Contains(statusColumn))
                dt.Columns.Add(statusColumn, typeof(string));
            int fromCityId = AppShared.ConvertToInt32(this.cmb_fcity.SelectedValue);
            int toCityId = AppShared.ConvertToInt32(this.cmb_tocity.SelectedValue);
            foreach (DataRow dr in dt.Rows)
            {
                // With 3 and 7 selected, a row running from 3 to 7 gets "1", and a row running
                // from 3 to 8 gets "0".
                dr[statusColumn] = (AppShared.ConvertToInt32(dr["FromCityID"]) == fromCityId && AppShared.ConvertToInt32(dr["ToCityID"]) == toCityId) ? "1" : "0";
            }
            return dt;
        }

        /// <summary>
        /// The chart's buttons work only when a real service (not the "Select" row) is chosen.
        /// </summary>
        private void EnableDisableButton()
        {
            // A text match is used: any item whose text contains "Select" disables save, print and
            // refresh.
            bool hasService = !AppShared.SafeString(this.cmb_RouteTimeCount.Text).Contains("Select");
            this.btn_save.Enabled = hasService;
            this.btn_print.Enabled = hasService;
            this.btn_Refresh.Enabled = hasService;
        }

        /// <summary>
        /// Booking, changing and cancelling on the service follow the rights of the service's
        /// reservation user (the row's ReservationUserID, as LoadArrangement reads it).
        /// </summary>
        private void ControlRights_Jurisdiction(DataRow drRouteTime)
        {
            // Save stays enabled only if EnableDisableButton already enabled it and the user may
            // create tickets. Update and cancel follow the rights alone.
            AppShared.AgentRights rights = AppShared.SetUserRights(AppShared.ConvertToInt32(drRouteTime["ReservationUserID"]));
            this.btn_save.Enabled = this.btn_save.Enabled && rights.CreateAgentTKT;
            this.btn_updateticket.Enabled = rights.ModifyAgentTKT;
            this.btn_cancelticket.Enabled = rights.CancelAgentTKT;
        }
        #endregion Chart Load Steps
    }
}
