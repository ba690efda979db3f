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
        int c6ae1eea596d58743783f715d276e09da;
        #endregion

        /// <summary>
        /// Runs on the BackgroundWorker thread, so it must not touch controls; binding the result
        /// to the drop-down is left to RunWorkerCompleted.
        /// </summary>
        private void
            LoadRouteTimes_DoWork(object sender,
                DoWorkEventArgs e)
        {
            try
            {
                c0e3d09e48f962e2028541381e260f8a6
                    (c15802a782a8374846b6abddc2834cf94.RTM_FromCityID,
                    c15802a782a8374846b6abddc2834cf94.RTM_ToCityID);
            }
            catch (Exception exc)
            {
                // Errors are only logged here; the completed handler still runs and works with
                // whatever the table holds.
                AppShared.ErrorLog("LoadRouteTimes_DoWork " +
                         exc);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes and binds the loaded times to the
        /// route-time drop-down.
        /// </summary>
        private void
            LoadRouteTimes_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The same flag is cleared again after binding, since assigning DataSource can
                // raise selection events while the list fills.
                cb2da8946bbabe70c74799c61f5f75d0f =
                    false;
                string a = "";
                // Clearing the row filter first makes ToTable below copy every row, not whatever
                // subset an earlier filter left visible.
                ceca1e8c285e48bf72d0f925ded3d9cc0.DefaultView.RowFilter =
                    a;
                // ToTable materialises the filtered view into a new table, so the field now refers
                // to a fresh copy rather than the table the worker filled.
                ceca1e8c285e48bf72d0f925ded3d9cc0 =
                    ceca1e8c285e48bf72d0f925ded3d9cc0.DefaultView.ToTable();
                // When no departure times came back, a single "Select" row is added so the
                // drop-down always has one item and the "Select" checks below take the focus
                // branch.
                if (ceca1e8c285e48bf72d0f925ded3d9cc0.Rows.Count == 0)
                {
                    DataRow dataRow = ceca1e8c285e48bf72d0f925ded3d9cc0.NewRow();
                    dataRow["Stype"] =
                        "Select";
                    dataRow["RT_RouteTimeID"] =
                        3;
                    ceca1e8c285e48bf72d0f925ded3d9cc0.Rows.Add(dataRow);
                }

                cmb_RouteTimeCount.DataSource =
                    ceca1e8c285e48bf72d0f925ded3d9cc0;
                cmb_RouteTimeCount.DisplayMember =
                    "Stype";
                cmb_RouteTimeCount.ValueMember =
                    "RT_RouteTimeID";
                cb2da8946bbabe70c74799c61f5f75d0f =
                    false;
                // The Contains check also matches any real time whose display text happens to
                // include "Select".
                if (AppShared.SafeString(cmb_RouteTimeCount.Text)
                    .Contains("Select"))
                {
                    cmb_RouteTimeCount.Focus();
                }
                else
                {
                    DataTable dataTable2 =
                        ceca1e8c285e48bf72d0f925ded3d9cc0.Copy();
                    // With more than ten times, the copy drops the row whose id equals the field
                    // used as the current selection; shorter lists are used unfiltered.
                    if (dataTable2.Rows.Count >
                        10)
                    {
                        dataTable2.DefaultView.RowFilter =
                            "RT_RouteTimeID <> " +
                            this.c6ae1eea596d58743783f715d276e09da;
                        dataTable2 =
                            dataTable2.DefaultView.ToTable();
                    }

                    // The first row of the copy is passed on only when at least one row survives
                    // the filter; with an empty copy this call is skipped but the remaining steps
                    // still run.
                    if (dataTable2.Rows.Count > 0)
                    {
                        cmb_RouteTimeCount.SelectedValue =
                            this.c6ae1eea596d58743783f715d276e09da;
                        cdbbe34d7e05d91cca8c43f33f0843407
                            (dataTable2.Rows[0]);
                    }

                    cmb_RouteTimeCount.DroppedDown =
                        false;
                    c9d9d24613b1efb5e187dd041ba00e8ca =
                        false;
                    // The entry field is only restyled when a transaction type is set; with None
                    // its colours and text are left as they were.
                    if (ce31da12173444a5cf6c9ed3c75b4de0f !=
                        AppShared.TransactionType.None)
                    {
                        // This tests the first row of the full list, not the combo's selected
                        // text, so a "Select" placeholder in row 0 marks the field "N/A" in red.
                        if (!AppShared.SafeString
                            (ceca1e8c285e48bf72d0f925ded3d9cc0.Rows[0]["Stype"])
                            .Contains("Select"))
                        {
                            ced0e3fea6ace2167feca21729f26436e.ReadOnly =
                                false;
                            ced0e3fea6ace2167feca21729f26436e.BackColor =
                                Color.White;
                            ced0e3fea6ace2167feca21729f26436e.ForeColor =
                                Color.Black;
                            ced0e3fea6ace2167feca21729f26436e.ForeColor =
                                Color.Black;
                            // Themes 0, 2, 7 and 9 get a pale cream background and themes 1, 6 and
                            // 15 get WhiteSmoke; any other theme keeps the white set just above.
                            if (AppShared.Theme_Id == 2)
                            {
                                ced0e3fea6ace2167feca21729f26436e.BackColor =
                                    Color.FromArgb(255,
                                    255,
                                    236);
                            }
                            else
                            {
                                if (AppShared.Theme_Id == 1)
                                {
                                    ced0e3fea6ace2167feca21729f26436e.BackColor =
                                        Color.WhiteSmoke;
                                }
                                else
                                {
                                    if (AppShared.Theme_Id == 0)
                                    {
                                        ced0e3fea6ace2167feca21729f26436e.BackColor =
                                            Color.FromArgb(255,
                                            255,
                                            236);
                                    }
                                    else
                                    {
                                        if (AppShared.Theme_Id == 6)
                                        {
                                            ced0e3fea6ace2167feca21729f26436e.BackColor =
                                                Color.WhiteSmoke;
                                        }
                                        else
                                        {
                                            if (AppShared.Theme_Id == 7)
                                            {
                                                ced0e3fea6ace2167feca21729f26436e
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
                                                    ced0e3fea6ace2167feca21729f26436e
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
                                                        ced0e3fea6ace2167feca21729f26436e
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
                            // Both branches set ReadOnly to false, so the red "N/A" text stays
                            // editable.
                            ced0e3fea6ace2167feca21729f26436e.Text =
                                "N/A";
                            ced0e3fea6ace2167feca21729f26436e.ReadOnly =
                                false;
                            ced0e3fea6ace2167feca21729f26436e.ForeColor =
                                Color.White;
                            ced0e3fea6ace2167feca21729f26436e.BackColor =
                                Color.Red;
                        }
                    }

                    c29813e6aa6dd9505522500c606cb3336.Text =
                        "";
                    ccc6262f1d987cc0630e9ce0d25c20180.SetToolTip
                        (cmb_RouteTimeCount,
                        "");
                }
            }
            catch (Exception exc)
            {
                // Any failure while binding or styling is logged and swallowed, leaving the form
                // partly updated.
                AppShared.ErrorLog("LoadRouteTimes_RunWorkerCompleted " +
                         exc);
            }
        }

        /// <summary>
        /// Takes the pickup and drop points from the cached data set when XmlSourceMemory is set,
        /// otherwise from the encrypted file under the data folder.
        /// </summary>
        public void GenerateDataFromXML_1()
        {
            try
            {
                if (AppShared.XmlSourceMemory)
                {
                    // Copy gives this form its own data set, so changes here do not alter the
                    // shared cache.
                    c3849d5aa1cc71a80cc53a3ea2a38acd1 =
                        ITSCache.ds_RTPickUpDrop.
                        Copy();
                }
                else
                {
                    c3849d5aa1cc71a80cc53a3ea2a38acd1 =
                        AppShared.Decrypt_ReadXml
                            ("data\\ds_RTPickUpDrop.its");
                }

                // DoEvents lets the UI process pending messages after a possibly slow file read;
                // it can also re-enter other event handlers.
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
        private void c0e3d09e48f962e2028541381e260f8a6(int p_FromCityID, int p_ToCityID)
        {
            c6ae1eea596d58743783f715d276e09da = c15802a782a8374846b6abddc2834cf94.RT_RouteTimeID;
            DataTable dt = ceca1e8c285e48bf72d0f925ded3d9cc0.Clone();
            if (c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables.Count > 2)
            {
                DataTable routeTimes = c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables[2].Copy();
                routeTimes.DefaultView.RowFilter = "RTM_FromCityID=" + p_FromCityID + " AND RTM_ToCityID=" + p_ToCityID;
                dt.Merge(routeTimes.DefaultView.ToTable(), false, MissingSchemaAction.Ignore);
            }
            ceca1e8c285e48bf72d0f925ded3d9cc0 = dt;
        }
    }
}
