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
        /// Reports whether the selected trip has any stop-level booking rows, and also sets the
        /// stop-data flags and panel visibility as a side effect. The field given the stop city ID
        /// is reset to 0 first, so it holds 0 whenever fewer than two stop rows come back or the
        /// fetch throws.
        /// </summary>
        bool _UOW { get { bool _bStatus = false; try { c67b9370d2549261566cebc0c2c786bb2 = 0; DataTable dt_StopData; PROP_CurBookingVars cv = GetSelectedRouteDetails(); int _CompID = cv.CM_CompanyID; 
                // The journey date is passed as a "dd/MM/yyyy" string. A single row only makes the
                // result true; the message, the flag and the city ID need at least two rows, and
                // the name shown is taken from Rows[1] while the city ID is taken from Rows[0].
                int _RouteID = cv.RM_RouteID; int _RT_RouteTimeID = cv.RT_RouteTimeID; dt_StopData = ITSBGW.FetchStopBookingData(_CompID, _RouteID, _RT_RouteTimeID, cv.JM_JourneyStartDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), 
                cv.RTM_FromCityID, cv.RTM_ToCityID, cv.RTM_ISSameDay); _bStatus = (dt_StopData.Rows.Count > 0); if (dt_StopData.Rows.Count > 1) { string _stopname = AppShared
                .SafeString(dt_StopData.Rows[1]["STM_StopName"].ToString()); ITSMessageBox.Show("Your Selected Route " + c990a901e7dbf0b7e3334f30f45f8ea5b.Text + 
                " for SUMI time Frame.for the Selection of Your Route will be under "  
                + (_stopname != "" ? "Under Stop   " + _stopname : ""), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true; c67b9370d2549261566cebc0c2c786bb2 = AppShared.ConvertToInt32(dt_StopData.Rows[0]["STM_CityID"]); }
                // Runs only when no exception is thrown, so on failure the cursor, the cached
                // status and the panel visibility all keep their previous values.
                this.Cursor = Cursors.Default;c14361132982cbc6b5f537c9cba545934 = _bStatus; ccb66519cb631b1bf8ba5f0a42d085a92.Visible = c14361132982cbc6b5f537c9cba545934; } catch (Exception ex) { AppShared
                .ErrorLog("Method _UOW" + ex.ToString()); } return _bStatus; }  }

        private void _ClearBookingPreference() { GenerateBookingType(); resetControls(); c4fb1901ab4e3ba6ed6e65842a3a5087c = false; 
        c9d9d24613b1efb5e187dd041ba00e8ca = false; cmb_tocity.Focus(); }

        /// <summary>
        /// Only online bookings are checked against the cached agent user rights. Any other booking
        /// type, an empty rights cache or no row for the company returns false. The rights table is
        /// copied, so setting RowFilter leaves the cached table unchanged.
        /// </summary>
        private bool _ValidateTicketingLogic(PROP_ModifyData _TktTypeData)
        {   bool _Status = false; try { if (_TktTypeData.BTM_BookingTypeID == CONS_NO.BOOKINGTYPEONLINE) { DataTable dt_AgtUsrRyt; dt_AgtUsrRyt = (ITSCache
                .ds_AgentUserRights.Tables.Count > 0) ? ITSCache.ds_AgentUserRights.Tables[CONS_DB.AGENTUSERRULES].Copy() : new DataTable(); if (dt_AgtUsrRyt.Rows.Count > 0) 
                { dt_AgtUsrRyt.DefaultView.RowFilter = GlobalMessages.MSG_TICKETINGTYPE + 
                _TktTypeData.CM_CompanyID; dt_AgtUsrRyt = dt_AgtUsrRyt.DefaultView.ToTable(); if (dt_AgtUsrRyt.Rows.Count > 0) { _Status = AppShared.ConvertToBoolean
                (dt_AgtUsrRyt.Rows[0][CONS_TBLCOL.COL_TICKETINGTYPE]); } } } } catch (Exception ex) { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } return _Status; }

        /// <summary>
        /// This always returns false: _Status is never set to true, and the result of
        /// _ValidateTicketingLogic is dropped. The amount check applies only to agent block-seat
        /// tickets booked as a ticket or a PP slip, and the entered amount must equal the payable
        /// amount exactly as a double.
        /// </summary>
        private bool _ValidatePPAmount(PROP_SaveTicket _SaveTkt, PROP_ModifyData td) { 
            bool _Status = false; try { if (ce31da12173444a5cf6c9ed3c75b4de0f == TransactionType.AGENTBLOCKSEATTICKET) { _ValidateTicketingLogic(td); if (td.BTM_BookingTypeID == 
                CONS_SBTRANSTYPE_BOOKING.BOOKTIKCET || td.BTM_BookingTypeID == CONS_SBTRANSTYPE_BOOKING.BOOKTIKCETPPSLIP) { if (c048866b9fcb3b987d77092b571a558e2.JM_PayableAmount != AppShared
                .ConvertToDouble(cc1e51f4ac20f7f74179fb56dcc65d323.Text)) { ITSMessageBox.Show(GlobalMessages.MSG_PPAMOUNTVALIDATE + c048866b9fcb3b987d77092b571a558e2.JM_PayableAmount.ToString("#0.00"), 
                AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information); _Status = false; } } } } catch (Exception ex) { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } return _Status; }

        /// <summary>
        /// Both flags are cleared before the early return, so they end up false even when the
        /// refresh is skipped. Application.DoEvents lets the disabled controls and the wait cursor
        /// repaint before the blocking cache reload.
        /// </summary>
        private void _ValidateAgentTicketAvailability(bool _bSliderHide)
        {   try { c9d9d24613b1efb5e187dd041ba00e8ca = false; c4fb1901ab4e3ba6ed6e65842a3a5087c = false; if (cbf7ae05646f751cf150054c5624a0ebe) { return; } cbf7ae05646f751cf150054c5624a0ebe = false; ServerDateTime = AppShared.GetServerDateTime;
            DateByCompanyHour = ITSBGW.FetchDateByCompanyDayHour(AppShared.Company_Id); c9d9d24613b1efb5e187dd041ba00e8ca = false; ManageVisibility(false, false); c3b3520a42047a08888e5c49bc878ff19.Enabled = false; c6b90cb8a673995b237930beb98f5f6c2.Enabled = 
            false; c3d1f89a34529bb2d084819668e3c8fcf.Visible = false; c3d1f89a34529bb2d084819668e3c8fcf.BringToFront(); Application.DoEvents(); this.Cursor = Cursors.WaitCursor; ITSCache.CacheAllXMLData
            (false, c43183b9361404f6cb5d6ab936d40d65e, c83e1b95c7631294558d4410c50567252); GenerateDataFromXML(); Application.DoEvents(); _CommonRecallFunctionality(_bSliderHide); } catch (Exception ex)
            { AppShared.ErrorLog(GlobalMessages.MSG_METHODERRORLOG + ex.ToString()); } }

        /// <summary>
        /// ReportID is the array index plus one and SortOrder counts up in step with it, so both
        /// run from 1 to 7 in array order. MaxDropDownItems is set to the row count so every report
        /// shows without scrolling.
        /// </summary>
        private void _PopulateSummaryReport()
        {   ce283ebcb5ff4869d9b8d1b5218d37b83 = new DataTable(); ce283ebcb5ff4869d9b8d1b5218d37b83.Columns.Add("ReportName", typeof(string)); 
            ce283ebcb5ff4869d9b8d1b5218d37b83.Columns.Add("ReportID", typeof(int)); ce283ebcb5ff4869d9b8d1b5218d37b83.Columns.Add("SortOrder", typeof(int));
            string[] _ReportNames = { "Report 1", "Report 2", "Report 3", "Report 4", "Report 5 (" + AppShared.Agent_Name + ")", "Report 6", "Report 7" };
            int _SortOrder = 1; for (int _Index = 0; _Index < _ReportNames.Length; _Index++) { DataRow dr = ce283ebcb5ff4869d9b8d1b5218d37b83.NewRow(); 
                dr["ReportName"] = _ReportNames[_Index]; dr["ReportID"] = _Index + 1; dr["SortOrder"] = _SortOrder; _SortOrder += 1; ce283ebcb5ff4869d9b8d1b5218d37b83.Rows.Add(dr); }
            cmb_Reports.Enabled = true; ce283ebcb5ff4869d9b8d1b5218d37b83.AcceptChanges(); cmb_Reports.DataSource = ce283ebcb5ff4869d9b8d1b5218d37b83; 
            cmb_Reports.DisplayMember = "ReportName"; cmb_Reports.ValueMember = "ReportID"; cmb_Reports.MaxDropDownItems = ce283ebcb5ff4869d9b8d1b5218d37b83.Rows.Count; }

        /// <summary>
        /// True when the transfer lookup returns one or more rows for the selected trip; the date
        /// is passed as "dd/MM/yyyy".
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
            c3b3520a42047a08888e5c49bc878ff19.Enabled = true;
            c6b90cb8a673995b237930beb98f5f6c2.Enabled = true;
            c3d1f89a34529bb2d084819668e3c8fcf.Visible = !_bSliderHide;
            this.Cursor = Cursors.Default;
        }
    }
}
