/*
 * Loads the departure times for the selected city pair on a background worker and then binds them
 * to the route-time combo box. The DoWork handler calls FillRouteTimeTable, which filters table 2
 * of dsRoutePickupDrop into a fresh copy of dtRouteTimes and records the current route-time ID to
 * reselect. The completion handler then binds that table, restores the selection and sets up the
 * seat-count box. GenerateDataFromXML_1 fills dsRoutePickupDrop from an in-memory cache or from a
 * file, and it has to have run before a load because FillRouteTimeTable reads that dataset. The
 * form fields dtRouteTimes, reselectRouteTimeID and selectedRouteVars are the state the handlers
 * share.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices; 
using System.Security.Permissions;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization; 
#pragma warning disable

namespace GarlaNex
{
    public partial class DorveLin : Form 
    {
        #region Fields
        /// <summary>
        /// Route-time ID taken from selectedRouteVars when the worker starts filling. The
        /// completion handler sets the combo's SelectedValue to it, and for lists of more than 10
        /// rows it also leaves that row out of the copy it picks from.
        /// </summary>
        int reselectRouteTimeID;
        #endregion

        /// <summary>
        /// Runs on the worker thread with the from and to city IDs of the selected route. Any
        /// exception is logged here and not rethrown, so the completion handler still runs and
        /// binds whatever dtRouteTimes holds at that point.
        /// </summary>
        private void
            LoadRouteTimes_DoWork(object sender,
                DoWorkEventArgs e)
        {
            try
            {
                FillRouteTimeTable
                    (selectedRouteVars.RTM_FromCityID,
                    selectedRouteVars.RTM_ToCityID);
            }
            catch (Exception exc)
            {
                AppShared.ErrorLog("LoadRouteTimes_DoWork " +
                         exc);
            }
        }

        private void
            LoadRouteTimes_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            try
            {
                suppressSelectionEvents =
                    false;
                string a = "";
                dtRouteTimes.DefaultView.RowFilter =
                    a;
                // ToTable builds a new table from the view, so dtRouteTimes is replaced by a
                // separate copy before it is bound.
                dtRouteTimes =
                    dtRouteTimes.DefaultView.ToTable();
                // When there are no departures for the pair, one placeholder row with the display
                // text "Select" is added, so the combo is never bound to an empty list. The check
                // on the combo's text below then puts focus on the combo and skips the
                // reselection.
                if (dtRouteTimes.Rows.Count == 0)
                {
                    DataRow dataRow = dtRouteTimes.NewRow();
                    dataRow["Stype"] =
                        "Select";
                    dataRow["RT_RouteTimeID"] =
                        3;
                    dtRouteTimes.Rows.Add(dataRow);
                }

                // The combo shows the Stype column and returns RT_RouteTimeID as SelectedValue,
                // which is the value the reselection below sets to reselectRouteTimeID.
                cmb_RouteTimeCount.DataSource =
                    dtRouteTimes;
                cmb_RouteTimeCount.DisplayMember =
                    "Stype";
                cmb_RouteTimeCount.ValueMember =
                    "RT_RouteTimeID";
                suppressSelectionEvents =
                    false;
                if (AppShared.SafeString(cmb_RouteTimeCount.Text)
                    .Contains("Select"))
                {
                    cmb_RouteTimeCount.Focus();
                }
                else
                {
                    // Reselection works on a copy, so the bound table is never filtered. With more
                    // than 10 rows the saved ID is filtered out first: for example, 12 rows with
                    // one matching the saved ID leave 11, and the Rows[0] passed to
                    // SelectRouteTimeRow is the first other row, while SelectedValue still points
                    // the combo at the saved ID. With 10 or fewer rows, Rows[0] is simply the
                    // first row.
                    DataTable dataTable2 =
                        dtRouteTimes.Copy();
                    if (dataTable2.Rows.Count >
                        10)
                    {
                        dataTable2.DefaultView.RowFilter =
                            "RT_RouteTimeID <> " +
                            this.reselectRouteTimeID;
                        dataTable2 =
                            dataTable2.DefaultView.ToTable();
                    }

                    if (dataTable2.Rows.Count > 0)
                    {
                        cmb_RouteTimeCount.SelectedValue =
                            this.reselectRouteTimeID;
                        SelectRouteTimeRow
                            (dataTable2.Rows[0]);
                    }

                    cmb_RouteTimeCount.DroppedDown =
                        false;
                    isChartLoadPending =
                        false;
                    // The seat-count box is styled only while a transaction type is set. If the
                    // first row is a real departure, the box becomes editable and gets a back
                    // color chosen by Theme_Id. If the first row is the "Select" placeholder, it
                    // shows N/A in white on red.
                    if (currentTransactionType !=
                        AppShared.TransactionType.None)
                    {
                        if (!AppShared.SafeString
                            (dtRouteTimes.Rows[0]["Stype"])
                            .Contains("Select"))
                        {
                            t_NoOfSeats.ReadOnly =
                                false;
                            t_NoOfSeats.BackColor =
                                Color.White;
                            t_NoOfSeats.ForeColor =
                                Color.Black;
                            t_NoOfSeats.ForeColor =
                                Color.Black;
                            // Each listed Theme_Id maps to either RGB (255, 255, 236) or
                            // WhiteSmoke, and any other id keeps the White set just above.
                            if (AppShared.Theme_Id == 2)
                            {
                                t_NoOfSeats.BackColor =
                                    Color.FromArgb(255,
                                    255,
                                    236);
                            }
                            else
                            {
                                if (AppShared.Theme_Id == 1)
                                {
                                    t_NoOfSeats.BackColor =
                                        Color.WhiteSmoke;
                                }
                                else
                                {
                                    if (AppShared.Theme_Id == 0)
                                    {
                                        t_NoOfSeats.BackColor =
                                            Color.FromArgb(255,
                                            255,
                                            236);
                                    }
                                    else
                                    {
                                        if (AppShared.Theme_Id == 6)
                                        {
                                            t_NoOfSeats.BackColor =
                                                Color.WhiteSmoke;
                                        }
                                        else
                                        {
                                            if (AppShared.Theme_Id == 7)
                                            {
                                                t_NoOfSeats
                                                    .BackColor =
                                                    Color.FromArgb(255,
                                                    255,
                                                    236);
                                            }
                                            else
                                            {
                                                if (AppShared.Theme_Id ==
                                                    9)
                                                {
                                                    t_NoOfSeats
                                                        .BackColor =
                                                        Color.FromArgb(255,
                                                        255,
                                                        236);
                                                }
                                                else
                                                {
                                                    if (AppShared.Theme_Id ==
                                                        15)
                                                    {
                                                        t_NoOfSeats
                                                            .BackColor =
                                                            Color.WhiteSmoke;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            t_NoOfSeats.Text =
                                "N/A";
                            t_NoOfSeats.ReadOnly =
                                false;
                            t_NoOfSeats.ForeColor =
                                Color.White;
                            t_NoOfSeats.BackColor =
                                Color.Red;
                        }
                    }

                    // The journey-date label and the combo's tooltip are cleared once a real list
                    // is bound.
                    lblJourneyDateText.Text =
                        "";
                    sharedToolTip.SetToolTip
                        (cmb_RouteTimeCount,
                        "");
                }
            }
            catch (Exception exc)
            {
                AppShared.ErrorLog("LoadRouteTimes_RunWorkerCompleted " +
                         exc);
            }
        }

        public void GenerateDataFromXML_1()
        {
            try
            {
                // When XmlSourceMemory is set, the cached dataset is copied, so later work on
                // dsRoutePickupDrop leaves ITSCache unchanged. Otherwise the dataset comes from
                // AppShared.Decrypt_ReadXml on the file in the data folder.
                if (AppShared.XmlSourceMemory)
                {
                    dsRoutePickupDrop =
                        ITSCache.ds_RTPickUpDrop.
                        Copy();
                }
                else
                {
                    dsRoutePickupDrop =
                        AppShared.Decrypt_ReadXml
                            ("data\\ds_RTPickUpDrop.its");
                }

                // DoEvents lets pending window messages be processed after the load, which keeps
                // the form responsive when this runs on the UI thread.
                Application.DoEvents();
            }
            catch (Exception exc)
            {
                AppShared.ErrorLog("GenerateDataFromXML_1 " +
                         exc);
            }
        }

        /// <summary>
        /// Fills the route-time table with the departures between the two cities from the loaded
        /// route data (table 2) and keeps the current service's time as the one to reselect. Runs
        /// on the LoadRouteTimes worker, so it touches no control.
        /// </summary>
        private void FillRouteTimeTable(int p_FromCityID, int p_ToCityID)
        {
            reselectRouteTimeID = selectedRouteVars.RT_RouteTimeID;
            // Clone copies only the schema, so dt starts empty with the columns of dtRouteTimes.
            // If the dataset has no table 2, the result is that empty table.
            DataTable dt = dtRouteTimes.Clone();
            if (dsRoutePickupDrop.Tables.Count > 2)
            {
                DataTable routeTimes = dsRoutePickupDrop.Tables[2].Copy();
                // For cities 4 and 7 this builds the filter "RTM_FromCityID=4 AND RTM_ToCityID=7".
                // Filtering a copy keeps the view filter off the dataset's own table.
                routeTimes.DefaultView.RowFilter = "RTM_FromCityID=" + p_FromCityID + " AND RTM_ToCityID=" + p_ToCityID;
                // Merge with MissingSchemaAction.Ignore keeps only the columns dt already has, so
                // any extra columns in table 2 are dropped instead of added.
                dt.Merge(routeTimes.DefaultView.ToTable(), false, MissingSchemaAction.Ignore);
            }
            // The field is swapped to the new table only at the end, so the completion handler
            // sees one finished table.
            dtRouteTimes = dt;
        }
    }
}
