/*
 * Builds the list of departures for one company and route on the day chosen in dtp_date and binds
 * it to cmb_RouteTimeCount. GetRouteTime takes the two-way route rows whose date range covers that
 * day. It then reshapes them with the cached extra-route tables for the day and the three days
 * before, swaps in the day's extra sub-routes, and builds a label for each row. Finally it sorts
 * the rows, hides routes created after or closed before a past or future day, and selects a row.
 * The list is kept in dt_AllCompanyRoutes, which each call rebuilds from its own schema, and
 * txtBusStop is recoloured depending on whether any route remains. Any exception is logged and
 * ends the call at that step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace GarlaNex {
    public partial class DorveLin : Form {
        #region Fields
        /// <summary>
        /// Compared with the SRVTIMESTAMP column to preselect a row after binding; 0 turns that
        /// preselection off.
        /// </summary>
        int BusStopIdFilterGPS;
        /// <summary>
        /// True while GetRouteTime builds the list and false once the sub-routes are applied; an
        /// exception before that point leaves it true.
        /// </summary>
        bool RouteFilter;
        /// <summary>
        /// CM_ID of the row matched through BusStopIdFilterGPS; unchanged when nothing matches.
        /// </summary>
        int SetValuesFilterCompId;
        /// <summary>
        /// Rut_Id of the row matched through BusStopIdFilterGPS; unchanged when nothing matches.
        /// </summary>
        int SetValuesFilterGPS;
        /// <summary>
        /// Set to true by GetRouteTime after binding, just before it chooses the selected row.
        /// </summary>
        bool cmb_RouteTimeCountindex_change;
        /// <summary>
        /// Any value other than 0 skips the SRVTIMESTAMP match, so the first row is selected
        /// instead.
        /// </summary>
        int drivervehiclefilter;
        /// <summary>
        /// Rows bound to cmb_RouteTimeCount, with Pos as value and DISPLAYNAME as text; its columns
        /// are also the schema for the next rebuild.
        /// </summary>
        DataTable dt_AllCompanyRoutes = new DataTable();
        /// <summary>
        /// Table 0 holds the two-way route rows that GetRouteTime filters by route, company and
        /// status.
        /// </summary>
        DataSet dt_CompanyTwoWayRoutes = new DataSet();
        #endregion

        void GetRouteTime(int CMP_ID, int RUT_ID) {
            try {
                DataTable dt_CompanyRoutes = new DataTable();
                // Clone copies only the columns, so the list starts empty but with the schema
                // dt_AllCompanyRoutes already has.
                dt_CompanyRoutes = dt_AllCompanyRoutes.Clone();
                DataTable dt_CompanyTwoWayRutes = new DataTable();
                // Keeps route RUT_ID of company CMP_ID with status 0 or 1, and when a company CSV
                // is set, only companies in it.
                string Filterall = "RUT_ID = " + RUT_ID + " and RUT_STATUS in(0,1) and comp_id = " + CMP_ID + " ";
                if (AppShared.CM_CompanyIDCSV != "") {
                    Filterall += " and comp_id in (" + AppShared.CM_CompanyIDCSV + ") ";
                }
                if (dt_CompanyTwoWayRoutes.Tables.Count > 0) {
                    if (dt_CompanyTwoWayRoutes.Tables[0].Rows.Count > 0) {
                        dt_CompanyTwoWayRoutes.Tables[0].DefaultView.RowFilter = Filterall;
                        dt_CompanyTwoWayRutes = dt_CompanyTwoWayRoutes.Tables[0].DefaultView.ToTable();
                        // Clears the filter again so the shared table's DefaultView shows all rows
                        // to later readers.
                        dt_CompanyTwoWayRoutes.Tables[0].DefaultView.RowFilter = "";
                    }
                }
                DateTime fromDate = new DateTime(), toDate = new DateTime();
                RouteFilter = true;
                // Each filtered row is taken once if both date strings are filled, its range
                // covers the chosen day and no equal row was taken yet.
                for (int i = 0; i < dt_CompanyTwoWayRutes.Rows.Count; i++) {
                    if (AppShared.SafeString(dt_CompanyTwoWayRutes.Rows[i]["RUT_DATE_FROM"]) != "") {
                        if (AppShared.SafeString(dt_CompanyTwoWayRutes.Rows[i]["RUT_DATE_TO"]) != "") {
                            string[] splitDateFrom = AppShared.SafeString(dt_CompanyTwoWayRutes.Rows[i]["RUT_DATE_FROM"]).Split(new char[] { ' ' });
                            string[] splitDateTo = AppShared.SafeString(dt_CompanyTwoWayRutes.Rows[i]["RUT_DATE_TO"]).Split(new char[] { ' ' });
                            if (splitDateFrom.Length == 3 || splitDateTo.Length == 3) {
                                // The date strings are split on spaces and read as year, month,
                                // day; parts that form no valid date make the constructor throw
                                // and end the call in the catch.
                                fromDate = new DateTime(AppShared.ConvertToInt32(splitDateFrom[0]), AppShared.ConvertToInt32(splitDateFrom[1]), AppShared.ConvertToInt32(splitDateFrom[2]));
                                toDate = new DateTime(AppShared.ConvertToInt32(splitDateTo[0]), AppShared.ConvertToInt32(splitDateTo[1]), AppShared.ConvertToInt32(splitDateTo[2]));
                                // Both bounds are inclusive and compared by date only, since the
                                // time part of dtp_date is dropped.
                                if (dtp_date.Value.Date >= fromDate) {
                                    if (dtp_date.Value.Date <= toDate) {
                                        Boolean exists = false;
                                        // A row counts as a duplicate when Rut_Id, CM_ID,
                                        // SUBROUTE_ID and sub_route_reverse all equal those of a
                                        // row already taken.
                                        for (int j = 0; j < dt_CompanyRoutes.Rows.Count; j++) {
                                            Int32 Rut_Id1 = AppShared.ConvertToInt32(dt_CompanyTwoWayRutes.Rows[i]["Rut_Id"]);
                                            Int32 CM_ID1 = AppShared.ConvertToInt32(dt_CompanyTwoWayRutes.Rows[i]["CM_ID"]);
                                            Int32 SUBROUTE_ID1 = AppShared.ConvertToInt32(dt_CompanyTwoWayRutes.Rows[i]["SUBROUTE_ID"]);
                                            Int32 sub_route_reverse1 = 0;
                                            sub_route_reverse1 = AppShared.ConvertToInt32(dt_CompanyTwoWayRutes.Rows[i]["sub_route_reverse"]);
                                            Int32 RUT_ID2 = 0;
                                            Int32 CM_ID2 = 0;
                                            Int32 SUBROUTE_ID2 = 0;
                                            RUT_ID2 = AppShared.ConvertToInt32(dt_CompanyRoutes.Rows[j]["Rut_Id"]);
                                            CM_ID2 = AppShared.ConvertToInt32(dt_CompanyRoutes.Rows[j]["CM_ID"]);
                                            SUBROUTE_ID2 = AppShared.ConvertToInt32(dt_CompanyRoutes.Rows[j]["SUBROUTE_ID"]);
                                            Int32 sub_route_reverse2 = 0;
                                            sub_route_reverse2 = AppShared.ConvertToInt32(dt_CompanyRoutes.Rows[j]["sub_route_reverse"]);
                                            if (Rut_Id1 == RUT_ID2 && CM_ID1 == CM_ID2 && SUBROUTE_ID1 == SUBROUTE_ID2 && sub_route_reverse1 == sub_route_reverse2) {
                                                exists = true;
                                                break;
                                            }
                                        }
                                        if (!exists) {
                                            AddNewitem(dt_CompanyRoutes, dt_CompanyTwoWayRutes, i);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The built rows become the list; dt_CompanyRoutes keeps the same rows and is used
                // again as the base for the two-day and three-day passes.
                dt_AllCompanyRoutes = dt_CompanyRoutes.Copy();
                DataTable dt_CompanyRoutes1 = dt_AllCompanyRoutes.Copy();

                DataSet ds_ExtraRoutes = new DataSet();
                // Works on a copy so the row filters below leave the cached tables untouched; when
                // there are tables, indexes 0 to 3 are read, so fewer than four throw into the
                // catch.
                ds_ExtraRoutes = ITSCache.ds_ExtraRoutes.Copy();

                if (ds_ExtraRoutes.Tables.Count > 0) {

                    // yyyy-MM-dd strings are fixed width with the year first, so the text
                    // comparisons in the filter order them like dates.
                    string dtpFrom1 = dtp_date.Value.ToString("yyyy-MM-dd");
                    DataTable dt_mydate1 = ds_ExtraRoutes.Tables[0].Copy();
                    if (dt_mydate1.Rows.Count > 0) {
                        // Table 0 rows whose FROMDATE to TODATE range covers the chosen day.
                        dt_mydate1.DefaultView.RowFilter = "FROMDATE <= '" + dtpFrom1 + "' and TODATE >= '" + dtpFrom1 + "' ";
                        dt_mydate1 = dt_mydate1.DefaultView.ToTable();
                    }
                    string varr_EXTRARUT = "";
                    // Collects those RUT_IDs as a CSV, e.g. rows 5 and 7 give "5,7" once the
                    // trailing comma is cut.
                    for (int m = 0; m < dt_mydate1.Rows.Count; m++) {
                        string _EXTRARUT = AppShared.SafeString(dt_mydate1.Rows[m]["RUT_ID"]);
                        varr_EXTRARUT += _EXTRARUT + ",";
                    }
                    if (varr_EXTRARUT.Length > 0) {
                        if (varr_EXTRARUT.EndsWith(",")) {
                            varr_EXTRARUT = varr_EXTRARUT.Remove(varr_EXTRARUT.Length - 1);
                        }
                    }
                    string filterdateRUT1 = "";
                    if (varr_EXTRARUT != "") {
                        // Drops the listed routes from the working copy, e.g. "Rut_Id not
                        // in(5,7)".
                        filterdateRUT1 = "Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    if (varr_EXTRARUT == "") {
                        // With no listed routes, the filter only removes rows whose Rut_Id is 0.
                        filterdateRUT1 = "Rut_Id not in(0)";
                    }
                    if (filterdateRUT1 != "") {
                        if (dt_CompanyRoutes1.Rows.Count > 0) {
                            dt_CompanyRoutes1.DefaultView.RowFilter = filterdateRUT1;
                            dt_CompanyRoutes1 = dt_CompanyRoutes1.DefaultView.ToTable();
                        }
                    }
                    varr_EXTRARUT = "";
                    filterdateRUT1 = "";
                    // Second pass: table 1 checked against the day before the chosen day, applied
                    // to a fresh copy of the full list.
                    DataTable dt_ExtraDayRoutes = dt_AllCompanyRoutes.Copy();
                    string dtpFrom2 = dtp_date.Value.AddDays(-1).ToString("yyyy-MM-dd");
                    DataTable dt_mydate2 = ds_ExtraRoutes.Tables[1].Copy();
                    if (dt_mydate2.Rows.Count > 0) {
                        dt_mydate2.DefaultView.RowFilter = "FROMDATE <= '" + dtpFrom2 + "' and TODATE >= '" + dtpFrom2 + "' ";
                        dt_mydate2 = dt_mydate2.DefaultView.ToTable();
                    }
                    for (int m = 0; m < dt_mydate2.Rows.Count; m++) {
                        string _EXTRARUT = AppShared.SafeString(dt_mydate2.Rows[m]["RUT_ID"]);
                        varr_EXTRARUT += _EXTRARUT + ",";
                    }
                    if (varr_EXTRARUT.Length > 0) {
                        if (varr_EXTRARUT.EndsWith(",")) {
                            varr_EXTRARUT = varr_EXTRARUT.Remove(varr_EXTRARUT.Length - 1);
                        }
                    }
                    if (varr_EXTRARUT != "" && filterdateRUT1 == "") {
                        filterdateRUT1 = "Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    else if (varr_EXTRARUT != "" && filterdateRUT1 != "") {
                        filterdateRUT1 += "and Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    if (varr_EXTRARUT == "") {
                        filterdateRUT1 = "Rut_Id not in(0)";
                    }
                    if (filterdateRUT1 != "") {
                        if (dt_ExtraDayRoutes.Rows.Count > 0) {
                            dt_ExtraDayRoutes.DefaultView.RowFilter = filterdateRUT1;
                            dt_ExtraDayRoutes = dt_ExtraDayRoutes.DefaultView.ToTable();
                        }
                    }
                    // Rows not excluded by this pass are appended to the working copy when
                    // COMP_STATUS is 1, 2 or 3 and RUT_STATUS is 0; AddNewitem copies row j of the
                    // source into the target.
                    for (int j = 0; j < dt_ExtraDayRoutes.Rows.Count; j++) {
                        int COMP_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["COMP_STATUS"]);
                        int RUT_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["RUT_STATUS"]);
                        if (COMP_STATUS == 1 || COMP_STATUS == 2 || COMP_STATUS == 3) {
                            if (RUT_STATUS == 0) {
                                AddNewitem(dt_CompanyRoutes1, dt_ExtraDayRoutes, j);
                            }
                        }
                    }

                    varr_EXTRARUT = "";
                    filterdateRUT1 = "";
                    // Third pass: table 2 checked against two days before, starting again from all
                    // built rows.
                    dt_ExtraDayRoutes = dt_CompanyRoutes.Copy();
                    dtpFrom2 = dtp_date.Value.AddDays(-2).ToString("yyyy-MM-dd");
                    dt_mydate2 = ds_ExtraRoutes.Tables[2].Copy();
                    if (dt_mydate2.Rows.Count > 0) {
                        dt_mydate2.DefaultView.RowFilter = "FROMDATE <= '" + dtpFrom2 + "' and TODATE >= '" + dtpFrom2 + "' ";
                        dt_mydate2 = dt_mydate2.DefaultView.ToTable();
                    }
                    for (int m = 0; m < dt_mydate2.Rows.Count; m++) {
                        string _EXTRARUT = AppShared.SafeString(dt_mydate2.Rows[m]["RUT_ID"]);
                        varr_EXTRARUT += _EXTRARUT + ",";
                    }
                    if (varr_EXTRARUT.Length > 0) {
                        if (varr_EXTRARUT.EndsWith(",")) {
                            varr_EXTRARUT = varr_EXTRARUT.Remove(varr_EXTRARUT.Length - 1);
                        }
                    }
                    if (varr_EXTRARUT != "" && filterdateRUT1 == "") {
                        filterdateRUT1 = "Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    else if (varr_EXTRARUT != "" && filterdateRUT1 != "") {
                        filterdateRUT1 += "and Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    if (varr_EXTRARUT == "") {
                        filterdateRUT1 = "Rut_Id not in(0)";
                    }
                    if (filterdateRUT1 != "") {
                        if (dt_ExtraDayRoutes.Rows.Count > 0) {
                            dt_ExtraDayRoutes.DefaultView.RowFilter = filterdateRUT1;
                            dt_ExtraDayRoutes = dt_ExtraDayRoutes.DefaultView.ToTable();
                        }
                    }
                    for (int j = 0; j < dt_ExtraDayRoutes.Rows.Count; j++) {
                        int COMP_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["COMP_STATUS"]);
                        int RUT_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["RUT_STATUS"]);
                        if (COMP_STATUS == 1 || COMP_STATUS == 2 || COMP_STATUS == 3) {
                            if (RUT_STATUS == 0) {
                                AddNewitem(dt_CompanyRoutes1, dt_ExtraDayRoutes, j);
                            }
                        }
                    }

                    varr_EXTRARUT = "";
                    filterdateRUT1 = "";
                    // Fourth pass: table 3 checked against three days before, with the same
                    // exclusion and append steps.
                    dt_ExtraDayRoutes = dt_CompanyRoutes.Copy();
                    dtpFrom2 = dtp_date.Value.AddDays(-3).ToString("yyyy-MM-dd");
                    dt_mydate2 = ds_ExtraRoutes.Tables[3].Copy();
                    if (dt_mydate2.Rows.Count > 0) {
                        dt_mydate2.DefaultView.RowFilter = "FROMDATE <= '" + dtpFrom2 + "' and TODATE >= '" + dtpFrom2 + "' ";
                        dt_mydate2 = dt_mydate2.DefaultView.ToTable();
                    }
                    for (int m = 0; m < dt_mydate2.Rows.Count; m++) {
                        string _EXTRARUT = AppShared.SafeString(dt_mydate2.Rows[m]["RUT_ID"]);
                        varr_EXTRARUT += _EXTRARUT + ",";
                    }
                    if (varr_EXTRARUT.Length > 0 && varr_EXTRARUT.EndsWith(",")) {
                        varr_EXTRARUT = varr_EXTRARUT.Remove(varr_EXTRARUT.Length - 1);
                    }
                    if (varr_EXTRARUT != "" && filterdateRUT1 == "") {
                        filterdateRUT1 = "Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    else if (varr_EXTRARUT != "" && filterdateRUT1 != "") {
                        filterdateRUT1 += "and Rut_Id not in(" + varr_EXTRARUT + ")";
                    }
                    if (varr_EXTRARUT == "") {
                        filterdateRUT1 = "Rut_Id not in(0)";
                    }
                    if (filterdateRUT1 != "") {
                        if (dt_ExtraDayRoutes.Rows.Count > 0) {
                            dt_ExtraDayRoutes.DefaultView.RowFilter = filterdateRUT1;
                            dt_ExtraDayRoutes = dt_ExtraDayRoutes.DefaultView.ToTable();
                        }
                    }
                    for (int j = 0; j < dt_ExtraDayRoutes.Rows.Count; j++) {
                        int COMP_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["COMP_STATUS"]);
                        int RUT_STATUS = AppShared.ConvertToInt32(dt_ExtraDayRoutes.Rows[j]["RUT_STATUS"]);
                        if (COMP_STATUS == 1 || COMP_STATUS == 2 || COMP_STATUS == 3) {
                            if (RUT_STATUS == 0) {
                                AddNewitem(dt_CompanyRoutes1, dt_ExtraDayRoutes, j);
                            }
                        }
                    }
                    // The working copy, with rows removed for the day and rows appended from the
                    // three earlier days, becomes the list.
                    dt_AllCompanyRoutes = dt_CompanyRoutes1.Copy();
                }
                else {
                    // Without cached extra-route tables, only rows with COMP_STATUS 0 are kept.
                    string filterActive = "COMP_STATUS = 0";
                    if (dt_AllCompanyRoutes.Rows.Count > 0) {
                        dt_AllCompanyRoutes.DefaultView.RowFilter = filterActive;
                        dt_AllCompanyRoutes = dt_AllCompanyRoutes.DefaultView.ToTable();
                    }
                }

                DataTable dt_SubRoutes = dt_AllCompanyRoutes.Copy();
                DataTable dt_ExtraSubRoute = ITSCache.dtExtraSubRoute.Copy();
                DataTable dt_ExtraSubRouteDate = new DataTable();
                dt_ExtraSubRouteDate = dt_ExtraSubRoute.Copy();
                // Extra sub-routes replace rows only when the cache has any; otherwise the list
                // goes on unchanged.
                if (dt_ExtraSubRoute.Rows.Count > 0) {
                    // Pass 0 removes departures by CompRut_ID and pass 1 removes stops by Rut_Id
                    // and BusstopOrder, e.g. CompRut_IDs 11 and 12 give "CompRut_ID <> 11 AND
                    // CompRut_ID <> 12".
                    for (int sub = 0; sub < 2; sub++) {
                        // Each pass gets a new copy because GetExtraSubRouteFilter sets a row
                        // filter on the table it is given.
                        string subFilter = GetExtraSubRouteFilter(sub, dt_ExtraSubRoute.Copy());
                        if (subFilter != "") {
                            if (dt_SubRoutes.Rows.Count > 0) {
                                dt_SubRoutes.DefaultView.RowFilter = subFilter;
                                dt_SubRoutes = dt_SubRoutes.DefaultView.ToTable();
                            }
                        }
                    }
                    string dtpFromSub = dtp_date.Value.ToString("yyyy-MM-dd");
                    if (dt_ExtraSubRouteDate.Rows.Count > 0) {
                        // Only extra sub-routes of the chosen day, company and route are appended
                        // in place of the removed rows.
                        dt_ExtraSubRouteDate.DefaultView.RowFilter = "SRVDATE = '" + dtpFromSub + "' and CM_ID = " + CMP_ID + " and RUT_ID = " + RUT_ID + " ";
                        dt_ExtraSubRouteDate = dt_ExtraSubRouteDate.DefaultView.ToTable();
                    }
                    DataTable dt_ExtraSubRouteRows = dt_ExtraSubRouteDate.Copy();
                    for (int k = 0; k < dt_ExtraSubRouteRows.Rows.Count; k++) {
                        AddNewitem(dt_SubRoutes, dt_ExtraSubRouteRows, k);
                    }
                    dt_AllCompanyRoutes = dt_SubRoutes.Copy();
                }
                RouteFilter = false;

                // An empty list gets one placeholder row, named "No Routes" with every key column
                // "0", so the combo still has an item.
                if (dt_AllCompanyRoutes.Rows.Count == 0) {

                    DataRow nr;
                    nr = dt_AllCompanyRoutes.NewRow();
                    nr["LIVEHOST"] = "0";
                    nr["LIVEPORT"] = "0";
                    nr["BACKUPHOST"] = "0";
                    nr["BusstopChild_NAME"] = "No BusStop";
                    nr["BACKUPPORT"] = "0";
                    nr["CompRut_ID"] = "0";
                    nr["BusstopOrder"] = "0";
                    nr["Rut_Id"] = "0";
                    nr["SERVICERUT_IN"] = "";
                    nr["CM_ID"] = "0";
                    nr["CM_DISPLAYFIELD"] = "";
                    nr["COMP_STATUS"] = "0";
                    nr["BusstopOrderDisplay"] = "0";
                    nr["sub_route_reverse"] = "0";
                    nr["RUT_VIA_HOST"] = "0";
                    nr["COMP_Subroute_Allowance"] = "0";
                    nr["COMP_Subroute_Allowance_Host"] = "0";
                    nr["DISPLAYNAME"] = "No Routes";
                    nr["Pos"] = "0";
                    nr["BusstopChild_Id"] = "0";
                    nr["RUTNoBusStops"] = "0";
                    nr["RUTNoBusStopsCount"] = "0";

                    dt_AllCompanyRoutes.Rows.Add(nr);

                    // The text is replaced only when it converts to 0, so a number already typed
                    // stays.
                    if (AppShared.ConvertToInt32(txtBusStop.Text) == 0) {
                        txtBusStop.Text = "No BusStop";

                    }

                    // With no route the field is locked and shown white on red, and the pick-up
                    // and drop lists are emptied.
                    txtBusStop.ReadOnly = true;
                    txtBusStop.ForeColor = Color.White;
                    txtBusStop.BackColor = Color.Red;

                    ClearBoarders();


                }
                else if (!AppShared.SafeString(dt_AllCompanyRoutes.Rows[0]["DISPLAYNAME"]).Contains("No BusStop")) {

                    // Rows exist and the first is not a no-bus-stop row: the field is editable and
                    // its colour comes from the theme below.
                    txtBusStop.ReadOnly = false;
                    txtBusStop.BackColor = Color.Red;
                    txtBusStop.ForeColor = Color.Black;

                    // Default, theme 0, AshanWhite and LaBlack use 212;0;0; akashWhite, AshanBlack
                    // and LaWhite use WhiteSmoke; other themes keep the red set above.
                    if (AppShared.Theme_Id == AppShared.THEME_DEFAULT)
                    {
                        txtBusStop.BackColor = ConvertStringToColor("212;0;0");
                    }
                    else if (AppShared.Theme_Id == AppShared.THEME_akashWhite)
                    {
                        txtBusStop.BackColor = Color.WhiteSmoke;

                    }
                    else if (AppShared.Theme_Id == 0)
                    {
                        txtBusStop.BackColor = ConvertStringToColor("212;0;0");
                    }
                    else if (AppShared.Theme_Id == AppShared.THEME_AshanBlack)
                    {
                        txtBusStop.BackColor = Color.WhiteSmoke;
                    }
                    else if (AppShared.Theme_Id == AppShared.THEME_AshanWhite)
                    {
                        txtBusStop.BackColor = ConvertStringToColor("212;0;0");
                    }
                    else if (AppShared.Theme_Id == AppShared.THEME_LaBlack)
                    {
                        txtBusStop.BackColor = ConvertStringToColor("212;0;0");
                    }
                    else if (AppShared.Theme_Id == AppShared.THEME_LaWhite)
                    {
                        txtBusStop.BackColor = Color.WhiteSmoke;

                    }


                }
                else {


                    // The first row names no bus stop: the text is cleared but the field stays
                    // editable.
                    txtBusStop.Text = "";
                    txtBusStop.ReadOnly = false;
                    txtBusStop.ForeColor = Color.White;
                    txtBusStop.BackColor = Color.Red;

                }

                if (dt_AllCompanyRoutes.Rows.Count == 0) {

                    DataRow nr;
                    nr = dt_AllCompanyRoutes.NewRow();
                    nr["LIVEHOST"] = "0";
                    nr["LIVEPORT"] = "0";
                    nr["BACKUPHOST"] = "0";
                    nr["BusstopChild_NAME"] = "No BusStop";
                    nr["BACKUPPORT"] = "0";
                    nr["CompRut_ID"] = "0";
                    nr["BusstopOrder"] = "0";
                    nr["Rut_Id"] = "0";
                    nr["SERVICERUT_IN"] = "";
                    nr["CM_ID"] = "0";
                    nr["CM_DISPLAYFIELD"] = "";
                    nr["COMP_STATUS"] = "0";
                    nr["BusstopOrderDisplay"] = "0";
                    nr["sub_route_reverse"] = "0";
                    nr["RUT_VIA_HOST"] = "0";
                    nr["COMP_Subroute_Allowance"] = "0";
                    nr["COMP_Subroute_Allowance_Host"] = "0";
                    nr["DISPLAYNAME"] = "No Routes";
                    nr["Pos"] = "0";
                    nr["BusstopChild_Id"] = "0";
                    nr["RUTNoBusStops"] = "0";
                    nr["RUTNoBusStopsCount"] = "0";

                    dt_AllCompanyRoutes.Rows.Add(nr);

                    if (AppShared.ConvertToInt32(txtBusStop.Text) == 0) {
                        txtBusStop.Text = "No BusStop";

                    }

                    txtBusStop.ReadOnly = true;
                    txtBusStop.ForeColor = Color.White;
                    txtBusStop.BackColor = Color.Red;


                    ClearBoarders();


                }

                // Fills the derived columns of every row, including a placeholder row.
                for (int i = 0; i < dt_AllCompanyRoutes.Rows.Count; i++) {
                    String COMP_Subroute_Allowance = AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance"]);
                    // An allowance whose part after the first "|" is one character gets an "S"
                    // prefix for the host column, e.g. "2|A" becomes "S2|A", while "2|AB" and "4"
                    // stay as they are.
                    String[] splitallowance = COMP_Subroute_Allowance.Split(new char[] { '|' });
                    String varallowance = AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance"]);
                    if (splitallowance != null && splitallowance.Length >= 2) {
                        if (splitallowance[1].Length == 1) {
                            varallowance = "S" + AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance"]);
                        }
                    }
                    dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance_Host"] = varallowance;

                    String allowance = AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance"]);
                    String BusstopChild_NAME = AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["BusstopChild_NAME"]);

                    // Pos is the 1-based row position before sorting and is the value member of
                    // the combo.
                    dt_AllCompanyRoutes.Rows[i]["Pos"] = i + 1;

                    DateTime dtSrvTimeStamp = dtp_date.Value;
                    dt_AllCompanyRoutes.Rows[i]["SRVDATE"] = dtSrvTimeStamp.ToString("yyyy-MM-dd");

                    Int32 Rut_Id = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[i]["Rut_Id"]);
                    Int32 CM_ID = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[i]["CM_ID"]);
                    Int32 sub_route_reverse = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[i]["sub_route_reverse"]);
                    // The seat count is read from the raw allowance, before any "S" prefix, e.g.
                    // "2|A" gives 2.
                    String seatCount = GetRouteSeatCount(Rut_Id, CM_ID, sub_route_reverse, allowance).ToString();
                    allowance = AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_Subroute_Allowance_Host"]);

                    String DISPLAYNAME = "";
                    // E.g. host allowance "S2|A", 2 seats, stop "Central" and COMP_STATUS 1 give
                    // "[S2|A] 2 - Central (Extra)".
                    DISPLAYNAME += "[" + allowance + "] ";
                    DISPLAYNAME += seatCount;
                    DISPLAYNAME += " - " + BusstopChild_NAME;
                    if (AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_STATUS"]) == "1") {
                        DISPLAYNAME += " (Extra)";
                    }
                    else if (AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_STATUS"]) == "2") {
                        DISPLAYNAME += " (Cancelled)";
                    }
                    else if (AppShared.SafeString(dt_AllCompanyRoutes.Rows[i]["COMP_STATUS"]) == "3") {
                        DISPLAYNAME += " (Special)";
                    }
                    // A placeholder row keeps its "No Routes" name, because its stop name makes
                    // the built label contain "No BusStop".
                    if (!DISPLAYNAME.Contains("No BusStop")) {
                        dt_AllCompanyRoutes.Rows[i]["DISPLAYNAME"] = DISPLAYNAME;
                    }
                }

                // Sorting reorders the rows but keeps their Pos values, so after this step Pos
                // need not match the row position.
                dt_AllCompanyRoutes = SortDataTable(dt_AllCompanyRoutes, "RUT_ID,ROUTENO DESC,BusstopOrder DESC, SRV_TIME");

                if (dt_AllCompanyRoutes.Rows.Count == 0) {

                    DataRow nr;
                    nr = dt_AllCompanyRoutes.NewRow();
                    nr["LIVEHOST"] = "0";
                    nr["LIVEPORT"] = "0";
                    nr["BACKUPHOST"] = "0";
                    nr["BusstopChild_NAME"] = "No BusStop";
                    nr["BACKUPPORT"] = "0";
                    nr["CompRut_ID"] = "0";
                    nr["BusstopOrder"] = "0";
                    nr["Rut_Id"] = "0";
                    nr["SERVICERUT_IN"] = "";
                    nr["CM_ID"] = "0";
                    nr["CM_DISPLAYFIELD"] = "";
                    nr["COMP_STATUS"] = "0";
                    nr["BusstopOrderDisplay"] = "0";
                    nr["sub_route_reverse"] = "0";
                    nr["RUT_VIA_HOST"] = "0";
                    nr["COMP_Subroute_Allowance"] = "0";
                    nr["COMP_Subroute_Allowance_Host"] = "0";
                    nr["DISPLAYNAME"] = "No Routes";
                    nr["Pos"] = "0";
                    nr["BusstopChild_Id"] = "0";
                    nr["RUTNoBusStops"] = "0";
                    nr["RUTNoBusStopsCount"] = "0";

                    dt_AllCompanyRoutes.Rows.Add(nr);

                    if (AppShared.ConvertToInt32(txtBusStop.Text) == 0) {
                        txtBusStop.Text = "No BusStop";

                    }

                    txtBusStop.ReadOnly = true;
                    txtBusStop.ForeColor = Color.White;
                    txtBusStop.BackColor = Color.Red;

                    ClearBoarders();
                }

                String rowfilter = "";
                DateTime dtSelected = dtp_date.Value;
                DataTable dt_RouteShow = AppShared.dtCompanyRouteShow.Copy();
                String hiddenRouteIds = "";
                // For a past day, routes created after that day are hidden; for a future day,
                // routes closed before it are hidden; for today nothing is hidden.
                if (dtSelected.Date < AppShared.GetServerDateTime.Date) {
                    dt_RouteShow.DefaultView.RowFilter = "CREATED_DATE > '" + dtSelected.Date + "' ";
                    dt_RouteShow = dt_RouteShow.DefaultView.ToTable();
                    for (int i = 0; i < dt_RouteShow.Rows.Count; i++) {
                        hiddenRouteIds += (hiddenRouteIds == "" ? "" : ",") + dt_RouteShow.Rows[i]["RUT_ID"].ToString();
                    }
                    if (hiddenRouteIds != "") {
                        rowfilter = "RUT_ID not in (" + hiddenRouteIds + ") ";
                    }
                }
                else if (dtSelected.Date > AppShared.GetServerDateTime.Date) {
                    dt_RouteShow.DefaultView.RowFilter = "CLOSED_DATE < '" + dtSelected.Date + "' ";
                    dt_RouteShow = dt_RouteShow.DefaultView.ToTable();
                    for (int i = 0; i < dt_RouteShow.Rows.Count; i++) {
                        hiddenRouteIds += (hiddenRouteIds == "" ? "" : ",") + dt_RouteShow.Rows[i]["RUT_ID"].ToString();
                    }
                    if (hiddenRouteIds != "") {
                        rowfilter = "RUT_ID not in (" + hiddenRouteIds + ") ";
                    }
                }
                // An empty rowfilter clears any filter, so all rows are kept.
                dt_AllCompanyRoutes.DefaultView.RowFilter = rowfilter;
                dt_AllCompanyRoutes = dt_AllCompanyRoutes.DefaultView.ToTable();

                // The route filter can remove every row, so a minimal "No BusStop" row with Pos 0
                // keeps the combo from being empty.
                if (dt_AllCompanyRoutes.Rows.Count == 0) {
                    DataRow nr;
                    nr = dt_AllCompanyRoutes.NewRow();
                    nr["DISPLAYNAME"] = "No BusStop";
                    nr["Pos"] = "0";
                    dt_AllCompanyRoutes.Rows.Add(nr);
                }

                // The data source is bound before display and value members are named, then a row
                // is selected by its Pos.
                cmb_RouteTimeCount.DataSource = dt_AllCompanyRoutes;
                cmb_RouteTimeCount.DisplayMember = "DISPLAYNAME";
                cmb_RouteTimeCount.ValueMember = "Pos";
                cmb_RouteTimeCountindex_change = true;
                if (dt_AllCompanyRoutes.Rows.Count > 0) {
                    // With a GPS id set and no driver or vehicle filter, the row whose
                    // SRVTIMESTAMP equals that id is selected and its route and company are saved.
                    if (BusStopIdFilterGPS != 0) {
                        if (drivervehiclefilter == 0) {
                            DataTable dt_CompanyRoutes2 = dt_AllCompanyRoutes.Copy();
                            dt_CompanyRoutes2.DefaultView.RowFilter = "SRVTIMESTAMP=" + BusStopIdFilterGPS;
                            dt_CompanyRoutes2 = dt_CompanyRoutes2.DefaultView.ToTable();
                            if (dt_CompanyRoutes2.Rows.Count > 0) {
                                cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dt_CompanyRoutes2.Rows[0]["Pos"]);
                                SetValuesFilterGPS = AppShared.ConvertToInt32(dt_CompanyRoutes2.Rows[0]["Rut_Id"]);
                                SetValuesFilterCompId = AppShared.ConvertToInt32(dt_CompanyRoutes2.Rows[0]["CM_ID"]);
                            }
                            else {
                                // No matching row: the first row after sorting is selected, whose
                                // Pos need not be 1.
                                cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[0]["Pos"]);

                            }
                        }
                        else {
                            cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[0]["Pos"]);

                        }
                    }
                    else {
                        cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dt_AllCompanyRoutes.Rows[0]["Pos"]);
                    }
                }
                if (dt_AllCompanyRoutes.Rows.Count > 0) {
                    // Up to 25 rows show all of them, and 30 or more show 30; 26 to 29 rows leave
                    // the previous setting unchanged.
                    if (dt_AllCompanyRoutes.Rows.Count <= 25) {
                        cmb_RouteTimeCount.MaxDropDownItems = dt_AllCompanyRoutes.Rows.Count;
                    }
                    else {
                        if (dt_AllCompanyRoutes.Rows.Count >= 30)
                        {
                            cmb_RouteTimeCount.MaxDropDownItems = 30;
                        }
                    }
                }

                // Shows position and count, e.g. "3 of 12"; with no selection SelectedIndex is -1
                // and the text starts "0 of".
                lbl_RouteCount.Text = (cmb_RouteTimeCount.SelectedIndex + 1).ToString() + " of " + cmb_RouteTimeCount.Items.Count;
            }
            catch (Exception ex)
            {
                // Logs the whole exception text; any state changed before the failure stays as it
                // is.
                AppShared.ErrorLog("Error GetRouteTime : " + ex.ToString());

            }

        }

        #region Route Time Helpers
        /// <summary>
        /// Row filter of one pass over the route rows, from the extra sub-routes of the selected
        /// day: pass 0 drops the departures (CompRut_ID) they replace, pass 1 the stops (Rut_Id
        /// and BusstopOrder) they replace. "" when the day has none.
        /// </summary>
        string GetExtraSubRouteFilter(int pass, DataTable dtExtraSubRoute) {
            // The filter is set on the view of the table passed in, so GetRouteTime passes a copy.
            dtExtraSubRoute.DefaultView.RowFilter = "SRVDATE = '" + dtp_date.Value.ToString("yyyy-MM-dd") + "'";
            string filter = "";
            foreach (DataRowView drv in dtExtraSubRoute.DefaultView) {
                string part = pass == 0
                    ? "CompRut_ID <> " + AppShared.ConvertToInt32(drv["CompRut_ID"])
                    : "NOT (Rut_Id = " + AppShared.ConvertToInt32(drv["Rut_Id"]) + " AND BusstopOrder = " + AppShared.ConvertToInt32(drv["BusstopOrder"]) + ")";
                // Joins the parts with " AND ", so a departure or stop is dropped if it matches
                // any extra sub-route.
                filter += (filter == "" ? "" : " AND ") + part;
            }
            return filter;
        }

        /// <summary>
        /// With no route there are no boarding points: empties the pick-up and drop lists and the
        /// pick-up address.
        /// </summary>
        void ClearBoarders() {
            // DataSource is cleared first because Items of a data-bound ComboBox cannot be cleared
            // while it is bound.
            cmb_pointname.DataSource = null;
            cmb_pointname.Items.Clear();
            cmb_tname.DataSource = null;
            cmb_tname.Items.Clear();
            lbl_RoutePickUpAddress.Text = "";
        }

        /// <summary>
        /// Colour from "red;green;blue", e.g. "212;0;0".
        /// </summary>
        Color ConvertStringToColor(string rgb) {
            string[] parts = rgb.Split(';');
            // Fewer than three parts throw IndexOutOfRangeException, and values outside 0 to 255
            // make FromArgb throw ArgumentException.
            return Color.FromArgb(AppShared.ConvertToInt32(parts[0]), AppShared.ConvertToInt32(parts[1]), AppShared.ConvertToInt32(parts[2]));
        }

        /// <summary>
        /// Seats allowed on the sub-route: the number before the first "|" of the allowance
        /// ("2|A" gives 2, "4" gives 4). The route, company and direction name the row it
        /// belongs to; the allowance already carries its seats.
        /// </summary>
        int GetRouteSeatCount(int rutId, int cmId, int subRouteReverse, string allowance) {
            // Split returns at least one element, so index 0 exists even when the allowance has no
            // "|".
            return AppShared.ConvertToInt32(allowance.Split('|')[0]);
        }

        /// <summary>
        /// Returns the rows of the table in the given DataView sort order.
        /// </summary>
        DataTable SortDataTable(DataTable dt, string sort) {
            // The sort stays set on the DefaultView of the table passed in; the returned table is
            // a new copy in that order.
            dt.DefaultView.Sort = sort;
            return dt.DefaultView.ToTable();
        }
        #endregion Route Time Helpers
    }
}
