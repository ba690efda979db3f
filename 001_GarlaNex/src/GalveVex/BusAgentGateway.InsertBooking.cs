/*
 * Saves a bus ticket booking through a stored procedure: spSaveTicket for a new booking,
 * spModifyTicket otherwise. The outcome comes back as a returned message string and as flags
 * written to the static AppShared state. InsertBooking opens a connection through OpenConnection,
 * binds the booking fields plus several fixed values, runs the call through ExecuteStoreProcedure,
 * then reads the output parameters. On a timeout it raises the shared SP_TIMEOUT and calls itself
 * again until that value passes CHECK_SP_TIMEOUT. Callers read AppShared.PrintTicket,
 * IsRouteTimeInActive, IsArrangementChanged and IsTimeChanged after it returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;


namespace GalveVex
{
    public static partial class BusAgentGateway
    {
        #region Public Methods

        #region Save and Update
        public static string InsertBooking(TelsaRio.Class.PROP.PROP_SaveTicket paraObjSAVE)
        {
            // Starts empty, and that empty value is what the early return and the SqlException
            // path hand back.
            string strMsg = "";
            // This placeholder is replaced by whatever OpenConnection returns, and the state check
            // below is the only guard before it is used.
            SqlConnection sqlConn = new SqlConnection();
            // Set by ExecuteStoreProcedure; it separates a timeout, which is retried without a
            // message, from other failures, which show a message box.
            bool blnTimeout = false;
            try
            {
                sqlConn = OpenConnection(sqlConn);
                // Returning here still runs CloseConnection in the finally block, but skips the
                // Dispose and GC.Collect that follow it.
                if (sqlConn.State != ConnectionState.Open) { return strMsg; }
                // The procedure name is picked once here, and the same TranType test later decides
                // which optional and output parameters are added.
                using (SqlCommand DbCommand = new SqlCommand(paraObjSAVE.TranType == AppConstants.TranState.INSERT ? "spSaveTicket" : "spModifyTicket", sqlConn))
                {
                    // The date is sent as text in the DDMMMYYYY format while the parameter is
                    // typed DateTime, so the value reaches the server through conversion from that
                    // text.
                    AddInParameter(DbCommand, "@JM_JourneyStartDate", SqlDbType.DateTime, paraObjSAVE.JM_JourneyStartDate.ToString(AppConstants.DateString.DDMMMYYYY));
                    AddInParameter(DbCommand, "@JM_JourneyStartTime", SqlDbType.VarChar, paraObjSAVE.JM_JourneyStartTime);
                    AddInParameter(DbCommand, "@JM_JourneyCityTime", SqlDbType.VarChar, paraObjSAVE.JM_JourneyCityTime);
                    AddInParameter(DbCommand, "@CM_CompanyID", SqlDbType.Int, paraObjSAVE.CM_CompanyID);
                    // These six window dates always go as SqlDateTime.MinValue, whatever
                    // paraObjSAVE holds.
                    AddInParameter(DbCommand, "@ART_FromDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@ART_ToDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@ART_ArrangementChangeDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@RS_FromDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@RS_ToDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@RS_ResistrationStatusChangeDateTime", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
                    AddInParameter(DbCommand, "@RTM_FromCityID", SqlDbType.Int, paraObjSAVE.RTM_FromCityID);
                    AddInParameter(DbCommand, "@RM_RouteID", SqlDbType.Int, paraObjSAVE.RM_RouteID);
                    AddInParameter(DbCommand, "@RTM_ToCityID", SqlDbType.Int, paraObjSAVE.RTM_ToCityID);
                    AddInParameter(DbCommand, "@RT_RouteTimeID", SqlDbType.Int, paraObjSAVE.RT_RouteTimeID);
                    AddInParameter(DbCommand, "@RT_RouteFrequency", SqlDbType.VarChar, paraObjSAVE.RT_RouteFrequency);
                    AddInParameter(DbCommand, "@PM_PickupID", SqlDbType.Int, paraObjSAVE.PM_PickupID);
                    AddInParameter(DbCommand, "@DM_DropID", SqlDbType.Int, paraObjSAVE.DM_DropID);
                    AddInParameter(DbCommand, "@BTM_BookingTypeID", SqlDbType.Int, paraObjSAVE.BTM_BookingTypeID);
                    AddInParameter(DbCommand, "@BM_BranchID", SqlDbType.Int, paraObjSAVE.BM_BranchID);
                    AddInParameter(DbCommand, "@UM_UserID", SqlDbType.Int, paraObjSAVE.UM_UserID);
                    AddInParameter(DbCommand, "@JM_TicketStatus", SqlDbType.Int, paraObjSAVE.JM_TicketStatus);
                    AddInParameter(DbCommand, "@JM_JourneyStatus", SqlDbType.Int, paraObjSAVE.JM_JourneyStatus);
                    AddInParameter(DbCommand, "@PM_PaymentMode", SqlDbType.Int, paraObjSAVE.PM_PaymentMode);
                    AddInParameter(DbCommand, "@JM_PayableAmount", SqlDbType.Decimal, paraObjSAVE.JM_PayableAmount);
                    AddInParameter(DbCommand, "@JM_TotalPassengers", SqlDbType.Int, paraObjSAVE.JM_TotalPassengers);
                    AddInParameter(DbCommand, "@MainArragementID", SqlDbType.Int, paraObjSAVE.MainArragementID);
                    AddInParameter(DbCommand, "@RM_ACSeatRate", SqlDbType.Decimal, paraObjSAVE.RM_ACSeatRate);
                    AddInParameter(DbCommand, "@RM_ACSleeperRate", SqlDbType.Decimal, paraObjSAVE.RM_ACSleeperRate);
                    AddInParameter(DbCommand, "@RM_ACSlumberRate", SqlDbType.Decimal, paraObjSAVE.RM_ACSlumberRate);
                    AddInParameter(DbCommand, "@RM_NonACSeatRate", SqlDbType.Decimal, paraObjSAVE.RM_NonACSeatRate);
                    AddInParameter(DbCommand, "@RM_NonAcSlumberRate", SqlDbType.Decimal, paraObjSAVE.RM_NonAcSlumberRate);
                    AddInParameter(DbCommand, "@RM_NonACSleeperRate", SqlDbType.Decimal, paraObjSAVE.RM_NonACSleeperRate);
                    AddInParameter(DbCommand, "@RM_ACSeatQuantity", SqlDbType.Int, paraObjSAVE.RM_ACSeatQuantity);
                    AddInParameter(DbCommand, "@RM_ACSleeperQuantity", SqlDbType.Int, paraObjSAVE.RM_ACSleeperQuantity);
                    AddInParameter(DbCommand, "@RM_ACSlumberQuantity", SqlDbType.Int, paraObjSAVE.RM_ACSlumberQuantity);
                    AddInParameter(DbCommand, "@RM_NonACSeatQuantity", SqlDbType.Int, paraObjSAVE.RM_NonACSeatQuantity);
                    AddInParameter(DbCommand, "@RM_NonACSleeperQuantity", SqlDbType.Int, paraObjSAVE.RM_NonACSleeperQuantity);
                    AddInParameter(DbCommand, "@RM_NonACSlumberQuantity", SqlDbType.Int, paraObjSAVE.RM_NonACSlumberQuantity);
                    AddInParameter(DbCommand, "@JM_PassengerName", SqlDbType.VarChar, paraObjSAVE.JM_PassengerName);
                    AddInParameter(DbCommand, "@JM_Phone1", SqlDbType.VarChar, paraObjSAVE.JM_Phone1);
                    AddInParameter(DbCommand, "@JM_Phone2", SqlDbType.VarChar, paraObjSAVE.JM_Phone2);
                    AddInParameter(DbCommand, "@JM_EmailID", SqlDbType.VarChar, paraObjSAVE.JM_EmailID);
                    AddInParameter(DbCommand, "@JM_Remarks", SqlDbType.VarChar, paraObjSAVE.JM_Remarks);
                    AddInParameter(DbCommand, "@PH_CardHolderName", SqlDbType.VarChar, paraObjSAVE.PH_CardHolderName);
                    AddInParameter(DbCommand, "@PH_CardID", SqlDbType.VarChar, paraObjSAVE.PH_CardID);
                    AddInParameter(DbCommand, "@PH_CardProvidorID", SqlDbType.VarChar, paraObjSAVE.PH_CardProvidorID);
                    AddInParameter(DbCommand, "@PH_TransStatus", SqlDbType.VarChar, paraObjSAVE.PH_TransStatus);
                    AddInParameter(DbCommand, "@PH_IPAddress", SqlDbType.VarChar, paraObjSAVE.PH_IPAddress);
                    AddInParameter(DbCommand, "@PH_Amount", SqlDbType.Decimal, paraObjSAVE.PH_Amount);
                    // The transaction time comes from a constant string converted on every call,
                    // not from the booking object.
                    AddInParameter(DbCommand, "@PH_TransDateTime", SqlDbType.DateTime, Convert.ToDateTime(AppConstants.SP_PARAM.DATETIME_MIN));
                    AddInParameter(DbCommand, "@ABI_AgentCityID", SqlDbType.Int, paraObjSAVE.ABI_AgentCityID);
                    AddInParameter(DbCommand, "@AM_AgentID", SqlDbType.Int, paraObjSAVE.AM_AgentID);
                    AddInParameter(DbCommand, "@ABI_TicketNo", SqlDbType.VarChar, paraObjSAVE.ABI_TicketNo);
                    AddInParameter(DbCommand, "@ABI_NetRate", SqlDbType.Decimal, paraObjSAVE.ABI_NetRate);
                    AddInParameter(DbCommand, "@ABI_TotalSeat", SqlDbType.Int, paraObjSAVE.ABI_TotalSeat);
                    AddInParameter(DbCommand, "@Parameters", SqlDbType.VarChar, paraObjSAVE.Parameters);
                    // This parameter and the next three are fixed constants, so every booking
                    // sends the same result type, refundable ticket text and both refundable
                    // amounts.
                    AddInParameter(DbCommand, "@ResultType", SqlDbType.Int, Convert.ToInt32(AppConstants.SEARCH_PARAM.ONEWAY));
                    AddInParameter(DbCommand, "@ABI_RefunableTicketNo", SqlDbType.VarChar, Convert.ToString(AppConstants.SP_PARAM.STRING));
                    AddInParameter(DbCommand, "@RefundableAmount", SqlDbType.Decimal, Convert.ToDecimal(AppConstants.SP_PARAM.AMOUNT));
                    AddInParameter(DbCommand, "@RefundableAmount2", SqlDbType.Decimal, Convert.ToDecimal(AppConstants.SP_PARAM.AMOUNT));
                    AddInParameter(DbCommand, "@ABM_BranchID", SqlDbType.Int, paraObjSAVE.ABM_BranchID);
                    AddInParameter(DbCommand, "@ABUM_UserID", SqlDbType.Int, paraObjSAVE.ABUM_UserID);
                    // Taken from the shared AppShared state rather than from paraObjSAVE, so it
                    // reflects whatever registration is current at call time.
                    AddInParameter(DbCommand, "@RegistrationID", SqlDbType.VarChar, AppShared.RegistrationID);
                    AddInParameter(DbCommand, "@OriginalTotalPayable", SqlDbType.Decimal, paraObjSAVE.JM_OriginalTotalPayable);
                    AddInParameter(DbCommand, "@ServiceTax", SqlDbType.Decimal, paraObjSAVE.JM_ServiceTax);
                    AddInParameter(DbCommand, "@RoundUP", SqlDbType.Decimal, paraObjSAVE.JM_RoundUP);
                    AddInParameter(DbCommand, "@MagicBoxCharges", SqlDbType.Decimal, paraObjSAVE.JM_MagicBoxCharges);
                    AddInParameter(DbCommand, "@GST_StateID", SqlDbType.Int, paraObjSAVE.GST_StateID);
                    AddInParameter(DbCommand, "@GST_RegName", SqlDbType.VarChar, paraObjSAVE.GST_RegName);
                    AddInParameter(DbCommand, "@GST_RegNo", SqlDbType.VarChar, paraObjSAVE.GST_RegNo);
                    AddInParameter(DbCommand, "@IsSameDayBooking", SqlDbType.Bit, paraObjSAVE.PSI_IsSameDay);
                    AddInParameter(DbCommand, "@ProofTypeString", AppShared.IDProofString);
                    AddInParameter(DbCommand, "@JM_BookedBy_CM_CompanyID", SqlDbType.Int, paraObjSAVE.JM_BookedBy_CM_CompanyID);
                    // Remains null on an insert; the null check further down relies on that to
                    // tell the two modes apart.
                    SqlParameter objparameterPrintTicket = null;
                    if (paraObjSAVE.TranType == AppConstants.TranState.MODIFY)
                    {
                        AddInParameter(DbCommand, "@JM_ModifyBy", SqlDbType.VarChar, paraObjSAVE.JM_ModifyBy);
                        AddInParameter(DbCommand, "@SeatFareString", SqlDbType.VarChar, paraObjSAVE.SeatFareTypeString);
                        objparameterPrintTicket = AddOutParameter(DbCommand, "@PrintTicket", SqlDbType.Bit);
                    }
                    AddInParameter(DbCommand, "@MultiBook", SqlDbType.Int, paraObjSAVE.MultiBook);

                    // Created only for an insert, with a size of 20 characters, and null
                    // otherwise.
                    SqlParameter objparameterPNRNO = null;
                    if (paraObjSAVE.TranType == AppConstants.TranState.INSERT)
                    {
                        AddInParameter(DbCommand, "@PrimoPNR", SqlDbType.VarChar, paraObjSAVE.JM_PNRNO);
                        objparameterPNRNO = AddOutParameter(DbCommand, "@PNRNO", SqlDbType.VarChar, 20);
                    }
                    // The returned message is limited to the size given by
                    // AppConstants.SP_PARAM.STRING.
                    SqlParameter objparameterReturnMsg = AddOutParameter(DbCommand, "@ReturnMsg", SqlDbType.VarChar, AppConstants.SP_PARAM.STRING);
                    SqlParameter objparameterRouteTimeActive = AddOutParameter(DbCommand, "@RouteTimeActive", SqlDbType.Bit);
                    SqlParameter objparameterArrangementChanged = AddOutParameter(DbCommand, "@ArrangementChanged", SqlDbType.Int);
                    SqlParameter objparameterTimeChanged = AddOutParameter(DbCommand, "@TimeChanged", SqlDbType.Bit);
                    // The boolean reports whether the call succeeded, and the out flag tells
                    // whether a failure was a timeout.
                    bool blnblnRetu = ExecuteStoreProcedure(DbCommand, out blnTimeout);
                    // These two flags are cleared before any result is read, so a failed call
                    // leaves them false. IsArrangementChanged and IsTimeChanged are not cleared
                    // here and keep earlier values when the call fails.
                    AppShared.PrintTicket = false; AppShared.IsRouteTimeInActive = false;
                    if (blnblnRetu)
                    {
                        // SafeString turns the output value into the string the caller receives.
                        strMsg = AppShared.SafeString(objparameterReturnMsg.Value);
                        if (paraObjSAVE.TranType == AppConstants.TranState.INSERT && objparameterPNRNO != null)
                        {
                            // On an insert PrintTicket comes from the @PNRNO output converted to a
                            // boolean (the PNRs come back in @ReturnMsg); on a modify from the
                            // @PrintTicket output.
                            AppShared.PrintTicket = AppShared.ConvertToBoolean(objparameterPNRNO.Value);
                        }
                        // On a modify this is the only source of PrintTicket; on an insert the
                        // parameter is null and the value set above stands.
                        if (objparameterPrintTicket != null) { AppShared.PrintTicket = AppShared.ConvertToBoolean(objparameterPrintTicket.Value); }
                        // Copied as-is with no negation, so IsRouteTimeInActive holds exactly what
                        // @RouteTimeActive returns.
                        AppShared.IsRouteTimeInActive = AppShared.ConvertToBoolean(objparameterRouteTimeActive.Value);
                        // @ArrangementChanged is an Int output but is reduced to a boolean through
                        // ConvertToBoolean.
                        AppShared.IsArrangementChanged = AppShared.ConvertToBoolean(objparameterArrangementChanged.Value) == true;
                        AppShared.IsTimeChanged = AppShared.ConvertToBoolean(objparameterTimeChanged.Value) == true;
                    }
                    else
                    {
                        strMsg = AppConstants.SP_PARAM.ERROR_MSG;
                        // On a timeout the shared SP_TIMEOUT grows by SP_TIMEOUT_INCREMENT and the
                        // whole call repeats, returning the retry's result. When SP_TIMEOUT equals
                        // CHECK_SP_TIMEOUT exactly, one more retry still happens. The raised value
                        // is not reset here and carries into later calls. Because the recursive
                        // call runs before the finally block, this connection stays open until the
                        // retry returns.
                        if (blnTimeout && SP_TIMEOUT <= AppConstants.SP_PARAM.CHECK_SP_TIMEOUT) { SP_TIMEOUT = SP_TIMEOUT + AppConstants.SP_PARAM.SP_TIMEOUT_INCREMENT; return InsertBooking(paraObjSAVE); }
                        // A timeout past the limit returns ERROR_MSG without showing anything;
                        // only non-timeout failures reach the message box.
                        if (!blnTimeout) { ITSMessageBox.Show(strMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error); }
                    }
                }
            }
            catch (SqlException SQLEXc)
            {
                // The log entry names the mode; strMsg keeps whatever it held, and no message box
                // is shown.
                AppShared.ErrorLog("Insert Booking:" + (paraObjSAVE.TranType == AppConstants.TranState.INSERT ? "Insert" : "Modify") + SQLEXc.ToString());
            }
            finally { CloseConnection(sqlConn); }
            // Runs only on paths that leave the try normally or through the catch, after
            // CloseConnection in the finally block.
            sqlConn.Dispose(); sqlConn = null;
            GC.Collect();
            return strMsg;
        }
        #endregion
        #endregion
    }
}
