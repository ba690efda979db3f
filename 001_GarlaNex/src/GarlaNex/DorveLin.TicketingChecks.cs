/*
 * Pre-ticketing checks and screen resets for the DorveLin booking form. Most of the routes go
 * through GetSelectedRouteDetails and ITSBGW lookups for the route, company and journey date.
 * Stop-booking lookup, clearing the booking preference and the availability refresh share the
 * c4fb1901ab4e3ba6ed6e65842a3a5087c flag and isChartLoadPending. The availability refresh disables
 * the panels, reloads the XML cache, rebuilds data and then hands back to
 * _CommonRecallFunctionality to enable them again. The amount check reads EditedBooking and
 * txtGrandTotal.
 */
using System;
using System.Windows.Forms;
using static GarlaNex.AppShared;
using System.Web;
using System.Data;
using TelsaRio.Class;
using TelsaRio.Class.PROP;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;


namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Resets stopCityID to 0 and sends the journey date as dd/MM/yyyy in the invariant
        /// culture. The result is true when at least one stop row exists. The message, the flag and
        /// stopCityID are set only for two or more rows, taking the stop name from the second row
        /// and the city ID from the first. With exactly one row, the result is true but stopCityID
        /// stays 0.
        /// </summary>
        bool HasStopBookingData { get { bool _bStatus = false; try { stopCityID = 0; DataTable dt_StopData; PROP_CurBookingVars cv = GetSelectedRouteDetails(); int _CompID = cv.CM_CompanyID; 
                int _RouteID = cv.RM_RouteID; int _RT_RouteTimeID = cv.RT_RouteTimeID; dt_StopData = ITSBGW.FetchStopBookingData(_CompID, _RouteID, _RT_RouteTimeID, cv.JM_JourneyStartDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), 
                cv.RTM_FromCityID, cv.RTM_ToCityID, cv.RTM_ISSameDay); _bStatus = (dt_StopData.Rows.Count > 0); if (dt_StopData.Rows.Count > 1) { string _stopname = AppShared
                .SafeString(dt_StopData.Rows[1]["STM_StopName"].ToString()); ITSMessageBox.Show("Your Selected Route " + lblServiceDetails.Text + 
                " for SUMI time Frame.for the Selection of Your Route will be under "  
                + (_stopname != "" ? "Under Stop   " + _stopname : ""), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true; stopCityID = AppShared.ConvertToInt32(dt_StopData.Rows[0]["STM_CityID"]); }
                // An exception skips this line, so hasStopBookings, the panel and the cursor keep
                // their earlier state, and the result is false.
                this.Cursor = Cursors.Default;hasStopBookings = _bStatus; pnlStopBooking.Visible = hasStopBookings; } catch (Exception ex) { AppShared
                .ErrorLog("Method _UOW" + ex.ToString()); } return _bStatus; }  }

        /// <summary>
        /// Clears the stop-booking flag and any pending chart load, then puts focus back on the
        /// destination city box.
        /// </summary>
        private void _ClearBookingPreference() { GenerateBookingType(); resetControls(); c4fb1901ab4e3ba6ed6e65842a3a5087c = false; 
        isChartLoadPending = false; cmb_tocity.Focus(); }

        /// <summary>
        /// Applies only to online bookings. It filters a copy of the cached agent user rules by
        /// company and reads the ticketing type of the first match. The result is false when the
        /// cache has no tables, no row matches, or an exception occurs.
        /// </summary>
        private bool _ValidateTicketingLogic(PROP_ModifyData _TktTypeData)
        {   bool _Status = false; try { if (_TktTypeData.BTM_BookingTypeID == CONS_NO.BOOKINGTYPEONLINE) { DataTable dt_AgtUsrRyt; dt_AgtUsrRyt = (ITSCache
                .ds_AgentUserRights.Tables.Count > 0) ? ITSCache.ds_AgentUserRights.Tables[CONS_DB.AGENTUSERRULES].Copy() : new DataTable(); if (dt_AgtUsrRyt.Rows.Count > 0) 
                { dt_AgtUsrRyt.DefaultView.RowFilter = GlobalMessages.MSG_TICKETINGTYPE + 
                _TktTypeData.CM_CompanyID; dt_AgtUsrRyt = dt_AgtUsrRyt.DefaultView.ToTable(); if (dt_AgtUsrRyt.Rows.Count > 0) { _Status = AppShared.ConvertToBoolean
                (dt_AgtUsrRyt.Rows[0][CONS_TBLCOL.COL_TICKETINGTYPE]); } } } } catch (Exception ex) { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } return _Status; }

        /// <summary>
        /// Returns false only when the amount check fails; the result of
        /// _ValidateTicketingLogic is dropped. The amount check applies only to agent block-seat
        /// tickets booked as a ticket or a PP slip, and the entered amount must equal the payable
        /// amount exactly as a double.
        /// </summary>
        private bool _ValidatePPAmount(PROP_SaveTicket _SaveTkt, PROP_ModifyData td) { 
            // The comparison uses the grand total text converted to double. The message shows the
            // payable amount with two decimals, so 1250.5 appears as 1250.50. An exception is
            // logged and leaves the result true.
            bool _Status = true; try { if (currentTransactionType == TransactionType.AGENTBLOCKSEATTICKET) { _ValidateTicketingLogic(td); if (td.BTM_BookingTypeID == 
                CONS_SBTRANSTYPE_BOOKING.BOOKTIKCET || td.BTM_BookingTypeID == CONS_SBTRANSTYPE_BOOKING.BOOKTIKCETPPSLIP) { if (EditedBooking.JM_PayableAmount != AppShared
                .ConvertToDouble(txtGrandTotal.Text)) { ITSMessageBox.Show(GlobalMessages.MSG_PPAMOUNTVALIDATE + EditedBooking.JM_PayableAmount.ToString("#0.00"), 
                AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information); _Status = false; } } } } catch (Exception ex) { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } return _Status; }

        /// <summary>
        /// When cbf7ae05646f751cf150054c5624a0ebe is set, the method returns after clearing the two
        /// flags, with no refresh.
        /// </summary>
        private void _ValidateAgentTicketAvailability(bool _bSliderHide)
        {   try { isChartLoadPending = false; c4fb1901ab4e3ba6ed6e65842a3a5087c = false; if (cbf7ae05646f751cf150054c5624a0ebe) { return; } cbf7ae05646f751cf150054c5624a0ebe = false; ServerDateTime = AppShared.GetServerDateTime;
            // Panels are disabled and Application.DoEvents lets the form repaint before the cache
            // reload reports progress. If the reload or GenerateDataFromXML throws,
            // _CommonRecallFunctionality is skipped, so the panels stay disabled and the wait
            // cursor remains.
            DateByCompanyHour = ITSBGW.FetchDateByCompanyDayHour(AppShared.Company_Id); isChartLoadPending = false; ManageVisibility(false, false); pnlMarker.Enabled = false; pnlBusNoSuggestions.Enabled = 
            false; pnlSlider.Visible = false; pnlSlider.BringToFront(); Application.DoEvents(); this.Cursor = Cursors.WaitCursor; ITSCache.CacheAllXMLData
            (false, progressBarCache, lblCacheFile); GenerateDataFromXML(); Application.DoEvents(); _CommonRecallFunctionality(_bSliderHide); } catch (Exception ex)
            { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } }

        private void _PopulateSummaryReport()
        {   dtReports = new DataTable(); dtReports.Columns.Add("ReportName", typeof(string)); 
            dtReports.Columns.Add("ReportID", typeof(int)); dtReports.Columns.Add("SortOrder", typeof(int));
            // The fifth entry carries the agent name. ReportID and SortOrder both run from 1 to 7
            // in this array order.
            string[] _ReportNames = { "Report 1", "Report 2", "Report 3", "Report 4", "Report 5 (" + AppShared.Agent_Name + ")", "Report 6", "Report 7" };
            int _SortOrder = 1; for (int _Index = 0; _Index < _ReportNames.Length; _Index++) { DataRow dr = dtReports.NewRow(); 
                dr["ReportName"] = _ReportNames[_Index]; dr["ReportID"] = _Index + 1; dr["SortOrder"] = _SortOrder; _SortOrder += 1; dtReports.Rows.Add(dr); }
            cmb_Reports.Enabled = true; dtReports.AcceptChanges(); cmb_Reports.DataSource = dtReports; 
            // MaxDropDownItems equals the row count, so all seven reports show without scrolling.
            cmb_Reports.DisplayMember = "ReportName"; cmb_Reports.ValueMember = "ReportID"; cmb_Reports.MaxDropDownItems = dtReports.Rows.Count; }

        /// <summary>
        /// True when the transfer lookup returns any row. There is no try block here, so a failing
        /// lookup propagates to the caller.
        /// </summary>
        private bool _IsArrangementTransferred()
        {   bool _bStatus = false; PROP_CurBookingVars cv = GetSelectedRouteDetails(); DataTable dt_Xfer = ITSBGW.CheckArrangementXfer(cv.CM_CompanyID, 
            cv.JM_JourneyStartDate.ToString("dd/MM/yyyy"), cv.JM_JourneyStartTime, cv.RM_RouteID, cv.RT_RouteTimeID); 
            if (dt_Xfer.Rows.Count == 0) { _bStatus = false; } else { _bStatus = true; } return _bStatus; }

        /// <summary>
        /// Puts the screen back after the availability refresh of _ValidateAgentTicketAvailability:
        /// the seat chart and passenger entry, the seat marker and the bus-number strip are opened
        /// again, the slider panel stays hidden when _bSliderHide, and the wait cursor ends.
        /// </summary>
        private void _CommonRecallFunctionality(bool _bSliderHide)
        {
            ManageVisibility(true, true);
            pnlMarker.Enabled = true;
            pnlBusNoSuggestions.Enabled = true;
            // The slider is shown again only when _bSliderHide is false.
            pnlSlider.Visible = !_bSliderHide;
            this.Cursor = Cursors.Default;
        }
    }
}
