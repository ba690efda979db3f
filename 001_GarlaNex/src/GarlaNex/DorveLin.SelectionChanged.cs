/*
 * Handles selection changes in the journey-date, from-city, to-city and route-time pickers of the
 * form. Each handler returns early while suppressSelectionEvents is set, and the handlers set that
 * flag around programmatic rebinds so nested change events are skipped. Lookups filter a copy of a
 * shared table through DefaultView and ToTable, which leaves the shared table's own view
 * unfiltered. The city and route-time handlers reload or describe services and then reset the two
 * dependent service pickers to a single "Select" row, while the date handler clears route and stop
 * state and rebinds routes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Works in two modes. While matchJourneyDateText is set, it moves the combo to the entry
        /// whose JourneyDate text equals the label and stops. Otherwise it reads the selected
        /// date's parts, shows that date and clears all route, stop and route-time choices.
        /// </summary>
        private void cmbJourneyDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chart load below runs in both modes, but never for a suppressed or empty list.
            if (suppressSelectionEvents || dtJourneyDateList.Rows.Count == 0) return;
            cmbJourneyDate_LoadChart(sender, e);

            DataTable dtblJourney;
            if (matchJourneyDateText)
            {
                dtblJourney = dtJourneyDateList.Copy();
                if (dtblJourney.Rows.Count > 0)
                {
                    // Only rows whose JourneyDate text equals the label text exactly are kept.
                    dtblJourney.DefaultView.RowFilter = "JourneyDate='" + lblJourneyDateText.Text + "'";
                }
                dtblJourney = dtblJourney.DefaultView.ToTable();
                if (dtblJourney.Rows.Count > 0)
                {
                    // Setting SelectedValue raises this handler again, and the flag makes that
                    // nested call return at the guard instead of repeating the work.
                    suppressSelectionEvents = true;
                    cmbJourneyDate.SelectedValue = AppShared.ConvertToInt32(dtblJourney.Rows[0]["DateOfJourney_ID"]);
                    suppressSelectionEvents = false;
                }
                // The flag is cleared even when no row matched, so the next change takes the
                // normal path.
                matchJourneyDateText = false;
                return;
            }

            int day = 0;
            int month = 0;
            int year = 0;
            int journeyDateId = AppShared.ConvertToInt32(cmbJourneyDate.SelectedValue);
            DataTable dtblSelected = dtJourneyDateList.Copy();
            dtblSelected.DefaultView.RowFilter = "DateOfJourney_ID=" + journeyDateId;
            dtblSelected = dtblSelected.DefaultView.ToTable();
            // With no matching ID the screen date is left as it was, but the resets below still
            // run.
            if (dtblSelected.Rows.Count > 0)
            {
                day = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Day"]);
                month = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Month"]);
                year = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Year"]);
                SetScreenJourneyDate(new DateTime(year, month, day));
            }
            selectedRouteVars.MainArragementID = 0;
            hasStopBookings = true;
            stopCityID = 0;
            isChartLoadPending = false;
            isOrderLoaded = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            // SetJourneyDateChanged also calls Bind_Routes, so routes are rebound after the state
            // above is cleared.
            SetJourneyDateChanged(true);
            selectedRouteTimeID = 0;
            routeTimeSyncPending = true;
        }

        /// <summary>
        /// Saves both city IDs and lists the services between them, with no re-filtering of the
        /// to-city list.
        /// </summary>
        private void cmb_tocity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressSelectionEvents || dtToCities.Rows.Count == 0) return;

            isChartLoadPending = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            savedFromCityID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            savedToCityID = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);
            selectedRouteTimeID = 0;
            LoadServicesBetweenCities(savedFromCityID, savedToCityID);
            ResetServiceCombos();
        }

        /// <summary>
        /// A new from-city narrows the to-city list first. Services are then loaded for the pair,
        /// because binding the to-cities suppresses the to-city handler.
        /// </summary>
        private void cmb_fcity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressSelectionEvents || dtFromCities.Rows.Count == 0) return;

            int fromCity = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            savedFromCityID = fromCity;

            // When these checks fail, dtToCities keeps its earlier contents and is bound again
            // unchanged.
            if (dsRoutePickupDrop.Tables.Count > 0)
            {
                if (dsRoutePickupDrop.Tables[1].Rows.Count > 0)
                {

                    // For example, from-city 4 keeps only rows with FromCity_ID 4.
                    dsRoutePickupDrop.Tables[1].DefaultView.RowFilter = "FromCity_ID=" + fromCity;
                    dtToCities = dsRoutePickupDrop.Tables[1].DefaultView.ToTable();
                    // Clears the filter on the shared table so later readers of Tables[1] see
                    // every row, not only this city's.
                    dsRoutePickupDrop.Tables[1].DefaultView.RowFilter = "";
                }
            }
            BindToCities(dtToCities);

            int fromCityId = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            // Read after rebinding, so it reflects the selection in the new to-city list.
            int toCityId = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);


            selectedRouteTimeID = 0;
            LoadServicesBetweenCities(fromCityId, toCityId);

            ResetServiceCombos();
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            isChartLoadPending = false;
            cbf7ae05646f751cf150054c5624a0ebe = true;
        }

        /// <summary>
        /// Shows the chosen service's date, type and times in lblServiceDetails, updates the "n /
        /// m" counter and clears the agent-commission icon and the service pickers.
        /// </summary>
        private void cmb_RouteTimeCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_RouteTimeCount_LoadChart(sender, e);
            int intRouteTimeID = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
            picAgentCommission.Visible = false;
            picAgentCommission.Tag = AboutAgent.BLANK;

            selectedRouteTimeIndex = cmb_RouteTimeCount.SelectedIndex;
            cmb_RouteTimeCount.Tag = "";

            DataTable dtbl = dtRouteTimes.Copy();
            if (dtbl.Rows.Count > 0)
            {
                // The filter is set only on a non-empty copy. An empty copy yields no row, and the
                // label is skipped.
                dtbl.DefaultView.RowFilter = "RT_RouteTimeID=" + intRouteTimeID;
            }
            // Filter on RT_RouteTimeID. When no row matches, the label keeps its earlier text, but
            // the index and the route-time id are still updated.
            dtbl = dtbl.DefaultView.ToTable();
            selectedRouteTimeID = intRouteTimeID;
            if (dtbl.Rows.Count > 0)
            {

                PROP_CurBookingVars pCurBookingVars = GetCurrentRouteDetails();
                // ServiceType sets the date prefix: 1 shows the journey start date plus one day, 0
                // and 2 show the start date itself, and any other value shows no date. With a
                // start on the 10th and ServiceType 1, the prefix is the 11th in dd-MM-yyyy form.
                int val = AppShared.ConvertToInt32(dtbl.Rows[0]["ServiceType"]);
                string strServiceType = "";
                if (val == 0)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    DateTime dt = time.AddDays(0);
                    strServiceType = dt.ToString("dd-MM-yyyy");
                }
                else if (val == 1)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    DateTime dt = time.AddDays(1);
                    strServiceType = dt.ToString("dd-MM-yyyy");
                }
                else if (val == 2)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    strServiceType = time.AddDays(0).ToString("dd-MM-yyyy");
                }
                lblServiceDetails.Text = AppShared.SafeString(dtbl.Rows[0]["Stype"]) + "    " + AppShared.SafeString(dtbl.Rows[0]["departureTime"]);
                // The flags are compared with the text "True". If both are set, or only the
                // arrival flag, "(Day) / " is appended. If only the departure flag is set, "  /  "
                // is appended. If neither is set, nothing is appended.
                if (AppShared.SafeString(dtbl.Rows[0]["DepartureNightBoolean"]) == "True")
                {
                    if (AppShared.SafeString(dtbl.Rows[0]["arrivalNightBoolean"]) == "True")
                    {
                        lblServiceDetails.Text += "(Day) / ";
                    }
                    else
                    {
                        lblServiceDetails.Text += "  /  ";
                    }
                }
                else if (AppShared.SafeString(dtbl.Rows[0]["arrivalNightBoolean"]) == "True")
                {
                    lblServiceDetails.Text += "(Day) / ";
                }
                // The date goes in front, so Stype "A", departure "T" and both flags set give
                // "<date>   A    T(Day) / ".
                lblServiceDetails.Text = (strServiceType != "" ? strServiceType + "   " : "") + lblServiceDetails.Text;
            }


            hasStopBookings = true;
            stopCityID = 0;
            cbf7ae05646f751cf150054c5624a0ebe = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
            // The position is 1-based. Index 2 of 5 items shows "3 / 5", and no selection (index
            // -1) shows "0 / 5".
            lblRouteTimeCount.Text = (cmb_RouteTimeCount.SelectedIndex + 1).ToString() + " / " + cmb_RouteTimeCount.Items.Count;
            isChartLoadPending = false;
            ResetServiceCombos();
        }

        /// <summary>
        /// Builds two new tables, each holding one "Select" row with Id AboutAgent.BLANK, and binds
        /// them to the two service pickers. Any rows from before are dropped. Exceptions are logged
        /// and not rethrown, so a failure can leave the pickers only partly reset.
        /// </summary>
        private void ResetServiceCombos()
        {
            try
            {
                ccd15cb533960dc0a3195d880dcad1458 = new DataTable();
                DataColumn dcol1 = ccd15cb533960dc0a3195d880dcad1458.Columns.Add("Name", typeof(string));
                DataColumn dcol2 = ccd15cb533960dc0a3195d880dcad1458.Columns.Add("Id", typeof(int));
                DataRow dr = ccd15cb533960dc0a3195d880dcad1458.NewRow();
                dr["Name"] = "Select";
                dr["Id"] = AboutAgent.BLANK;
                ccd15cb533960dc0a3195d880dcad1458.Rows.Add(dr);

                cc8323e3807397e82a864ff83da945dc5.ForeColor = System.Drawing.Color.Red;

                c3f79ed632a93167a54d3a29c6eadc1fd = new DataTable();
                c3f79ed632a93167a54d3a29c6eadc1fd.Columns.Add("Name", typeof(string));
                DataColumn dcol3 = c3f79ed632a93167a54d3a29c6eadc1fd.Columns.Add("Id", typeof(int));
                dr = c3f79ed632a93167a54d3a29c6eadc1fd.NewRow();
                dr["Name"] = "Select";
                dr["Id"] = AboutAgent.BLANK;
                c3f79ed632a93167a54d3a29c6eadc1fd.Rows.Add(dr);

                cd4668989b35360c5f461236dbe0842ed.ForeColor = System.Drawing.Color.Red;
                lblAvailableService.Text = "Available Service";

                // Binding comes after the rows are added, so each picker opens on its "Select"
                // row.
                cc8323e3807397e82a864ff83da945dc5.DataSource = ccd15cb533960dc0a3195d880dcad1458;
                cc8323e3807397e82a864ff83da945dc5.DisplayMember = "Name";
                cc8323e3807397e82a864ff83da945dc5.ValueMember = "Id";

                cd4668989b35360c5f461236dbe0842ed.DataSource = c3f79ed632a93167a54d3a29c6eadc1fd;
                cd4668989b35360c5f461236dbe0842ed.DisplayMember = "Name";
                cd4668989b35360c5f461236dbe0842ed.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the to-city list.
        /// </summary>
        private void BindToCities(DataTable p_ToCities)
        {
            // Changing DataSource raises the to-city selection event. The flag makes that handler
            // return before it reloads services.
            suppressSelectionEvents = true;
            cmb_tocity.DataSource = p_ToCities;
            cmb_tocity.DisplayMember = "ToCityName";
            cmb_tocity.ValueMember = "SourceToAvlRouteID";
            suppressSelectionEvents = false;
        }

        /// <summary>
        /// Loads the services between the two cities into the service list.
        /// </summary>
        private void LoadServicesBetweenCities(int p_FromCityID, int p_ToCityID)
        {
            // Filters a copy of dtRouteTimes down to the city pair, then binds the result and sets
            // the counter.
            DataTable dt = dtRouteTimes.Copy();
            dt.DefaultView.RowFilter = "RTM_FromCityID=" + p_FromCityID + " AND RTM_ToCityID=" + p_ToCityID;
            if (AppShared.CM_CompanyIDCSV != "")
                dt.DefaultView.RowFilter += " AND CM_CompanyID IN (" + AppShared.CM_CompanyIDCSV + ")";
            dt = dt.DefaultView.ToTable();
            BindRouteTimeCount(dt);
            // The counter shows "1 / n" when services exist and "0 / 0" when none do.
            lblRouteTimeCount.Text = (dt.Rows.Count > 0 ? "1" : "0") + " / " + dt.Rows.Count;
        }

        /// <summary>
        /// Marks the journey date as changed and reloads the services of the selected cities.
        /// </summary>
        private void SetJourneyDateChanged(bool p_DateChanged)
        {
            // The flag is stored before Bind_Routes runs, so the rebind sees the new value.
            _IsJorneyDateChanged = p_DateChanged;
            Bind_Routes();
        }
    }

    /// <summary>
    /// Blank value of the agent-commission icon and the service pickers' "Select" row.
    /// </summary>
    public static class AboutAgent
    {
        /// <summary>
        /// Zero is stored as the agent-commission icon's Tag and as the Id of the service pickers'
        /// "Select" rows.
        /// </summary>
        public const int BLANK = 0;
    }
}
