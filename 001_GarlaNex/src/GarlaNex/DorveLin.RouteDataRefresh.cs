/*
 * Refreshes two cached tables, route pickup/drop times and extra routes, on a background worker.
 * It merges rows fetched for the current agent into copies of the cached tables, then swaps the
 * merged copies back into ITSCache. StartRefreshRouteData launches RefreshRouteData_DoWork on
 * bgwRefreshRouteData, and when a pass ends RefreshRouteData_RunWorkerCompleted restarts
 * refreshRouteDataWatch through RestartRefreshStopwatch. A fetched row is merged only when its
 * MinutesView entry in the Minutes4Route cache allows it. A matching cached row is overwritten in
 * place and an unmatched one is appended.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.Web;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Linq;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Timer that RestartRefreshStopwatch zeroes after every completed refresh pass, left
        /// running only while periodic refresh is enabled.
        /// </summary>
        System.Diagnostics.Stopwatch refreshRouteDataWatch = new System.Diagnostics.Stopwatch();
        #endregion

        /// <summary>
        /// Runs on the worker thread and does two merge phases in order, route pickup/drop rows
        /// first and extra routes second; any exception ends the pass and is logged, not rethrown.
        /// </summary>
        private void RefreshRouteData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DataTable table = new DataTable();
                // The cached table is copied so the loop can add and edit rows without touching
                // ITSCache until the merged result is ready.
                DataTable table2 = ITSCache.ds_RTPickUpDrop.Tables["RTPickUpDrop"].Copy();
                table = ITSCache.GenerateRouteTimePickupDrop_Log(AppShared.Agent_ID);
                // Sorting through DefaultView and materialising with ToTable puts rows physically
                // in Route_ID order, so the index scans below meet duplicate routes in sorted
                // order.
                table2.DefaultView.Sort = "Route_ID";
                table2 = table2.DefaultView.ToTable();
                table.DefaultView.Sort = "Route_ID";
                table = table.DefaultView.ToTable();
                DataTable table3 = new DataTable();
                DataRow row;
                // Minutes4Route holds the per-MinutesView IsAllowDuplicateRoute switch used to
                // decide whether each fetched row is merged at all.
                DataTable table4 = ITSCache.ds_Minutes4Route.Tables["Minutes4Route"].Copy();
                for (int i2 = 0; i2 < table.Rows.Count; i2 += 1)
                {
                    int num = AppShared.ConvertToInt32(table.Rows[i2]["Route_ID"]);
                    // Defaults to merging, so a MinutesView id missing from Minutes4Route, or an
                    // empty Minutes4Route table, still lets the row through.
                    bool flag = true;
                    int num2 = AppShared.ConvertToInt32(table.Rows[i2]["MinutesView"]);
                    DataTable table5 = table4.Copy();
                    if (table5.Rows.Count > 0)
                    {
                        // Example: MinutesView 3 filters to "MinutesView_ID = 3"; if that row has
                        // IsAllowDuplicateRoute false the fetched row is skipped, and if no row
                        // matches, flag stays true.
                        table5.DefaultView.RowFilter = "MinutesView_ID = " + num2;
                        table5 = table5.DefaultView.ToTable();
                        if (table5.Rows.Count > 0)
                        {
                            flag = AppShared.ConvertToBoolean(table5.Rows[0]["IsAllowDuplicateRoute"]);
                        }
                    }
                    if (flag)
                    {
                        table3 = table2.Copy();
                        // The filtered copy is only an existence test; the position of the match
                        // in table2 is found by the scan below.
                        table3.DefaultView.RowFilter = "Route_ID = " + num;
                        table3 = table3.DefaultView.ToTable();
                        bool flag2 = false;
                        int num3 = 0;
                        if (table3.Rows.Count > 0)
                        {
                            int i3 = 0;
                            // Stops at the first table2 row with the same Route_ID and leaves its
                            // index in num3.
                            while (i3 < table2.Rows.Count)
                            {
                                num3 = i3;
                                int num4 = AppShared.ConvertToInt32(table2.Rows[i3]["Route_ID"]);
                                if (num == num4)
                                {
                                    flag2 = true;
                                    break;
                                }
                                i3 += 1;
                            }
                        }
                        // Because appended rows join table2, a later fetched row for the same
                        // route finds this one and overwrites it. Example: two fetched rows for
                        // route 5 with none cached give one row holding the second row's values.
                        if (!flag2)
                        {
                            row = table2.NewRow();
                            row["Booking_ID"] = table.Rows[i2]["Booking_ID"];
                            row["Booking_No"] = table.Rows[i2]["Booking_No"];
                            row["Booking_Date_AD"] = table.Rows[i2]["Booking_Date_BS"];
                            row["Booking_Time"] = table.Rows[i2]["Booking_Time"];
                            row["Arrival_Date_BS"] = table.Rows[i2]["Arrival_Date_BS"];
                            row["Route_Name"] = table.Rows[i2]["Route_Name"];
                            row["Route_ID"] = table.Rows[i2]["Route_ID"];
                            row["Arrival_Time"] = table.Rows[i2]["Arrival_Time"];
                            row["Arrival_Place"] = table.Rows[i2]["Arrival_Place"];
                            row["Booking_Date_BS"] = table.Rows[i2]["Booking_Date_BS"];
                            row["Return_Date_BS"] = table.Rows[i2]["Return_Date_BS"];
                            row["Return_Time"] = table.Rows[i2]["Return_Time"];
                            row["Return_Place"] = table.Rows[i2]["Return_Place"];
                            row["Route_ID"] = table.Rows[i2]["Route_ID"];
                            row["PickUp_Place"] = table.Rows[i2]["PickUp_Place"];
                            row["PickUp_Time"] = table.Rows[i2]["PickUp_Time"];
                            row["DropOff_Place"] = table.Rows[i2]["DropOff_Place"];
                            row["DropOff_Time"] = table.Rows[i2]["DropOff_Time"];
                            row["PhoneNos"] = table.Rows[i2]["PhoneNos"];
                            row["PhoneNos2"] = table.Rows[i2]["PhoneNos2"];
                            table2.Rows.Add(row);
                            continue;
                        }
                        // This loop only walks up to num3 and then updates that row, so the effect
                        // is the same as indexing table2.Rows[num3] directly.
                        int i4 = 0;
                        while (i4 < table2.Rows.Count)
                        {
                            if (i4 == num3)
                            {
                                table2.Rows[num3]["Booking_ID"] = table.Rows[i2]["Booking_ID"];
                                table2.Rows[num3]["Booking_No"] = table.Rows[i2]["Booking_No"];
                                table2.Rows[num3]["Booking_Date_AD"] = table.Rows[i2]["Booking_Date_BS"];
                                table2.Rows[num3]["Booking_Time"] = table.Rows[i2]["Booking_Time"];
                                table2.Rows[num3]["Arrival_Date_BS"] = table.Rows[i2]["Arrival_Date_BS"];
                                table2.Rows[num3]["Route_Name"] = table.Rows[i2]["Route_Name"];
                                table2.Rows[num3]["Route_ID"] = table.Rows[i2]["Route_ID"];
                                table2.Rows[num3]["Arrival_Time"] = table.Rows[i2]["Arrival_Time"];
                                table2.Rows[num3]["Arrival_Place"] = table.Rows[i2]["Arrival_Place"];
                                table2.Rows[num3]["Booking_Date_BS"] = table.Rows[i2]["Booking_Date_BS"];
                                table2.Rows[num3]["Return_Date_BS"] = table.Rows[i2]["Return_Date_BS"];
                                table2.Rows[num3]["Return_Time"] = table.Rows[i2]["Return_Time"];
                                table2.Rows[num3]["Return_Place"] = table.Rows[i2]["Return_Place"];
                                table2.Rows[num3]["Route_ID"] = table.Rows[i2]["Route_ID"];
                                table2.Rows[num3]["PickUp_Place"] = table.Rows[i2]["PickUp_Place"];
                                table2.Rows[num3]["PickUp_Time"] = table.Rows[i2]["PickUp_Time"];
                                table2.Rows[num3]["DropOff_Place"] = table.Rows[i2]["DropOff_Place"];
                                table2.Rows[num3]["DropOff_Time"] = table.Rows[i2]["DropOff_Time"];
                                table2.Rows[num3]["PhoneNos"] = table.Rows[i2]["PhoneNos"];
                                table2.Rows[num3]["PhoneNos2"] = table.Rows[i2]["PhoneNos2"];
                                table2.AcceptChanges();
                                break;
                            }
                            i4 += 1;
                        }
                    }
                }
                // The cache is replaced only when something was fetched, so an empty fetch leaves
                // ITSCache and dsRoutePickupDrop as they were. table2 came from ToTable, so it
                // belongs to no DataSet and can be added to the new one.
                if (table.Rows.Count > 0)
                {
                    ITSCache.ds_RTPickUpDrop = new DataSet();
                    table2.TableName = "RTPickUpDrop";
                    ITSCache.ds_RTPickUpDrop.Tables.Add(table2);
                    dsRoutePickupDrop = ITSCache.ds_RTPickUpDrop.Copy();
                }
                // Second phase: the same merge for extra routes, matched on log id, route id and
                // time instead of route id alone.
                table2 = ITSCache.ds_ExtraRoutes.Tables["ExtraRoutes"].Copy();
                table = ITSCache.GetExtraRoute_Log(AppShared.Agent_ID);
                for (int i2 = 0; i2 < table.Rows.Count; i2 += 1)
                {
                    int num5 = AppShared.ConvertToInt32(table.Rows[i2]["RouteExtraLog_ID"]);
                    int num6 = AppShared.ConvertToInt32(table.Rows[i2]["Route_ID"]);
                    string text = AppShared.SafeString(table.Rows[i2]["RouteExtraLog_Time"]);
                    string text2 = AppShared.SafeString(table.Rows[i2]["RouteExtraLog_TimelineType"]);
                    int num7 = AppShared.ConvertToInt32(table.Rows[i2]["MinutesView"]);
                    // Same Minutes4Route lookup as the first phase: merge by default, skip when
                    // IsAllowDuplicateRoute is false for this row's MinutesView.
                    bool flag = true;
                    DataTable table5 = table4.Copy();
                    if (table5.Rows.Count > 0)
                    {
                        table5.DefaultView.RowFilter = "MinutesView_ID = " + num7;
                        table5 = table5.DefaultView.ToTable();
                        if (table5.Rows.Count > 0)
                        {
                            flag = AppShared.ConvertToBoolean(table5.Rows[0]["IsAllowDuplicateRoute"]);
                        }
                    }
                    if (flag)
                    {
                        table3 = table2.Copy();
                        DataView defaultView = table3.DefaultView;
                        // The time value is placed inside single quotes as a string literal. The
                        // filter only decides whether a scan runs; the scan itself compares the
                        // RouteExtraLog_ID, Route_ID and RouteExtraLog_Time column values.
                        defaultView.RowFilter = "ExtraLog_ID = " + num5 + " AND Route_ID = " + num6 + " AND RouteExtraLog_Time = '" + text + "'";
                        table3 = table3.DefaultView.ToTable();
                        bool flag2 = false;
                        int num8 = 0;
                        if (table3.Rows.Count > 0)
                        {
                            for (int j = 0; j < table2.Rows.Count; j += 1)
                            {
                                num8 = j;
                                int num9 = AppShared.ConvertToInt32(table2.Rows[j]["RouteExtraLog_ID"]);
                                int num10 = AppShared.ConvertToInt32(table2.Rows[j]["Route_ID"]);
                                string text3 = AppShared.SafeString(table2.Rows[j]["RouteExtraLog_Time"]);
                                if (num5 == num9 && num6 == num10 && text == text3)
                                {
                                    flag2 = true;
                                    break;
                                }
                            }
                        }
                        // A new extra-route row gets four columns: the log id goes into
                        // Booking_ID, plus route id, time and timeline type. All other columns
                        // keep their defaults.
                        if (!flag2)
                        {
                            row = table2.NewRow();
                            row["Booking_ID"] = num5;
                            row["Route_ID"] = num6;
                            row["RouteExtraLog_Time"] = text;
                            row["RouteExtraLog_TimelineType"] = text2;
                            table2.Rows.Add(row);
                            table2.AcceptChanges();
                            continue;
                        }
                        int j2 = 0;
                        while (j2 < table2.Rows.Count)
                        {
                            if (j2 == num8)
                            {
                                table2.Rows[num8]["Booking_ID"] = num5;
                                table2.Rows[num8]["Route_ID"] = num6;
                                table2.Rows[num8]["RouteExtraLog_Time"] = text;
                                table2.Rows[num8]["RouteExtraLog_TimelineType"] = text2;
                                break;
                            }
                            j2 += 1;
                        }
                        table2.AcceptChanges();
                    }
                }
                // As in the first phase, ExtraRoutes is replaced only when the fetch returned
                // rows, and no form-level copy is made of it.
                if (table.Rows.Count > 0)
                {
                    ITSCache.ds_ExtraRoutes = new DataSet();
                    table2.TableName = "ExtraRoutes";
                    ITSCache.ds_ExtraRoutes.Tables.Add(table2);
                }
            }
            catch (Exception ex)
            {
                // Errors from either phase land here. If the failure comes after the route cache
                // has been swapped, that swap stays and ExtraRoutes keeps its old contents.
                ITSBGW.SetErrorLog(ex.Message, DateTime.Now, AppShared.Agent_ID, AppShared.Branch_Id, AppShared.Branch_User_Id, "Station_Subroutes_Thread");
            }
        }
        /// <summary>
        /// Fires after every pass, including ones that logged an error, since DoWork handles its
        /// own exceptions.
        /// </summary>
        private void RefreshRouteData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RestartRefreshStopwatch();
        }
        /// <summary>
        /// Any exception here is swallowed, so a failure to start or cancel the worker is silent.
        /// </summary>
        private void StartRefreshRouteData()
        {
            try
            {
                // When a pass is still running, this call only requests cancellation and returns
                // without queuing another pass. DoWork never reads CancellationPending, so the
                // running pass still finishes.
                if (bgwRefreshRouteData.IsBusy)
                {
                    bgwRefreshRouteData.CancelAsync();
                    return;
                }
                bgwRefreshRouteData.RunWorkerAsync();
            }
            catch
            {
            }
        }
        private void RestartRefreshStopwatch()
        {
            // Reset zeroes the elapsed time and halts the watch, so it stays stopped unless the
            // check below restarts it.
            refreshRouteDataWatch.Reset();
            refreshRouteDataWatch.Stop();
            // Timing resumes only when refresh is switched on with a positive interval; a
            // RefreshDataMins of zero or less leaves the watch stopped at zero.
            if (AppShared.IsRefreshDataActive && AppShared.RefreshDataMins > 0)
            {
                refreshRouteDataWatch.Start();
            }
        }
    }
}
