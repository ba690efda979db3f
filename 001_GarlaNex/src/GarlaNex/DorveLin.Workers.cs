/*
 * Code-behind for the DorveLin form: completion handlers of its background workers fill two route
 * lists and the pick-up/drop data, and a GST panel looks up a booking number.
 * bgw_FetchSeats_RunWorkerCompleted filters ccd15cb533960dc0a3195d880dcad1458 into two bound lists
 * and then calls LoadBordingDropingList. That call and the tool-tip workers all write their result
 * into the shared field c82e5ecbadfcc3b7cb3896259300c7686, so whichever finishes last wins. The
 * GST lookup runs from cbx_SearchByType_TextChanged, either directly or on Enter. It branches on
 * gstSearchBy: a PNR search loads the booking's journey into the search screen, and the other
 * search edits the booking's GST registration.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TelsaRio.Class;
using static GarlaNex.AppShared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using GalveVex;

using System.Text.RegularExpressions;

using System.IO.Compression;


namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        // Background Worker Group
        private void bgw_FetchSeats_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgw_FetchSeats_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Takes an unfiltered copy first, because the next two lines replace the field
                // with its filtered table; the second list is built from this copy.
                DataTable dt = ccd15cb533960dc0a3195d880dcad1458.Copy();

                // The filter text is the resource string stored under this key, not the column
                // name itself; ToTable then builds a new table holding only the rows that pass it.
                ccd15cb533960dc0a3195d880dcad1458.DefaultView.RowFilter = AppEvents.ObjRM.GetString("RM_RouteName");
                ccd15cb533960dc0a3195d880dcad1458 = ccd15cb533960dc0a3195d880dcad1458.DefaultView.ToTable();

                // Both lists are reset to black first, so a red mark left by an earlier empty
                // result does not carry over.
                cc8323e3807397e82a864ff83da945dc5.ForeColor = Color.Black;
                cd4668989b35360c5f461236dbe0842ed.ForeColor = Color.Black;

                // If the filter leaves no rows, a "==Select==" row with ID "0" is added so the
                // list still has something to bind, and the list is coloured red to show it found
                // nothing.
                if (ccd15cb533960dc0a3195d880dcad1458.Rows.Count == 0)
                {
                    DataRow dr = ccd15cb533960dc0a3195d880dcad1458.NewRow();
                    dr["RM_RouteName"] = "==Select==";
                    dr["RM_RouteID"] = "0";
                    ccd15cb533960dc0a3195d880dcad1458.Rows.Add(dr);

                    cc8323e3807397e82a864ff83da945dc5.ForeColor = Color.Red;
                }
                cc8323e3807397e82a864ff83da945dc5.DataSource = ccd15cb533960dc0a3195d880dcad1458;
                cc8323e3807397e82a864ff83da945dc5.DisplayMember = "RM_RouteName";
                cc8323e3807397e82a864ff83da945dc5.ValueMember = "RM_RouteID";


                // AppEvents.ObjCM is the same ResourceManager as ObjRM, so this filter is looked
                // up from the same resources, but under a different key.
                c3f79ed632a93167a54d3a29c6eadc1fd = dt.Copy();
                c3f79ed632a93167a54d3a29c6eadc1fd.DefaultView.RowFilter = AppEvents.ObjCM.GetString("CM_ChangeHistoryEnabled");
                c3f79ed632a93167a54d3a29c6eadc1fd = c3f79ed632a93167a54d3a29c6eadc1fd.DefaultView.ToTable();

                if (c3f79ed632a93167a54d3a29c6eadc1fd.Rows.Count == 0)
                {
                    DataRow dr = c3f79ed632a93167a54d3a29c6eadc1fd.NewRow();
                    dr["RM_RouteName"] = "==Select==";
                    dr["RM_RouteID"] = "0";
                    c3f79ed632a93167a54d3a29c6eadc1fd.Rows.Add(dr);
                    cd4668989b35360c5f461236dbe0842ed.ForeColor = Color.Red;
                }

                cd4668989b35360c5f461236dbe0842ed.DataSource = c3f79ed632a93167a54d3a29c6eadc1fd;
                cd4668989b35360c5f461236dbe0842ed.DisplayMember = "RM_RouteName";
                cd4668989b35360c5f461236dbe0842ed.ValueMember = "RM_RouteID";

                // Runs only after both lists are bound, so the pick-up/drop fetch reads the
                // current selection.
                LoadBordingDropingList();
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("bgw_FetchSeats_RunWorkerCompleted Error :- " + ex.ToString());
            }
        }

        private void bgw_GetRoutes_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgw_GetRoutes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Apply ColorCode according to availablity
                ApplyColorCode(c1392873774fab2ebeffad71812232a53);
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("bgw_GetRoutes_RunWorkerCompleted Error :- " + ex.ToString());
            }
        }

        private void bgw_GetAllToolTip_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A pending cancellation marks the work as cancelled for the completed handler.
                if ((sender as BackgroundWorker).CancellationPending == true)
                {
                    e.Cancel = true;
                }

                // The journey date is passed as month, day and four-digit year, using the
                // "MM/dd/yyyy" pattern from AppComman; the result overwrites
                // c82e5ecbadfcc3b7cb3896259300c7686.
                c82e5ecbadfcc3b7cb3896259300c7686 = ITSBGW.FetchAllToolTipData(selectedRouteVars.RTM_FromCityID,
                    selectedRouteVars.RTM_ToCityID, selectedRouteVars.JM_JourneyStartDate.ToString(AppComman.ApplicationClass.Application_Format.DATE_FormatMMDDYYYY), selectedRouteVars.RT_RouteTimeID, selectedRouteVars.JM_JourneyCityTime, selectedRouteVars.RM_RouteID, selectedRouteVars.CM_CompanyID, selectedRouteVars.RTM_ISSameDay);
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("GetAllToolTip_BGW Error :- " + ex.ToString());
            }
        }

        private void bgw_GetAllToolTip_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }


        private void GetSync_APITokenInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if ((sender as BackgroundWorker).CancellationPending == true)
                {
                    e.Cancel = true;
                }

                c82e5ecbadfcc3b7cb3896259300c7686 = ITSBGW.FetchAllToolTipData(selectedRouteVars.RTM_FromCityID,
                    selectedRouteVars.RTM_ToCityID, selectedRouteVars.JM_JourneyStartDate.ToString(AppComman.ApplicationClass.Application_Format.DATE_FormatMMDDYYYY), selectedRouteVars.RT_RouteTimeID, selectedRouteVars.JM_JourneyCityTime, selectedRouteVars.RM_RouteID, selectedRouteVars.CM_CompanyID, selectedRouteVars.RTM_ISSameDay);
            }
            catch (Exception)
            {
                // An exception rethrown here is caught by BackgroundWorker and handed to the
                // completed handler as e.Error.
                throw;
            }
        }

        private void GetSync_APITokenInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void FromCitySyncAPI_BGW_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void FromCitySyncAPI_BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears ca37f59893ff32ee334b8dd18934c6116 when the worker finishes, whether it
            // succeeded, failed or was cancelled.
            ca37f59893ff32ee334b8dd18934c6116 = "";
        }

        private void ToCitySyncAPI_BGW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker BGW = sender as BackgroundWorker;
                // When cancellation is pending, the method returns straight after setting
                // e.Cancel.
                if (BGW.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("ToCitySyncAPI_BGW_DoWork Error :- " + ex.ToString());
            }
        }

        private void ToCitySyncAPI_BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ca37f59893ff32ee334b8dd18934c6116 = "";
        }



        private void sharedToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {

        }

        private void sharedToolTip_Popup(object sender, PopupEventArgs e)
        {

        }

        private void BtnViewPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click toggles the panel. Hiding it re-enables the search box and
                // booking-type list; showing it disables them, hides the result list and brings
                // the panel to the top.
                if (pnlGST.Visible)
                {
                    pnlGST.Visible = false;
                    setAccessToControlGST(true, false);
                }
                else
                {
                    setAccessToControlGST(false, false);
                    pnlGST.Visible = true;
                    pnlGST.BringToFront();
                }

                // Processes pending window messages so the panel change is painted before the
                // handler returns.
                Application.DoEvents();
            }
            catch (Exception err)
            {
                AppShared.ErrorLog(err.ToString());
            }
        }

        private void cbx_SearchByType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int UserSelection = 0;
                // The selected booking type decides the search: 1 means PNR and 2 means EPNR. Any
                // other value leaves gstSearchBy as it was, and the inner catch ignores failures
                // while writing the value back.
                UserSelection = AppShared.ConvertToInt32(cmbBookType.SelectedValue);
                try
                {
                    cmbBookType.SelectedValue = UserSelection;
                    if (UserSelection == 1)
                    {
                        gstSearchBy = AppShared.SearchBy.PNR;
                    }
                    else if (UserSelection == 2)
                    {
                        gstSearchBy = AppShared.SearchBy.EPNR;
                    }
                }
                catch { }

                // Empty input is not an error: focus moves to the from-city list and nothing is
                // fetched.
                if (txtGSTSearchNo.Text.Trim() == "")
                {
                    cmb_fcity.Focus();
                    return;
                }
                int UcSearchKey = 0;
                // Input that is not a number, such as "12A", fails here. So does a number beyond
                // the int range, such as "3000000000"; both get a message and the whole text is
                // selected for retyping.
                bool isNumeric = int.TryParse(txtGSTSearchNo.Text.Trim(), out UcSearchKey);
                if (!isNumeric)
                {
                    ITSMessageBox.Show("Only Integer number are accept !", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    txtGSTSearchNo.SelectionStart = 0;
                    txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                    txtGSTSearchNo.Focus();
                    return;
                }

                DataTable dt;
                DateTime TripDate;
                int AgentId;

                #region PNR
                if (gstSearchBy == AppShared.SearchBy.PNR)
                {
                    try
                    {
                        dt = ITSBGW.FetchAllBookingDataByPNRNO(UcSearchKey, AppShared.Agent_ID);
                        // The cutoff is midnight of the day BackDateDayShow days before the server
                        // time. Example: with BackDateDayShow 3, a lookup at 10:30 gives midnight
                        // three days earlier, and a journey starting at or after that midnight
                        // passes.
                        TripDate = AppShared.GetServerDateTime.AddDays(-AppShared.BackDateDayShow);
                        TripDate = new DateTime(TripDate.Year, TripDate.Month, TripDate.Day);
                        // The Count test comes first, so Rows[0] is read only when a row exists.
                        if ((dt.Rows.Count == 0) || (Convert.ToDateTime(dt.Rows[0]["JM_JourneyStartDate"]) < TripDate))
                        {
                            ITSMessageBox.Show("Booking detail not found or booking date is exceeds than back date day to show!" + Environment.NewLine + "Note: Only Allowed those booking which are done from this agent or from the child agents list.!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            txtGSTSearchNo.SelectionStart = 0;
                            txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                            txtGSTSearchNo.Focus();
                            return;
                        }

                        AgentId = AppShared.ConvertToInt32(dt.Rows[0]["B_AgentID"]);
                        // A booking of another agent clears the tax panel and sets the flag below
                        // before the lookup stops.
                        if (AgentId != AppShared.Agent_ID)
                        {
                            ResetGSTDetail();
                            ITSMessageBox.Show("Record is not of this agent..." + Environment.NewLine + "Invoice is not generated for thi record, So...user can not be modified....!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            txtGSTSearchNo.SelectionStart = 0;
                            txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                            txtGSTSearchNo.Focus();
                            isChartLoadPending = true;
                            return;
                        }

                        // A second owner check on AM_AgentID. Unlike the check above, it does not
                        // reset the panel; it sets c4fb1901ab4e3ba6ed6e65842a3a5087c instead of
                        // isChartLoadPending.
                        if (AppShared.ConvertToInt32(dt.Rows[0]["AM_AgentID"]) != AppShared.Agent_ID)
                        {
                            ITSMessageBox.Show("Record is not of this agent..." + Environment.NewLine + "Invoice is not generated for thi record, So...user can not be modified....!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            txtGSTSearchNo.SelectionStart = 0;
                            txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                            txtGSTSearchNo.Focus();
                            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                            return;
                        }

                        // Only a booking that passes every check locks the search controls, hides
                        // the list and copies the journey into the search screen.
                        setAccessToControlGST(false, false);
                        pnlGSTList.Visible = false;
                        LoadDetailByPnr(dt);
                        cmb_RouteTimeCount.Focus();
                    }
                    catch
                    { }
                }
                #endregion

                #region InvoiceNo

                if (gstSearchBy == AppShared.SearchBy.EPNR)
                {
                    DataTable dt_GST = new DataTable();
                    // This branch uses the same fetch as the PNR branch but has no back-date or
                    // owner check; only an empty result stops it.
                    dt_GST = ITSBGW.FetchAllBookingDataByPNRNO(UcSearchKey, AppShared.Agent_ID);
                    // The table is named before it is passed to UpdateGSTDetailByPNR below.
                    dt_GST.TableName = "BusBooking";
                    if (dt_GST.Rows.Count == 0)
                    {
                        ITSMessageBox.Show("Booking detail not found or booking date is exceeds than back date day to show!" + Environment.NewLine + "Note: Only Allowed those booking which are done from this agent or from the child agents list.!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        txtGSTSearchNo.Focus();
                        txtGSTSearchNo.SelectionStart = 0;
                        txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                        pnrSearchText = "";
                        UcSearchKey = 0;
                        return;
                    }

                    // Selects the booking type by its ID as text. If no list item has that value,
                    // the list is left with no selection and the null check below rejects the
                    // booking.
                    cmb_btype.SelectedValue = dt_GST.Rows[0]["BTM_BookingTypeID"].ToString();

                    if (cmb_btype.SelectedValue == null)
                    {
                        cmb_btype.SelectedIndex = 0;
                        ITSMessageBox.Show("There is mismatch booking Type in the database...Please check in the booking table that configuration master table " + Environment.NewLine + " of booking type has IsMaster Field value '1' are of CanTicket field value '1' only.!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        txtGSTSearchNo.Focus();
                        txtGSTSearchNo.SelectionStart = 0;
                        txtGSTSearchNo.SelectionLength = txtGSTSearchNo.Text.Length;
                        pnrSearchText = "";
                        UcSearchKey = 0;
                        return;
                    }
                    TelsaRio.Class.PROP.PROP_SaveTicket objsave = new TelsaRio.Class.PROP.PROP_SaveTicket(AppShared.Agent_ID,
                        AppShared.Agent_CityID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                    objsave.CM_CompanyID = AppShared.ConvertToInt32(dt_GST.Rows[0]["CM_CompanyID"]);
                    objsave.BM_BranchID = AppShared.ConvertToInt32(dt_GST.Rows[0]["BM_BranchID"]);
                    objsave.BTM_BookingTypeID = Convert.ToInt32(dt_GST.Rows[0]["BTM_BookingTypeID"]);
                    objsave.TranType = AppShared.TransactionType.Booking;

                    TelsaRio.Class.PROP.PROP_GST _objGST = new TelsaRio.Class.PROP.PROP_GST();
                    // The dialog starts with the agent's stored GST name, number and state, and
                    // receives the object by reference so it can edit those values in place.
                    _objGST.GST_RegName = AppShared.SafeString(dt_GST.Rows[0]["AM_GSTRegName"]);
                    _objGST.GST_RegNo = AppShared.SafeString(dt_GST.Rows[0]["AM_GSTNo"]);
                    _objGST.GST_StateID = AppShared.ConvertToInt32(dt_GST.Rows[0]["AM_GSTStateID"]);
                    frmFetchGSTDetail ofrm = new frmFetchGSTDetail(ref _objGST);
                    ofrm.ShowDialog();
                    // A state ID of 0 after the dialog skips the update entirely, and the search
                    // text is left as it was.
                    if (_objGST.GST_StateID != 0)
                    {
                        // An empty return means the update gave no error; any other text is shown
                        // to the user. The search box is cleared either way.
                        string _ErrorDesc = ITSBGW.UpdateGSTDetailByPNR(dt_GST, _objGST);
                        txtGSTSearchNo.Text = "";
                        if (_ErrorDesc.ToString() != "")
                        {
                            ITSMessageBox.Show(_ErrorDesc, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(ex.ToString());
            }
        }

        private void btnRefreshGSTList_Click(object sender, EventArgs e)
        {
            pnlGSTList.Visible = false;
            ResetGSTDetail();
        }

        private void txt_gstsearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                // Enter runs the same lookup as the booking-type change. The sender passed in is
                // not read by that handler.
                cbx_SearchByType_TextChanged(cbfc7ab6cf835e35f3792e45c639c7399, new EventArgs());
            }
        }

        /// <summary>
        /// Enables or disables the GST search controls.
        /// </summary>
        private void setAccessToControlGST(bool p_Enable, bool p_ShowList)
        {
            txtGSTSearchNo.Enabled = p_Enable;
            cmbBookType.Enabled = p_Enable;
            // The result list's visibility is set on every call, so callers that pass false also
            // hide it.
            pnlGSTList.Visible = p_ShowList;
        }

        /// <summary>
        /// Clears the GST search and hides the GST panel.
        /// </summary>
        private void ResetGSTDetail()
        {
            txtGSTSearchNo.Text = "";
            // Also clears pnrSearchText, so a later search does not see the previous value.
            pnrSearchText = "";
            pnlGST.Visible = false;
            setAccessToControlGST(true, false);
        }

        /// <summary>
        /// Loads the pick-up (boarding) and drop points of the selected service.
        /// </summary>
        private void LoadBordingDropingList()
        {
            // Takes the route, date and company from GetSelectedRouteDetails rather than from
            // selectedRouteVars, which the tool-tip workers use.
            PROP_CurBookingVars cv = GetSelectedRouteDetails();
            c82e5ecbadfcc3b7cb3896259300c7686 = ITSBGW.FetchPickUpDrop(cv.CM_CompanyID, cv.RTM_FromCityID, cv.RTM_ToCityID, cv.RM_RouteID, cv.RT_RouteTimeID, cv.JM_JourneyStartDate.ToString(AppComman.ApplicationClass.Application_Format.DATE_FormatMMDDYYYY), cv.RTM_ISSameDay);
        }

        /// <summary>
        /// Selects the booking's cities, date and service from the booking row.
        /// </summary>
        private void LoadDetailByPnr(DataTable dt)
        {
            // Needs at least one row; the caller has already checked the count. The route time is
            // set last, after the cities and the date are in place.
            cmb_fcity.SelectedValue = AppShared.ConvertToInt32(dt.Rows[0]["JM_JourneyFrom"]);
            cmb_tocity.SelectedValue = AppShared.ConvertToInt32(dt.Rows[0]["JM_JourneyTo"]);
            SetScreenJourneyDate(Convert.ToDateTime(dt.Rows[0]["JM_JourneyStartDate"]));
            cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dt.Rows[0]["RT_RouteTimeID"]);
        }
    }

    public static class AppComman
    {
        public static class ApplicationClass
        {
            public static class Application_Format
            {
                /// <summary>
                /// Month/day/four-digit-year pattern used when sending journey dates to ITSBGW.
                /// </summary>
                public const string DATE_FormatMMDDYYYY = "MM/dd/yyyy";
            }
        }
    }

    /// <summary>
    /// Resource lookups that give the route and company row filters.
    /// </summary>
    public static class AppEvents
    {
        /// <summary>
        /// Reads the form's resources (base name GarlaNex.DorveLin) from DorveLin's assembly; the
        /// route-list filters come from here.
        /// </summary>
        public static System.Resources.ResourceManager ObjRM = new System.Resources.ResourceManager("GarlaNex.DorveLin", typeof(DorveLin).Assembly);
        /// <summary>
        /// Points at the same instance as ObjRM, not a second resource set.
        /// </summary>
        public static System.Resources.ResourceManager ObjCM = ObjRM;
    }
}
