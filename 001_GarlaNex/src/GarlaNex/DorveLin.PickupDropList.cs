/*
 * Builds the list of pickup and drop stops shown in cmb_RouteTimeCount for one route and direction
 * on the day chosen in dtp_date. button_SaveContinue_Click runs a fixed chain of stages. It takes
 * the dated timetable rows, narrows and extends them with the cached extra-route tables, and swaps
 * in extra sub-route stops. It then removes stops already booked on their travel date, labels each
 * row, sorts and binds the result. The other four methods are its helpers. Each stage filters a
 * copied DataTable through DefaultView.RowFilter and ToTable, and ds_StopsPassed carries the
 * schema and result from stage to stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Set to false when the rebuild starts and to true once the first placeholder check has
        /// run; it stays false if an earlier step throws.
        /// </summary>
        bool ByPassSortingOfStops;
        /// <summary>
        /// Working stop list: its columns at entry are cloned as the schema every rebuild imports
        /// into, and at the end it becomes the combo box data source.
        /// </summary>
        DataTable ds_StopsPassed = new DataTable();
        /// <summary>
        /// Table 1 holds the timetable rows that stops and prices are read from; the code here
        /// reads it only when the set has more than one table.
        /// </summary>
        DataSet ds_Timetable = new DataSet();
        /// <summary>
        /// Gate for preselection: the lookup at the end of the rebuild runs only while this is 0.
        /// </summary>
        int intSelectendCmbS;
        /// <summary>
        /// Written by the preselection lookup with the ID_RouteMap_Dest of the row matching
        /// selected_ID_RouteMap_OnBoard.
        /// </summary>
        int selected_ID_RouteMap;
        /// <summary>
        /// Route map to preselect; 0 disables the lookup.
        /// </summary>
        int selected_ID_RouteMap_OnBoard;
        /// <summary>
        /// Written by the preselection lookup with the ScheduleTimeInt of the matching row.
        /// </summary>
        int selected_ID_RouteMaptimeInt;
        #endregion

        /// <summary>
        /// Rebuilds ds_StopsPassed for the route in RouteID_AfterExtra and the direction in
        /// DepatureTime_AdjustedAfterExtra (matched against ID_Direction) on the picked day, then
        /// binds it to the combo box. Each stage works on the output of the one before, so
        /// reordering stages changes which stops survive.
        /// </summary>
        private void button_SaveContinue_Click(int RouteID_AfterExtra, int DepatureTime_AdjustedAfterExtra)
        {
            // Any exception is logged by the catch at the end and not rethrown; ds_StopsPassed may
            // then hold an intermediate stage, and the combo box keeps its earlier binding.
            try
            {
                DataTable dt_SameStopName = new DataTable();

                // Clone copies columns only, so this starts with no rows but with the schema of
                // the current stop list.
                dt_SameStopName = ds_StopsPassed.Clone();

                DataTable dt_RemoveWrongNortherSouthen = new DataTable();

                // Example: route 4 and direction 2 give "ID_Route = 4 and ID_Direction = 2"; a
                // company list of 3,5 appends " and ID_Company IN (3,5)".
                string strRouteFilter = "ID_Route = " + RouteID_AfterExtra + " and ID_Direction = " + DepatureTime_AdjustedAfterExtra + "";

                if (AppShared.CM_CompanyIDCSV != "")
                {
                    strRouteFilter = strRouteFilter + " and ID_Company IN (" + AppShared.CM_CompanyIDCSV + ")";
                }

                // Without a table 1 or with no rows in it, dt_RemoveWrongNortherSouthen stays an
                // empty table and the loop below runs zero times.
                if (ds_Timetable.Tables.Count > 1)
                {
                    if (ds_Timetable.Tables[1].Rows.Count > 0)
                    {
                        ds_Timetable.Tables[1].DefaultView.RowFilter = strRouteFilter;
                        dt_RemoveWrongNortherSouthen = ds_Timetable.Tables[1].DefaultView.ToTable();
                        // The filter was set on the shared table's own view, so it is cleared at
                        // once to leave that view showing all rows.
                        ds_Timetable.Tables[1].DefaultView.RowFilter = "";
                    }
                }

                DateTime dateofextraroute_Start = new DateTime();
                DateTime dateofextraroute_End = new DateTime();
                ByPassSortingOfStops = false;

                // to no not replicate same value of same routeID & time.
                for (int ch = 0; ch < dt_RemoveWrongNortherSouthen.Rows.Count; ch++)
                {
                    // A row is used only when both DateFrom and DateTo are non-empty; each is text
                    // split on '-' into year, month and day parts.
                    if (AppShared.SafeString(dt_RemoveWrongNortherSouthen.Rows[ch]["DateFrom"]) != "")
                    {
                        if (AppShared.SafeString(dt_RemoveWrongNortherSouthen.Rows[ch]["DateTo"]) != "")
                        {
                            string[] strDateFrom = AppShared.SafeString(dt_RemoveWrongNortherSouthen.Rows[ch]["DateFrom"]).Split('-');
                            string[] strDateTo = AppShared.SafeString(dt_RemoveWrongNortherSouthen.Rows[ch]["DateTo"]).Split('-');
                            if (strDateFrom.Length == 3 || strDateTo.Length == 3)
                            {
                                // The parts are read year first, then month, then day, to build
                                // the validity range of the row.
                                dateofextraroute_Start = new DateTime(AppShared.ConvertToInt32(strDateFrom[0]), AppShared.ConvertToInt32(strDateFrom[1]), AppShared.ConvertToInt32(strDateFrom[2]));
                                dateofextraroute_End = new DateTime(AppShared.ConvertToInt32(strDateTo[0]), AppShared.ConvertToInt32(strDateTo[1]), AppShared.ConvertToInt32(strDateTo[2]));
                                // The range is inclusive at both ends and compares against the
                                // picker's date part only.
                                if (dtp_date.Value.Date >= dateofextraroute_Start && dtp_date.Value.Date <= dateofextraroute_End)
                                {
                                    // A candidate counts as already added when route, direction,
                                    // start stop and route map all match a row already in
                                    // dt_SameStopName; with an empty target the inner loop does
                                    // not run, so the first valid row is always added.
                                    bool blnAlreadyAvaible = false;

                                    for (int i = 0; i < dt_SameStopName.Rows.Count; i++)
                                    {
                                        int ID_Route_exist = 0;
                                        int ID_Direction_exist = 0;
                                        int ID_RouteStops_Start_exist = 0;
                                        int ID_RouteMap_exist = 0;
                                        int ID_RouteStops_Start = 0;
                                        int ID_RouteMap = 0;

                                        // These two values come from the candidate row and stay
                                        // the same through the inner loop.
                                        ID_RouteStops_Start = AppShared.ConvertToInt32(dt_RemoveWrongNortherSouthen.Rows[ch]["ID_RouteStops_Start"]);
                                        ID_RouteMap = AppShared.ConvertToInt32(dt_RemoveWrongNortherSouthen.Rows[ch]["ID_RouteMap"]);

                                        ID_Route_exist = AppShared.ConvertToInt32(dt_SameStopName.Rows[i]["ID_Route"]);
                                        ID_Direction_exist = AppShared.ConvertToInt32(dt_SameStopName.Rows[i]["ID_Direction"]);
                                        ID_RouteStops_Start_exist = AppShared.ConvertToInt32(dt_SameStopName.Rows[i]["ID_RouteStops_Start"]);
                                        ID_RouteMap_exist = AppShared.ConvertToInt32(dt_SameStopName.Rows[i]["ID_RouteMap"]);

                                        if (((RouteID_AfterExtra == ID_Route_exist) && (DepatureTime_AdjustedAfterExtra == ID_Direction_exist) && ID_RouteStops_Start == ID_RouteStops_Start_exist && ID_RouteMap == ID_RouteMap_exist))
                                        {
                                            blnAlreadyAvaible = true;
                                            break;
                                        }
                                    }

                                    if (!blnAlreadyAvaible)
                                    {
                                        AddNewitem(dt_SameStopName, dt_RemoveWrongNortherSouthen, ch);
                                    }
                                }
                            }
                        }
                    }
                }

                DataRow drow = dt_SameStopName.NewRow();

                // The dated list without repeats becomes the base that each later stage copies.
                ds_StopsPassed = dt_SameStopName.Copy();

                // dt_E holds the extra-route result: first narrowed by table 0, then extended with
                // rows chosen through tables 1 to 3.
                DataTable dt_E = ds_StopsPassed.Copy();

                DataSet dsE = new DataSet();

                // The cache is copied, so the filters set below never change
                // ITSCache.ds_ExtraRoutes. This branch reads tables 0 to 3, so the cached set
                // needs four tables or the indexer throws into the catch.
                dsE = ITSCache.ds_ExtraRoutes.Copy();

                DateTime dateadfter_ = new DateTime();

                if (dsE.Tables.Count > 0)
                {
                    // The yyyy-MM-dd format makes text order match calendar order for the DateFrom
                    // comparisons below.
                    string strDateFrom = dtp_date.Value.ToString("yyyy-MM-dd");

                    DataTable dt_fromtoroute = dsE.Tables[0].Copy();

                    if (dt_fromtoroute.Rows.Count > 0)
                    {
                        // Keeps extra-route rows that start on or before the picked day; no end
                        // date is checked here.
                        dt_fromtoroute.DefaultView.RowFilter = "DateFrom <= '" + strDateFrom + "'";
                        dt_fromtoroute = dt_fromtoroute.DefaultView.ToTable();
                    }

                    string strStopPassedIDs = "";
                    // Example: route maps 12 and 15 give "12,15," and the trim below leaves
                    // "12,15".
                    for (int r = 0; r < dt_fromtoroute.Rows.Count; r++)
                    {
                        string str_routemap_from_to = AppShared.SafeString(dt_fromtoroute.Rows[r]["ID_RouteMap"]);
                        strStopPassedIDs = strStopPassedIDs + str_routemap_from_to + ",";
                    }

                    if (strStopPassedIDs.Length > 0)
                    {
                        if (strStopPassedIDs.EndsWith(","))
                        {
                            strStopPassedIDs = strStopPassedIDs.Remove(strStopPassedIDs.Length - 1);
                        }
                    }

                    string strRouteFilterIDs = "";
                    if (strStopPassedIDs != "")
                    {
                        strRouteFilterIDs = "ID_RouteMap in (" + strStopPassedIDs + ") ";
                    }

                    // With no route maps listed, the filter falls back to rows whose AppID is null
                    // instead of an IN list.
                    if (strRouteFilterIDs == "")
                    {
                        strRouteFilterIDs = " AppID is null";
                    }

                    if (strRouteFilterIDs != "")
                    {
                        // An empty table is left as it is; filtering it would return no rows
                        // either way.
                        if (dt_E.Rows.Count > 0)
                        {
                            dt_E.DefaultView.RowFilter = strRouteFilterIDs;
                            dt_E = dt_E.DefaultView.ToTable();
                        }
                    }

                    strStopPassedIDs = "";
                    strRouteFilterIDs = "";

                    // Table 1 is checked against the day before the picked date.
                    dateadfter_ = dtp_date.Value;
                    dateadfter_ = dateadfter_.AddDays(-1);
                    strDateFrom = dateadfter_.ToString("yyyy-MM-dd");

                    DataTable dt_fromtoroute_from = dsE.Tables[1].Copy();

                    if (dt_fromtoroute_from.Rows.Count > 0)
                    {
                        dt_fromtoroute_from.DefaultView.RowFilter = "DateFrom <= '" + strDateFrom + "'";
                        dt_fromtoroute_from = dt_fromtoroute_from.DefaultView.ToTable();
                    }

                    for (int r = 0; r < dt_fromtoroute_from.Rows.Count; r++)
                    {
                        string str_routemap_from_to = AppShared.SafeString(dt_fromtoroute_from.Rows[r]["ID_RouteMap"]);
                        strStopPassedIDs = strStopPassedIDs + str_routemap_from_to + ",";
                    }

                    if (strStopPassedIDs.Length > 0)
                    {
                        if (strStopPassedIDs.EndsWith(","))
                        {
                            strStopPassedIDs = strStopPassedIDs.Remove(strStopPassedIDs.Length - 1);
                        }
                    }

                    // The filter becomes an ID_RouteMap IN list of the table 1 route maps; an
                    // empty list is replaced below by the AppID is null fallback.
                    if (strStopPassedIDs != "")
                    {
                        if (strRouteFilterIDs != "")
                        {
                            strRouteFilterIDs = strRouteFilterIDs + " and ID_RouteMap in (" + strStopPassedIDs + ") ";
                        }
                        else if (strStopPassedIDs != "")
                        {
                            if (strRouteFilterIDs == "")
                            {
                                strRouteFilterIDs = strRouteFilterIDs + "ID_RouteMap in (" + strStopPassedIDs + ") ";
                            }
                        }
                    }

                    if (strStopPassedIDs == "")
                    {
                        strRouteFilterIDs = " AppID is null";
                    }

                    // Candidates come from the full dated list, not from dt_E, so stops dropped by
                    // the table 0 filter can return here.
                    DataTable dt_E_After = ds_StopsPassed.Copy();

                    if (strRouteFilterIDs != "")
                    {
                        if (dt_E_After.Rows.Count > 0)
                        {
                            dt_E_After.DefaultView.RowFilter = strRouteFilterIDs;
                            dt_E_After = dt_E_After.DefaultView.ToTable();
                        }
                    }

                    int intstopscountE = 0;

                    for (intstopscountE = 0; intstopscountE < dt_E_After.Rows.Count; intstopscountE++)
                    {
                        int intTypeE = AppShared.ConvertToInt32(dt_E_After.Rows[intstopscountE]["Type"]);
                        int intDepatureField = AppShared.ConvertToInt32(dt_E_After.Rows[intstopscountE]["DepatureTime"]);

                        // Only stop types 1, 6 and 7 with DepatureTime 0 are appended to dt_E,
                        // imported without the repeat check used in the first loop.
                        if (intTypeE == 1 || intTypeE == 6 || intTypeE == 7)
                        {
                            if (intDepatureField == 0)
                            {
                                AddNewitem(dt_E, dt_E_After, intstopscountE); //++++++++++++++++++++++++++++++++++++++++++     To 0    ++++++++++++++++++
                            }
                        }
                    }

                    strStopPassedIDs = "";
                    strRouteFilterIDs = "";

                    // Table 2 is checked against the day after the picked date, and its stops are
                    // appended when DepatureTime is 1.
                    dateadfter_ = dtp_date.Value;
                    dateadfter_ = dateadfter_.AddDays(1);
                    strDateFrom = dateadfter_.ToString("yyyy-MM-dd");

                    DataTable dt_fromtoroute_fromto = dsE.Tables[2].Copy();

                    if (dt_fromtoroute_fromto.Rows.Count > 0)
                    {
                        dt_fromtoroute_fromto.DefaultView.RowFilter = "DateFrom <= '" + strDateFrom + "'";
                        dt_fromtoroute_fromto = dt_fromtoroute_fromto.DefaultView.ToTable();
                    }

                    for (int r = 0; r < dt_fromtoroute_fromto.Rows.Count; r++)
                    {
                        string str_routemap_from_to = AppShared.SafeString(dt_fromtoroute_fromto.Rows[r]["ID_RouteMap"]);
                        strStopPassedIDs = strStopPassedIDs + str_routemap_from_to + ",";
                    }

                    if (strStopPassedIDs.Length > 0)
                    {
                        if (strStopPassedIDs.EndsWith(","))
                        {
                            strStopPassedIDs = strStopPassedIDs.Remove(strStopPassedIDs.Length - 1);
                        }
                    }

                    if (strStopPassedIDs != "" && strRouteFilterIDs != "")
                    {
                        strRouteFilterIDs = strRouteFilterIDs + " and ID_RouteMap in (" + strStopPassedIDs + ") ";
                    }
                    else if (strStopPassedIDs != "")
                    {
                        if (strRouteFilterIDs == "")
                        {
                            strRouteFilterIDs = strRouteFilterIDs + "ID_RouteMap in (" + strStopPassedIDs + ") ";
                        }
                    }

                    if (strStopPassedIDs == "")
                    {
                        strRouteFilterIDs = " AppID is null";
                    }

                    DataTable dt_E_After_From_To = ds_StopsPassed.Copy();

                    if (strRouteFilterIDs != "")
                    {
                        if (dt_E_After_From_To.Rows.Count > 0)
                        {
                            dt_E_After_From_To.DefaultView.RowFilter = strRouteFilterIDs;
                            dt_E_After_From_To = dt_E_After_From_To.DefaultView.ToTable();
                        }
                    }

                    for (intstopscountE = 0; intstopscountE < dt_E_After_From_To.Rows.Count; intstopscountE++)
                    {
                        int intTypeE = AppShared.ConvertToInt32(dt_E_After_From_To.Rows[intstopscountE]["Type"]);
                        int intDepatureField = AppShared.ConvertToInt32(dt_E_After_From_To.Rows[intstopscountE]["DepatureTime"]);

                        if (intTypeE == 1 || intTypeE == 6 || intTypeE == 7)
                        {
                            if (intDepatureField == 1)
                            {
                                AddNewitem(dt_E, dt_E_After_From_To, intstopscountE); //++++++++++++++++++++++++++++++++++++++++++     After 0    ++++++++++++++++++
                            }
                        }
                    }

                    strStopPassedIDs = "";
                    strRouteFilterIDs = "";

                    // Table 3 is checked against the day before again, and its stops are appended
                    // when DepatureTime is 2.
                    dateadfter_ = dtp_date.Value;
                    dateadfter_ = dateadfter_.AddDays(-1);
                    strDateFrom = dateadfter_.ToString("yyyy-MM-dd");

                    DataTable dt_fromtoroute_next = dsE.Tables[3].Copy();

                    if (dt_fromtoroute_next.Rows.Count > 0)
                    {
                        dt_fromtoroute_next.DefaultView.RowFilter = "DateFrom <= '" + strDateFrom + "'";
                        dt_fromtoroute_next = dt_fromtoroute_next.DefaultView.ToTable();
                    }

                    for (int r = 0; r < dt_fromtoroute_next.Rows.Count; r++)
                    {
                        string str_routemap_from_to = AppShared.SafeString(dt_fromtoroute_next.Rows[r]["ID_RouteMap"]);
                        strStopPassedIDs = strStopPassedIDs + str_routemap_from_to + ",";
                    }

                    if (strStopPassedIDs.Length > 0)
                    {
                        if (strStopPassedIDs.EndsWith(","))
                        {
                            strStopPassedIDs = strStopPassedIDs.Remove(strStopPassedIDs.Length - 1);
                        }
                    }

                    if (strStopPassedIDs != "")
                    {
                        if (strRouteFilterIDs != "")
                        {
                            strRouteFilterIDs = strRouteFilterIDs + " and ID_RouteMap in (" + strStopPassedIDs + ") ";
                        }
                        else if (strStopPassedIDs != "")
                        {
                            if (strRouteFilterIDs == "")
                            {
                                strRouteFilterIDs = strRouteFilterIDs + "ID_RouteMap in (" + strStopPassedIDs + ") ";
                            }
                        }
                    }

                    if (strStopPassedIDs == "")
                    {
                        strRouteFilterIDs = " AppID is null";
                    }

                    DataTable dt_E_Next = ds_StopsPassed.Copy();

                    if (strRouteFilterIDs != "")
                    {
                        if (dt_E_Next.Rows.Count > 0)
                        {
                            dt_E_Next.DefaultView.RowFilter = strRouteFilterIDs;
                            dt_E_Next = dt_E_Next.DefaultView.ToTable();
                        }
                    }

                    for (intstopscountE = 0; intstopscountE < dt_E_Next.Rows.Count; intstopscountE++)
                    {
                        int intTypeE = AppShared.ConvertToInt32(dt_E_Next.Rows[intstopscountE]["Type"]);
                        int intDepatureField = AppShared.ConvertToInt32(dt_E_Next.Rows[intstopscountE]["DepatureTime"]);

                        if (intTypeE == 1 || intTypeE == 6 || intTypeE == 7)
                        {
                            if (intDepatureField == 2)
                            {
                                AddNewitem(dt_E, dt_E_Next, intstopscountE);
                            }
                        }
                    }

                    // The table 0 subset plus the three appended groups replaces the stop list.
                    ds_StopsPassed = dt_E.Copy();
                }
                else
                {
                    // With no extra-route tables cached, only rows whose ID_RouteMap_from is null
                    // are kept.
                    string strStopPassed = " ID_RouteMap_from is null";
                    if (ds_StopsPassed.Rows.Count > 0)
                    {
                        ds_StopsPassed.DefaultView.RowFilter = strStopPassed;
                        ds_StopsPassed = ds_StopsPassed.DefaultView.ToTable();
                    }
                }

                // Extra sub-route stage: stops named by an active sub-route are removed and the
                // sub-route rows themselves are appended in their place.
                DataTable dt_StopsExtraSub = ds_StopsPassed.Copy();

                DataTable ds_ExtraSubRoute = ITSCache.dtExtraSubRoute.Copy();

                DataTable dt_ExtraSubRoute = new DataTable();

                string strDateFrom_ = dtp_date.Value.ToString("yyyy-MM-dd");

                if (ds_ExtraSubRoute.Rows.Count > 0)
                {
                    // A sub-route applies when the picked day lies within DateFrom to DateTo
                    // inclusive and its route and direction match the arguments.
                    ds_ExtraSubRoute.DefaultView.RowFilter = "DateFrom <= '" + strDateFrom_ + "' AND '" + strDateFrom_ + "' <= DateTo AND ID_Route = " + RouteID_AfterExtra + " AND ID_Direction = " + DepatureTime_AdjustedAfterExtra + "";
                    ds_ExtraSubRoute = ds_ExtraSubRoute.DefaultView.ToTable();
                }

                dt_ExtraSubRoute = new DataTable();
                dt_ExtraSubRoute = ds_ExtraSubRoute.Copy();

                if (ds_ExtraSubRoute.Rows.Count > 0)
                {
                    // Pass 0 removes stops by ID_RouteMap and pass 1 by ID_RouteStops; each pass
                    // narrows the output of the one before.
                    for (int i = 0; i < 2; i++)
                    {
                        string strfilterextrasub = filterextrasub(i, ds_ExtraSubRoute.Copy());

                        if (strfilterextrasub != "")
                        {
                            if (dt_StopsExtraSub.Rows.Count > 0)
                            {
                                dt_StopsExtraSub.DefaultView.RowFilter = strfilterextrasub;
                                dt_StopsExtraSub = dt_StopsExtraSub.DefaultView.ToTable();
                            }
                        }
                    }

                    string strDateFromExtrasub = dtp_date.Value.ToString("yyyy-MM-dd");

                    if (dt_ExtraSubRoute.Rows.Count > 0)
                    {
                        dt_ExtraSubRoute.DefaultView.RowFilter = "DateFrom <= '" + strDateFromExtrasub + "' AND '" + strDateFromExtrasub + "' <= DateTo AND ID_Route = " + RouteID_AfterExtra + " AND ID_Direction = " + DepatureTime_AdjustedAfterExtra + "";
                        dt_ExtraSubRoute = dt_ExtraSubRoute.DefaultView.ToTable();
                    }

                    DataTable dt_ExtraSubRouteadd = dt_ExtraSubRoute.Copy();

                    // Each active sub-route row is appended. Its columns that the stop list lacks
                    // are dropped on import, and stop list columns it lacks stay empty.
                    for (int intstopscountES = 0; intstopscountES < dt_ExtraSubRouteadd.Rows.Count; intstopscountES++)
                    {
                        AddNewitem(dt_StopsExtraSub, dt_ExtraSubRouteadd, intstopscountES);
                    }

                    ds_StopsPassed = dt_StopsExtraSub.Copy();
                }

                // An empty list gets one " Select " placeholder row with zero IDs so the combo box
                // still has an entry.
                if (ds_StopsPassed.Rows.Count == 0)
                {
                    drow = ds_StopsPassed.NewRow();

                    drow["ID_RouteMap_from"] = 0;
                    drow["ID_RouteMap_to"] = 0;
                    drow["ID_RouteStops"] = 0;
                    drow["StopName"] = " Select ";
                    drow["ID_RouteStops_Dest"] = 0;
                    drow["AdultsPrice"] = 0;
                    drow["ChildrenPrice"] = 0;
                    drow["ID_RouteMap_Dest"] = 0;
                    drow["StopsAvaibility"] = "";
                    drow["ID_Direction"] = 0;
                    drow["ScheduleText"] = "";
                    drow["Type"] = 0;
                    drow["ID_RateRoute"] = 0;
                    drow["ID_RouteMap"] = 0;
                    drow["ScheduleTimeTo"] = "";
                    drow["ScheduleTime"] = "";
                    drow["ScheduleTimeHalf"] = "";
                    drow["ScheduleTextHalf"] = "Select Pickup/Drop Point.";
                    drow["DepatureTime_Sorting"] = 0;

                    ds_StopsPassed.Rows.Add(drow);
                }

                ByPassSortingOfStops = true;

                DataSet ds_AllStopBooking = new DataSet();
                // Copied so the view filters set in the loop never reach the cached booking set.
                ds_AllStopBooking = ITSCache.ds_AllStopBooking.Copy();   //AllStopBooking

                if (ds_AllStopBooking.Tables.Count > 0)
                {
                    string strBookingDateSearch = dtp_date.Value.ToString("yyyy-MM-dd");
                    string strStops = "";

                    // For each stop, the booking date depends on DepatureTime: 0 looks at the day
                    // after, 1 or 6 the same day, 2 the day before, and 3 two days later.
                    for (int i = 0; i < ds_StopsPassed.Rows.Count; i++)
                    {
                        string str_Stop = AppShared.SafeString(ds_StopsPassed.Rows[i]["ID_RouteMap"]);
                        int int_DepatureType = AppShared.ConvertToInt32(ds_StopsPassed.Rows[i]["DepatureTime"]);

                        if (int_DepatureType == 0)  // to
                        {
                            dateadfter_ = dtp_date.Value.AddDays(1);
                            strBookingDateSearch = dateadfter_.ToString("yyyy-MM-dd");
                        }
                        else if (int_DepatureType == 1 || int_DepatureType == 6) // From And From to
                        {
                            strBookingDateSearch = dtp_date.Value.ToString("yyyy-MM-dd");
                        }
                        else if (int_DepatureType == 2)
                        {
                            dateadfter_ = dtp_date.Value.AddDays(-1);
                            strBookingDateSearch = dateadfter_.ToString("yyyy-MM-dd");
                        }
                        else if (int_DepatureType == 3)
                        {
                            dateadfter_ = dtp_date.Value.AddDays(2);
                            strBookingDateSearch = dateadfter_.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            // Any other value moves the picker time back by DepatureTime minus 1
                            // hours and takes that date; for 5 that is 4 hours, which reaches the
                            // previous day only when the picker time is before 04:00.
                            dateadfter_ = dtp_date.Value.AddHours(-(int_DepatureType - 1));
                            strBookingDateSearch = dateadfter_.ToString("yyyy-MM-dd");
                        }

                        // Tables[0] of the local copy is used directly; its view filter is
                        // replaced on every pass, so no reset is needed.
                        DataTable dt_AllStopBooking = ds_AllStopBooking.Tables[0];
                        dt_AllStopBooking.DefaultView.RowFilter = "AppDate ='" + strBookingDateSearch + "' AND ID_RouteMap = " + str_Stop;

                        dt_AllStopBooking = dt_AllStopBooking.DefaultView.ToTable();

                        if (dt_AllStopBooking.Rows.Count > 0)
                        {
                            // A stop with at least one booking on its computed date is collected
                            // for removal.
                            strStops = strStops + str_Stop + ",";
                        }
                    }

                    if (strStops.Length > 0)
                    {
                        if (strStops.EndsWith(","))
                        {
                            strStops = strStops.Remove(strStops.Length - 1);
                        }
                    }

                    String strsorting = "";
                    if (strStops != "")
                    {
                        // Example: booked stops 12 and 15 give "ID_RouteMap NOT IN (12,15)".
                        strsorting = "ID_RouteMap NOT IN (" + strStops + ")";
                    }

                    if (strsorting != "")
                    {
                        if (ds_StopsPassed.Rows.Count > 0)
                        {
                            ds_StopsPassed.DefaultView.RowFilter = strsorting;
                        }
                        ds_StopsPassed = ds_StopsPassed.DefaultView.ToTable();
                    }
                }

                // Removing booked stops can empty the list, so the placeholder is added again.
                if (ds_StopsPassed.Rows.Count == 0)
                {
                    drow = ds_StopsPassed.NewRow();

                    drow["ID_RouteMap_from"] = 0;
                    drow["ID_RouteMap_to"] = 0;
                    drow["ID_RouteStops"] = 0;
                    drow["StopName"] = " Select ";
                    drow["ID_RouteStops_Dest"] = 0;
                    drow["AdultsPrice"] = 0;
                    drow["ChildrenPrice"] = 0;
                    drow["ID_RouteMap_Dest"] = 0;
                    drow["StopsAvaibility"] = "";
                    drow["ID_Direction"] = 0;
                    drow["ScheduleText"] = "";
                    drow["Type"] = 0;
                    drow["ID_RateRoute"] = 0;
                    drow["ID_RouteMap"] = 0;
                    drow["ScheduleTimeTo"] = "";
                    drow["ScheduleTime"] = "";
                    drow["ScheduleTimeHalf"] = "";
                    drow["ScheduleTextHalf"] = "Select Pickup/Drop Point.";
                    drow["DepatureTime_Sorting"] = 0;

                    ds_StopsPassed.Rows.Add(drow);
                }

                for (int i = 0; i < ds_StopsPassed.Rows.Count; i++)
                {
                    // When the part after the first colon is one character, a zero is put before
                    // the whole text: "9:5" becomes "09:5", while "9:05" is left as it is.
                    string strTimeHalff = AppShared.SafeString(ds_StopsPassed.Rows[i]["ScheduleTimeHalf"]);

                    if (strTimeHalff != null)
                    {
                        if (strTimeHalff.Split(':').Length >= 2)
                        {
                            if (strTimeHalff.Split(':')[1].Length == 1)
                            {
                                strTimeHalff = "0" + AppShared.SafeString(ds_StopsPassed.Rows[i]["ScheduleTimeHalf"]);
                            }
                        }
                    }
                    ds_StopsPassed.Rows[i]["ScheduleTimeHalf"] = strTimeHalff;

                    string str_FromStop = "";
                    string str_ToStop = "";
                    string str_Price = "0";
                    str_FromStop = AppShared.SafeString(ds_StopsPassed.Rows[i]["ScheduleTime"]);
                    str_ToStop = AppShared.SafeString(ds_StopsPassed.Rows[i]["StopName"]);

                    // 1-based position taken before the sort below; it is the combo box value, so
                    // values follow this order rather than the sorted display order.
                    ds_StopsPassed.Rows[i]["DepatureTime_Sorting"] = i + 1;

                    string str_Date = "";
                    str_Date = dtp_date.Value.ToString("yyyy-MM-dd");

                    // Every row gets the picked date, whatever day offset its DepatureTime gave
                    // for the booking check.
                    ds_StopsPassed.Rows[i]["AppDate"] = str_Date;

                    int int_RouteID = 0;
                    int int_DirectionID = 0;
                    int int_RouteMap = 0;

                    int_RouteID = AppShared.ConvertToInt32(ds_StopsPassed.Rows[i]["ID_Route"]);
                    int_DirectionID = AppShared.ConvertToInt32(ds_StopsPassed.Rows[i]["ID_Direction"]);
                    int_RouteMap = AppShared.ConvertToInt32(ds_StopsPassed.Rows[i]["ID_RouteMap"]);

                    // The price lookup uses the row's ScheduleTime; only afterwards is
                    // str_FromStop switched to the padded ScheduleTimeHalf for display.
                    str_Price = GetStopPrice(int_RouteID, int_DirectionID, int_RouteMap, str_FromStop).ToString();
                    str_FromStop = AppShared.SafeString(ds_StopsPassed.Rows[i]["ScheduleTimeHalf"]);

                    string str_Display_Text = "";

                    // Example: time 07:30, price 12.5 and stop name Stop A give "Adult : 07:30
                    // |    12.5    |    Child : Stop A".
                    str_Display_Text = str_Display_Text + "Adult : " + str_FromStop + "    |    ";
                    str_Display_Text += str_Price;
                    str_Display_Text = str_Display_Text + "    |    Child : " + str_ToStop;

                    // Types 0, 1 and 2 add a direction suffix; any other type, such as 6 or 7,
                    // gets none.
                    if (AppShared.SafeString(ds_StopsPassed.Rows[i]["Type"]) == "0")
                    {
                        str_Display_Text = str_Display_Text + " , " + "Depatrue At(To).";
                    }
                    else if (AppShared.SafeString(ds_StopsPassed.Rows[i]["Type"]) == "1")
                    {
                        str_Display_Text = str_Display_Text + " , " + "Depatrue At(From).";
                    }
                    else if (AppShared.SafeString(ds_StopsPassed.Rows[i]["Type"]) == "2")
                    {
                        str_Display_Text = str_Display_Text + " , " + "Depatrue At(From-To).";
                    }

                    // Placeholder rows have " Select " as stop name, so they keep their prompt
                    // label; a real stop whose name contains " Select " keeps its old label too.
                    if (!str_Display_Text.Contains(" Select "))
                    {
                        ds_StopsPassed.Rows[i]["ScheduleTextHalf"] = str_Display_Text;
                    }
                }

                // Rows are put in Sequence order when that column exists; otherwise they keep
                // their order.
                ds_StopsPassed = getShuffleData(ds_StopsPassed, "Sequence");

                if (ds_StopsPassed.Rows.Count == 0)
                {
                    drow = ds_StopsPassed.NewRow();

                    drow["ID_RouteMap_from"] = -1000;
                    drow["ID_RouteMap_to"] = -1000;
                    drow["ID_RouteStops"] = -1000;
                    drow["StopName"] = " Select ";
                    drow["ID_RouteStops_Dest"] = 0;
                    drow["AdultsPrice"] = 0;
                    drow["ChildrenPrice"] = 0;
                    drow["ID_RouteMap_Dest"] = 0;
                    drow["StopsAvaibility"] = "";
                    drow["ID_Direction"] = 0;
                    drow["ScheduleText"] = "";
                    drow["Type"] = 0;
                    drow["ID_RateRoute"] = 0;
                    drow["ID_RouteMap"] = 0;
                    drow["ScheduleTimeTo"] = "";
                    drow["ScheduleTime"] = "";
                    drow["ScheduleTimeHalf"] = "";
                    drow["ScheduleTextHalf"] = "Select Pickup/Drop Point.";
                    drow["DepatureTime_Sorting"] = 0;

                    ds_StopsPassed.Rows.Add(drow);
                }

                if (ds_StopsPassed.Rows.Count > 0)
                {
                    // The data source is set first; the display and value members then name
                    // columns of that table.
                    cmb_RouteTimeCount.DataSource = ds_StopsPassed;
                    cmb_RouteTimeCount.DisplayMember = "ScheduleTextHalf";
                    cmb_RouteTimeCount.ValueMember = "DepatureTime_Sorting";

                    // Preselection runs only with a known on-board route map while
                    // intSelectendCmbS is 0; the first row with that route map supplies both
                    // selected values, and no match leaves them unchanged.
                    if ((selected_ID_RouteMap_OnBoard != 0) && (intSelectendCmbS == 0))
                    {
                        DataTable dtsel = ds_StopsPassed.Copy();
                        dtsel.DefaultView.RowFilter = "ID_RouteMap = " + selected_ID_RouteMap_OnBoard;
                        dtsel = dtsel.DefaultView.ToTable();

                        if (dtsel.Rows.Count > 0)
                        {
                            selected_ID_RouteMap = AppShared.ConvertToInt32(dtsel.Rows[0]["ID_RouteMap_Dest"]);
                            selected_ID_RouteMaptimeInt = AppShared.ConvertToInt32(dtsel.Rows[0]["ScheduleTimeInt"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged under the method name; nothing is shown to the
                // user here.
                AppShared.ErrorLog("button_SaveContinue_Click: " + ex.ToString());
            }
        }

        /// <summary>
        /// Appends row p_Index of p_Source to p_Target; columns are matched by name and target
        /// columns the source lacks stay empty.
        /// </summary>
        private void AddNewitem(DataTable p_Target, DataTable p_Source, int p_Index)
        {
            // ImportRow keeps the values and row state of the source row; p_Index must be a valid
            // row index of p_Source.
            p_Target.ImportRow(p_Source.Rows[p_Index]);
        }

        /// <summary>
        /// Row filter that drops the stops the extra sub-routes replace: pass 0 by route map,
        /// pass 1 by route stop. Empty when the sub-routes name none.
        /// </summary>
        private string filterextrasub(int p_Pass, DataTable p_ExtraSubRoute)
        {
            // Pass 0 reads ID_RouteMap; any other pass value reads ID_RouteStops.
            string l_sColumn = p_Pass == 0 ? "ID_RouteMap" : "ID_RouteStops";
            string l_sIDs = "";
            // A table without that column yields an empty filter, which the caller skips.
            if (p_ExtraSubRoute.Columns.Contains(l_sColumn))
            {
                foreach (DataRow dr in p_ExtraSubRoute.Rows)
                {
                    if (AppShared.SafeString(dr[l_sColumn]) != "")
                    {
                        // Blank cells are skipped and the rest go through ConvertToInt32. Example:
                        // rows 12, blank and 15 give "ID_RouteMap NOT IN (12,15)".
                        l_sIDs = l_sIDs + AppShared.ConvertToInt32(dr[l_sColumn]) + ",";
                    }
                }
            }
            if (l_sIDs == "")
            {
                return "";
            }
            // The trailing comma is removed so the IN list is well formed.
            return l_sColumn + " NOT IN (" + l_sIDs.Remove(l_sIDs.Length - 1) + ")";
        }

        /// <summary>
        /// Adult price of a stop from the timetable row of the same route, direction, route map and
        /// schedule time; 0 when no row matches.
        /// </summary>
        private double GetStopPrice(int p_RouteID, int p_DirectionID, int p_RouteMap, string p_ScheduleTime)
        {
            if (ds_Timetable.Tables.Count > 1)
            {
                // Filtering a copy leaves the view of the shared timetable table untouched.
                DataTable dt = ds_Timetable.Tables[1].Copy();
                // Single quotes in the schedule time are doubled so the text stays one RowFilter
                // string literal.
                dt.DefaultView.RowFilter = "ID_Route = " + p_RouteID + " and ID_Direction = " + p_DirectionID + " and ID_RouteMap = " + p_RouteMap + " and ScheduleTime = '" + p_ScheduleTime.Replace("'", "''") + "'";
                dt = dt.DefaultView.ToTable();
                if (dt.Rows.Count > 0)
                {
                    // The first matching row gives the price; further matches are ignored.
                    return AppShared.ConvertToDouble(dt.Rows[0]["AdultsPrice"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Copy of the table with its rows put in the order of p_SortColumn.
        /// </summary>
        private DataTable getShuffleData(DataTable p_Table, string p_SortColumn)
        {
            // Working on a copy leaves the caller's table and its view unchanged.
            DataTable dt = p_Table.Copy();
            if (dt.Columns.Contains(p_SortColumn))
            {
                // A sort given by column name alone is ascending.
                dt.DefaultView.Sort = p_SortColumn;
            }
            // ToTable turns the view into a new table in the view's order; without the sort
            // column, rows keep their original order.
            return dt.DefaultView.ToTable();
        }
    }
}
