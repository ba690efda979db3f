/*
 * Loads the city and stop choices of this form. FillConnectingCity builds the from-city list from
 * a supplied data set plus the cached extra sub-route rows, then passes the to-cities of the first
 * sorted from-city to FillDisconnectingCity. Select_from_Route copies a chosen route row into
 * curRouteVars and shows it in a label, and FillAddress fills the pick-up and drop lists. Each
 * city list is cut to a name and id column, merged with matching sub-route rows, sorted by name
 * and bound to its combo box. The four Fill and Select methods log exceptions through
 * AppShared.ErrorLog and do not rethrow them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// cs_loc must already hold at least two tables. FillConnectingCity reads its second table
        /// (index 1) as the to-city source, not the data set it is passed.
        /// </summary>
        DataSet cs_loc = new DataSet();
        /// <summary>
        /// Select_from_Route fills this field by field from the chosen route row. If a later row
        /// has too few columns, the values from the earlier selection stay.
        /// </summary>
        PROP_CurBookingVars curRouteVars = new PROP_CurBookingVars();
        /// <summary>
        /// Each fill replaces these with new tables rather than editing them, so the combo boxes
        /// end up bound to fresh objects.
        /// </summary>
        DataTable dtFromCityList = new DataTable();
        DataTable dtToCityList = new DataTable();
        DataTable dt_address = new DataTable();
        DataTable dt_pickupAddress = new DataTable();
        /// <summary>
        /// When nonzero, FillDisconnectingCity preselects this ToCityId in the to-city combo, but
        /// only if the rebuilt list contains it.
        /// </summary>
        int fromsearch;
        /// <summary>
        /// This is true only while a city combo is being rebound (and fromsearch applied), and
        /// false otherwise.
        /// </summary>
        bool isFromLoadedFirstTime;
        string vCompanyId;
        #endregion

        /// <summary>
        /// Returns without rebinding when the data set has no tables. Otherwise it combines the
        /// first table's from-cities with all cached sub-route rows, sorts them and binds the
        /// result. If there is at least one city, cs_loc's second table is filtered by the first
        /// city's id and sent on. For example, a first sorted FromCityId of 7 passes only rows with
        /// FromCityId=7.
        /// </summary>
        private void FillConnectingCity(DataSet ds)
        {
            dtFromCityList.Rows.Clear();
            if (ds.Tables.Count == 0)
            {
                return;
            }
            try
            {
                string[] colNames = { "FromCityName", "FromCityId" };
                dtFromCityList = new DataTable();
                // ToTable(false, colNames) keeps only these two columns and also keeps duplicate
                // rows. A source table missing either column throws, and the catch logs it.
                DataTable dtTemp = ds.Tables[0].Copy();
                dtFromCityList = dtTemp.DefaultView.ToTable(false, colNames);
                DataTable dtExtra = ITSCache.dtExtraSubRoute.Copy();
                DataTable dt2 = new DataTable();
                dt2 = dtExtra.DefaultView.ToTable(false, colNames);
                // The loaded cities are merged into the sub-route projection, so the schemas line
                // up. The next ToTable only reprojects the combined rows.
                dt2.Merge(dtFromCityList);
                dtFromCityList = dt2.DefaultView.ToTable(false, colNames);
                // Sort affects only the view. ToTable then materialises that order, so Rows[0]
                // below is the alphabetically first city.
                dtFromCityList.DefaultView.Sort = "FromCityName";
                dtFromCityList = dtFromCityList.DefaultView.ToTable();
                isFromLoadedFirstTime = true;
                cmb_fcity.DataSource = dtFromCityList;
                cmb_fcity.DisplayMember = "FromCityName";
                cmb_fcity.ValueMember = "FromCityId";
                isFromLoadedFirstTime = false;
                if (dtFromCityList.Rows.Count > 0)
                {
                    // The destinations are filtered by the first sorted city.
                    int fromCityId = AppShared.ConvertToInt32(dtFromCityList.Rows[0]["FromCityId"]);
                    dtToCityList = cs_loc.Tables[1].Copy();
                    if (dtToCityList.Rows.Count > 0)
                    {
                        dtToCityList.DefaultView.RowFilter = "FromCityId=" + fromCityId;
                    }
                    dtToCityList = dtToCityList.DefaultView.ToTable();
                    // If the first filter leaves nothing, the same filter is applied again to a
                    // fresh copy.
                    if (dtToCityList.Rows.Count == 0)
                    {
                        dtToCityList = cs_loc.Tables[1].Copy();
                        if (dtToCityList.Rows.Count > 0)
                        {
                            dtToCityList.DefaultView.RowFilter = "FromCityId=" + fromCityId;
                        }
                        dtToCityList = dtToCityList.DefaultView.ToTable();
                    }
                    FillDisconnectingCity(dtToCityList);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("AgentBookClass.FillConnectingCity()::SystemException= " + ex.ToString());
            }
        }
        /// <summary>
        /// Sub-route rows are kept only when both tables have rows, filtered to the FromCityId of
        /// dtToCity's first row; otherwise none are added. The to-city columns of both tables are
        /// combined, sorted by ToCityName and bound to cmb_tocity.
        /// </summary>
        private void FillDisconnectingCity(DataTable dtToCity)
        {
            try
            {
                dtToCity.Copy();
                DataTable dt2 = ITSCache.dtExtraSubRoute.Copy();
                if (dt2.Rows.Count > 0 && dtToCity.Rows.Count > 0)
                {
                    // dtToCity must have a FromCityId column here, even though only ToCityName and
                    // ToCityId survive the projection below.
                    dt2.DefaultView.RowFilter = "FromCityId=" + dtToCity.Rows[0]["FromCityId"].ToString();
                    dt2 = dt2.DefaultView.ToTable();
                }
                else dt2.Rows.Clear();
                string[] colNames = { "ToCityName", "ToCityId" };
                dtToCityList = new DataTable();
                dtToCityList = dtToCity.DefaultView.ToTable(false, colNames);
                DataTable dt1 = new DataTable();
                dt1 = dt2.DefaultView.ToTable(false, colNames);
                dt1.Merge(dtToCityList);
                dtToCityList = dt1.DefaultView.ToTable(false, colNames);
                dtToCityList.DefaultView.Sort = "ToCityName";
                dtToCityList = dtToCityList.DefaultView.ToTable();
                isFromLoadedFirstTime = true;
                cmb_tocity.DataSource = dtToCityList;
                cmb_tocity.DisplayMember = "ToCityName";
                cmb_tocity.ValueMember = "ToCityId";
                // Filtering a copy first means SelectedValue is only set to an id that is in the
                // list. For example, fromsearch 12 with no ToCityId 12 leaves the selection made
                // by binding unchanged.
                if (fromsearch != 0)
                {
                    DataTable dt = dtToCityList.Copy();
                    dt.DefaultView.RowFilter = "ToCityId=" + fromsearch;
                    dt = dt.DefaultView.ToTable();
                    if (dt.Rows.Count > 0) cmb_tocity.SelectedValue = fromsearch;
                }
                isFromLoadedFirstTime = false;
            }
            catch (Exception ae)
            {
                AppShared.ErrorLog("AgentBookClass.FillDisconnectingCity()::SystemException= " + ae.ToString());
            }
        }
        /// <summary>
        /// Fetches every point for the route from GetSelectedRouteDetails once, then splits the
        /// rows by PointType: DROP rows go to cmb_tname and PICKUP rows to cmb_pointname. An empty
        /// side gets a single red "Counter" row with value 0, which CheckCounterOption then
        /// disables. The DR argument is not read.
        /// </summary>
        private void FillAddress(DataRow DR)
        {
            try
            {
                PROP_CurBookingVars vars = GetSelectedRouteDetails();
                dt_address = ITSBGW.FetchPickUpDrop(vars.CM_CompanyID, vars.RTM_FromCityID, vars.RTM_ToCityID, vars.RM_RouteID, vars.RT_RouteTimeID, vars.JM_JourneyStartDate.ToString("yyyy-MM-dd"), vars.RTM_ISSameDay);
                // Columns.Add throws if the fetched table already has a Text or Value column. The
                // catch logs it and neither list is rebound.
                DataColumn col = dt_address.Columns.Add("Text", typeof(string));
                DataColumn col2 = dt_address.Columns.Add("Value", typeof(int));

                // The unfiltered copy is kept because the DROP filter below replaces dt_address,
                // and the pick-up list is built from the same fetch.
                DataTable dt_address1 = dt_address.Copy();

                dt_address.DefaultView.RowFilter = "PointType='DROP'";
                dt_address = dt_address.DefaultView.ToTable();

                // Both colours are reset to black first, so red from an earlier empty list does
                // not stay.
                cmb_pointname.ForeColor = Color.Black;
                cmb_tname.ForeColor = Color.Black;
                if (dt_address.Rows.Count == 0)
                {
                    DataRow drr1 = dt_address.NewRow();
                    drr1["Text"] = "Counter";
                    drr1["Value"] = "0";
                    dt_address.Rows.Add(drr1);
                    cmb_tname.ForeColor = Color.Red;
                }
                if (dt_address.Rows.Count > 0)
                {
                    dt_address.DefaultView.Sort = "Text";
                    dt_address = dt_address.DefaultView.ToTable();
                }

                cmb_tname.DataSource = dt_address;
                cmb_tname.DisplayMember = "Text";
                cmb_tname.ValueMember = "Value";
                // After binding, Text is the display of the first sorted drop row, split on
                // backslash (char 92). For "Point\ Main Road" the label reads "Address:Main Road".
                // With no backslash the label is cleared, and anything after a second backslash is
                // dropped.
                string val = cmb_tname.Text;
                string[] temparr = val.Split((char)92);
                if (temparr.Length > 1) lbl_RoutePickUpAddress.Text = "Address:" + temparr[1].Trim(); 
                else lbl_RoutePickUpAddress.Text = "";
                dt_pickupAddress = dt_address1.Copy();

                dt_pickupAddress.DefaultView.RowFilter = "PointType='PICKUP'";
                dt_pickupAddress = dt_pickupAddress.DefaultView.ToTable();

                if (dt_pickupAddress.Rows.Count == 0)
                {
                    DataRow drr2 = dt_pickupAddress.NewRow();
                    drr2["Text"] = "Counter";
                    drr2["Value"] = "0";
                    dt_pickupAddress.Rows.Add(drr2);
                    cmb_pointname.ForeColor = Color.Red; ;
                }
                if (dt_pickupAddress.Rows.Count > 0)
                {
                    dt_pickupAddress.DefaultView.Sort = "Text";
                    dt_pickupAddress = dt_pickupAddress.DefaultView.ToTable();
                }
                cmb_pointname.DataSource = dt_pickupAddress;
                cmb_pointname.DisplayMember = "Text";
                cmb_pointname.ValueMember = "Value";
                // With more than one pick-up point, the last sorted entry is selected; a single
                // entry keeps the default selection.
                if (cmb_pointname.Items.Count > 1)
                    cmb_pointname.SelectedIndex = cmb_pointname.Items.Count - 1;
                CheckCounterOption();
            }
            catch (Exception ex) { AppShared.ErrorLog("AgentBookClass.FillAddress() SystemException::" + ex.ToString()); }
        }
        /// <summary>
        /// Changes nothing unless the row has more than 8 columns. Otherwise it copies the route
        /// ids, times and company fields into curRouteVars, takes the journey date from dtp_date
        /// and fills lblSelectedRoute.
        /// </summary>
        private void Select_from_Route(DataRow DR)
        {
            try
            {
                if (DR.ItemArray.Length > 8)
                {
                    curRouteVars.JM_JourneyStartTime = AppShared.SafeString(DR["JM_JourneyStartTime"]);
                    curRouteVars.RT_RouteTimeID = AppShared.ConvertToInt32(DR["RT_RouteTimeID"]);
                    curRouteVars.RM_RouteID = AppShared.ConvertToInt32(DR["RouteID"]);
                    curRouteVars.RTM_ISSameDay = AppShared.ConvertToInt32(DR["RTM_ISSameDay"]);
                    curRouteVars.RTM_FromCityID = AppShared.ConvertToInt32(DR["FromCityId"]);
                    curRouteVars.RTM_ToCityID = AppShared.ConvertToInt32(DR["ToCityId"]);
                    curRouteVars.JM_JourneyCityTime = AppShared.SafeString(DR["JM_JourneyCityTime"]);
                    curRouteVars.CM_CompanyID = AppShared.ConvertToInt32(DR["CM_CompanyID"]);
                    curRouteVars.CompanyAgentID = AppShared.ConvertToInt32(DR["CompanyAgentID"]);
                    curRouteVars.JM_JourneyStartDate = dtp_date.Value;
                    curRouteVars.CompanyCode = AppShared.SafeString(DR["CompanyCode"]);

                    // The arrangement id from the first returned row is used. The row's own
                    // MainArrangementID is the fallback only when the fetch returns no rows.
                    DataTable dt = ITSBGW.FetchNewArrangementData(curRouteVars.CM_CompanyID, curRouteVars.RTM_FromCityID, curRouteVars.JM_JourneyStartDate.ToString("yyyy-MM-dd"), curRouteVars.JM_JourneyStartTime, curRouteVars.RM_RouteID, curRouteVars.RT_RouteTimeID, curRouteVars.RTM_ISSameDay);
                    if (dt.Rows.Count > 0)
                    {
                        curRouteVars.MainArragementID = AppShared.ConvertToInt32(dt.Rows[0]["ArrangementId"]);
                    }
                    else
                        curRouteVars.MainArragementID = AppShared.ConvertToInt32(DR["MainArrangementID"]);
                    curRouteVars.RouteNameDisplay = AppShared.SafeString(DR["RouteName"]);
                    // RTM_ISSameDay gives a day offset of 0, 1 or 2. Any other value leaves Day
                    // empty, so the label starts with the time.
                    int Same_DAY_NEXTDAY = AppShared.ConvertToInt32(curRouteVars.RTM_ISSameDay);
                    string Day = "";
                    // Show the actual travel date when the trip arrives on a later day
                    if (Same_DAY_NEXTDAY == 0)
                    {
                        Day = curRouteVars.JM_JourneyStartDate.AddDays(0).ToString("dd-MM-yyyy");
                    }
                    else if (Same_DAY_NEXTDAY == 1)
                    {
                        Day = curRouteVars.JM_JourneyStartDate.AddDays(1).ToString("dd-MM-yyyy");
                    }
                    else if (Same_DAY_NEXTDAY == 2)
                    {
                        Day = curRouteVars.JM_JourneyStartDate.AddDays(2).ToString("dd-MM-yyyy");
                    }

                    // The format is "dd-MM-yyyy - start time - route name". For example, an offset
                    // of 1 shows the day after the picked date, then the start time and route
                    // name.
                    lblSelectedRoute.Text = (Day != "" ? Day + " - " : "" ) + curRouteVars.JM_JourneyStartTime + " - " + curRouteVars.RouteNameDisplay;

                }
            }
            catch (Exception ex) { AppShared.ErrorLog("DorveLin.Select_from_Route()::SystemException= " + ex.ToString()); }
        }

        /// <summary>
        /// A pick-up or drop list that holds only the "Counter" row (value 0, no real point) is
        /// locked on that row.
        /// </summary>
        private void CheckCounterOption()
        {
            // Both lists use the same test. For example, a single point with value 5 stays
            // enabled, while a single Counter row with value 0 is disabled.
            cmb_pointname.Enabled = cmb_pointname.Items.Count > 1 || AppShared.ConvertToInt32(cmb_pointname.SelectedValue) != 0;
            cmb_tname.Enabled = cmb_tname.Items.Count > 1 || AppShared.ConvertToInt32(cmb_tname.SelectedValue) != 0;
        }
    }
}
