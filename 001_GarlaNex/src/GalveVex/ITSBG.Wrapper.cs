/*
 * Wraps stored-procedure calls against SQL Server, one public static method per procedure: reading
 * home-page text, writing connection-error and trace logs, putting a phone ticket on hold, and
 * checking whether an agent may cancel, modify or book. Each method opens its own connection
 * through OpenConnection and goes ahead only if that connection's state is Open. It then builds a
 * SqlCommand named by an ITSBGC constant, binds ITSBGP-named parameters through AddInParameter and
 * AddOutParameter, runs it, and closes the connection in a finally block. Results come back as a
 * DataSet, a success flag, or output parameters copied into out arguments through AppShared
 * converters. Only FetchHomePageText retries, driven by the flag GetDataSet reports and by
 * AppShared.MaxDBConnectRetryCount.
 */
#region Imports

using System;
using System.Windows.Forms;

#endregion 

namespace GalveVex
{
    #region BusAgentGateway

    public static partial class BusAgentGateway
    {
        #region FetchHomePageText

        /// <summary>
        /// FetchHomePageText
        /// </summary>
        /// <returns></returns> 
        public static System.Data.DataSet FetchHomePageText()
        {
            // Counts retries across loop iterations; it is declared outside the loop so its value
            // survives each continue.
            int iRetry = 0;
            System.Data.DataSet ds;

            while (true)
            {
                // A new empty DataSet is made on every attempt, so if the connection does not open
                // or an exception comes before GetDataSet assigns, the caller gets an empty
                // DataSet rather than null.
                ds = new System.Data.DataSet();
                // Each attempt uses its own connection, which the finally block closes and drops
                // before the next iteration starts.
                System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
                // Reset on every iteration, so only the flag from the latest GetDataSet call
                // decides whether to retry.
                bool retryFlag = false;

                try
                {
                    // If the returned connection is not Open, the command is skipped, the loop
                    // breaks and the empty DataSet is returned without any retry.
                    sqlConn = OpenConnection(sqlConn);
                    if (sqlConn.State == System.Data.ConnectionState.Open)
                    {
                        using (System.Data.SqlClient.SqlCommand dbCmd = new
                           System.Data.SqlClient.SqlCommand(ITSBGC.QuerySPSelHomePageText, sqlConn))
                        {
                            // Company and branch come from AppShared shared state rather than from
                            // arguments, so they must be set before this method is called.
                            AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCompanyID, System.Data.SqlDbType.Int, AppShared.Company_Id);
                            AddInParameter(dbCmd, GalveVex.ITSBGP.ParaBranchID, System.Data.SqlDbType.Int, AppShared.Branch_Id);

                            ds = GetDataSet(dbCmd, out retryFlag);
                            // CHECK IF RETRY WAS DUE TO CONNECTION FAILURE AND THAT MAX RETRY COUNT IS NOT EXCEEDED 
                            // THEN MAKE RETRY. OTHERWISE COME OUT OF INFINITE WHILE
                            if (retryFlag == true && iRetry <= AppShared.MaxDBConnectRetryCount)
                            {
                                // The bound check allows one more retry than
                                // MaxDBConnectRetryCount. For example, with a count of 2, retries
                                // run at iRetry 0, 1 and 2, giving four attempts in all; on the
                                // fourth the check fails and that attempt's DataSet is returned.
                                iRetry = iRetry + 1;
                                // A continue from inside the try still runs the finally block, so
                                // the connection is closed before the next attempt opens a fresh
                                // one.
                                continue;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and not retried: after the finally block runs,
                    // control reaches the break.
                    AppShared.ErrorLog("Procedure Name --> " + ITSBGC.QueryGetSeatNumberByPaymentMode + "\n" + ex.ToString());
                }
                finally
                {
                    // Runs on success, on a caught exception and on each continue, so every
                    // attempt releases its connection.
                    CloseConnection(sqlConn);
                    sqlConn = null;
                    GC.Collect();
                }
                // Reached after a read that needs no retry, after the retries are used up, after a
                // failed open, or after a caught exception.
                break;
            }
            return ds;
        }
        #endregion

        #region InsertDBConnectErrLog

        /// <summary>
        /// InsertDBConnectErrLog
        /// </summary>
        /// <param name="paraRegID"></param>
        /// <param name="paraMsg"></param>
        /// <param name="paraHostName"></param>
        /// <returns></returns>
        public static bool InsertDBConnectErrLog(int paraRegID, string paraMsg, string paraHostName)
        {
            // Stays false unless the connection opens and ExecuteStoreProcedure reports success.
            bool bResult = false;
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                    System.Data.SqlClient.SqlCommand(ITSBGC.QueryInsertIntoLogError, sqlConn))
                    {
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaMessageID, System.Data.SqlDbType.Int, paraRegID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaHostName, System.Data.SqlDbType.NVarChar, paraHostName);
                        // The timestamp is sent as NVarChar text from DateTime.Now.ToString(), so
                        // its format follows the current culture and it uses the local clock.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaMessageDateTime, System.Data.SqlDbType.NVarChar,
                        System.DateTime.Now.ToString());
                        // The message is stored with an "AGENT ID : " prefix; a null paraMsg
                        // yields just the prefix, because string concatenation treats null as
                        // empty.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaMessageType, System.Data.SqlDbType.NVarChar,
                        "AGENT ID : " + paraMsg);
                        bResult = ExecuteStoreProcedure(dbCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller sees false instead of an
                // exception.
                AppShared.ErrorLog("SP NAME --> " + ITSBGC.QueryInsDBConnectErrLog + "\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
                sqlConn = null;
                GC.Collect();
            }
            // false means the connection did not open, the procedure reported failure, or an
            // exception was logged.
            return bResult;
        }

        #endregion

        #region InsertDBTracertLog

        /// <summary>
        /// InsertDBTracertLog
        /// </summary>
        /// <param name="paraRegID"></param>
        /// <param name="paraLogData"></param>
        /// <param name="paraHostName"></param>
        /// <param name="paraIPAddress"></param>
        /// <returns></returns>
        public static bool InsertDBTracertLog(int paraRegID, string paraLogData, string paraHostName, string paraIPAddress)
        {
            bool bResult = false;
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                     System.Data.SqlClient.SqlCommand(ITSBGC.QueryInsertTracertLog, sqlConn))
                    {
                        // Unlike InsertDBConnectErrLog, this call sends no timestamp parameter; it
                        // sends the IP address instead.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaHostName, System.Data.SqlDbType.NVarChar, paraHostName);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaIPAddress, System.Data.SqlDbType.NVarChar, paraIPAddress);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaMessageID, System.Data.SqlDbType.Int, paraRegID);
                        // Uses the same "AGENT ID : " prefix as the connection error log, so both
                        // logs carry messages in the same form.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaMessageType, System.Data.SqlDbType.NVarChar, "AGENT ID : " + paraLogData);
                        bResult = ExecuteStoreProcedure(dbCmd);

                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged under this fixed label and swallowed, leaving the
                // result false.
                AppShared.ErrorLog("Error -- > InsertDBTracertLog\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
                sqlConn = null;
                GC.Collect();
            }
            return bResult;
        }

        #endregion


        #region CAA - PUT SHOPPING CART - N - PHONEONHOLD - N 06-09-2017

        /// <summary>
        /// CAA - PUT SHOPPING CART - N - PHONEONHOLD - N 06-09-2017
        /// </summary>
        /// <param name="jm_ModifyBy"></param>
        /// <param name="jm_PNRNO"></param>
        /// <param name="jm_PhoneOnHold"></param>
        /// <param name="JM_JourneyEndTime"></param>
        /// <returns></returns>
        public static bool PutPhoneTicketOnHold(int jm_ModifyBy, int jm_PNRNO, int jm_PhoneOnHold, string JM_JourneyEndTime)
        {
            bool bResult = false;
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                    System.Data.SqlClient.SqlCommand(ITSBGC.QueryPutPhoneTktOnHoldN, sqlConn))
                    {
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMModifyBy, System.Data.SqlDbType.Int, jm_ModifyBy);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMNumber, System.Data.SqlDbType.Int, jm_PNRNO);

                        // jm_PhoneOnHold is passed through as an integer exactly as given; this
                        // method does not check its range.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJM_PhoneOnHold, System.Data.SqlDbType.Int, jm_PhoneOnHold);
                        // ToUpper uses the current culture. A null JM_JourneyEndTime throws here
                        // inside the try, so it is logged and the method returns false.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMJourneyEndTime, System.Data.SqlDbType.NVarChar, JM_JourneyEndTime.ToUpper());

                        bResult = ExecuteStoreProcedure(dbCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a false result covers both a failed open
                // and a failed procedure.
                AppShared.ErrorLog("Sp Name -- > " + ITSBGC.QueryPutPhoneTktOnHold + "\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
                sqlConn = null;
                System.GC.Collect();
            }
            return bResult;

        }
        #endregion


        #region HaveRightForCANCELBFMin - Y - CANCEL - A - 08-09-2017

        /// <summary>
        /// HaveRightForCANCELBFMin - Y - CANCEL - A - 08-09-2017
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="jm_PNRNO"></param>
        /// <param name="am_AgentID"></param>
        /// <param name="cam_CompanyAgentID"></param>
        /// <param name="jm_CancelAmount"></param>
        /// <param name="diffMinutes"></param>
        /// <param name="paraJM_RefundCharges"></param> 
        /// <param name="paraDeductPer"></param>
        /// <param name="paraDiffMinCancel"></param>
        /// <param name="StatusMSG"></param>
        /// <returns></returns>
        public static bool HaveRightForCANCELBFMin(int companyId,
                                        int jm_PNRNO,
                                        int am_AgentID,
                                        int cam_CompanyAgentID,
                                        double jm_CancelAmount,
                                        out int diffMinutes,
                                        out double paraJM_RefundCharges,
                                        out double paraDeductPer,
                                        out double paraDiffMinCancel,
                                        out string StatusMSG)
        {
            bool bResult = false;
            // Every out argument is given a default before any database work, because C# requires
            // it. These zeros and the empty string are what the caller receives if the connection
            // does not open, the procedure fails, or a SqlException is caught.
            diffMinutes = 0;
            paraJM_RefundCharges = 0;
            paraDeductPer = 0;
            paraDiffMinCancel = 0;
            StatusMSG = "";
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                    System.Data.SqlClient.SqlCommand(ITSBGC.QueryHaveRightForCANCEL, sqlConn))
                    {
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCompanyID, System.Data.SqlDbType.Int, companyId);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMNumber, System.Data.SqlDbType.Int, jm_PNRNO);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaAMAgentID, System.Data.SqlDbType.Int, am_AgentID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCAMCompanyAgentID, System.Data.SqlDbType.Int, cam_CompanyAgentID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMCancelAmount, System.Data.SqlDbType.Float, jm_CancelAmount);

                        // Output parameters are registered before execution; their Value is read
                        // only after ExecuteStoreProcedure returns true.
                        System.Data.SqlClient.SqlParameter paraRefundCharges = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaJMRefundCharges, System.Data.SqlDbType.Float);

                        System.Data.SqlClient.SqlParameter paraDeductPercentage = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaDeductPercentage, System.Data.SqlDbType.Float);
                        System.Data.SqlClient.SqlParameter paraDiffMinuteCancel = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaDiffMinuteCancel, System.Data.SqlDbType.Float);

                        System.Data.SqlClient.SqlParameter paraStatusCAN = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaStatus, System.Data.SqlDbType.Int);
                        // The minutes difference is read from the same ParaDiffMinuteModify output
                        // name that HaveRightForMODIFYBFMin uses.
                        System.Data.SqlClient.SqlParameter paraDiffMinute = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaDiffMinuteModify, System.Data.SqlDbType.Int);

                        // The status message output is sized at 100 characters.
                        System.Data.SqlClient.SqlParameter paraStatusMSG = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaStatusMSG, System.Data.SqlDbType.NVarChar, 100);

                        // Status only tells whether the procedure call succeeded; whether
                        // cancelling is allowed comes from the ParaStatus output read below.
                        bool Status = ExecuteStoreProcedure(dbCmd);
                        if (Status)
                        {
                            // The integer status is turned into the returned permission through
                            // AppShared.ConvertToBoolean, so bResult can be false even when the
                            // call itself succeeded.
                            bResult = AppShared.ConvertToBoolean(paraStatusCAN.Value);
                            // The out values are filled only on this success path; on any other
                            // path they keep their defaults.
                            diffMinutes = AppShared.ConvertToInt32(paraDiffMinute.Value);
                            paraJM_RefundCharges = AppShared.ConvertToDouble(paraRefundCharges.Value);
                            paraDiffMinCancel = AppShared.ConvertToDouble(paraDiffMinuteCancel.Value);
                            paraDeductPer = AppShared.ConvertToDouble(paraDeductPercentage.Value);
                            StatusMSG = AppShared.SafeString(paraStatusMSG.Value);
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                AppShared.ErrorLog("Sp Name -- > " + ITSBGC.QueryHaveRightForCANCEL + "\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
            }
            return bResult;
        }
        #endregion


        #region HaveRightForMODIFYBFMin - Y - MODIFY

        /// <summary>
        /// HaveRightForMODIFYBFMin - Y - MODIFY - A - 09-09-2017
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="jm_PNRNO"></param>
        /// <param name="am_AgentID"></param>
        /// <param name="cam_CompanyAgentID"></param>
        /// <param name="diffMinutes"></param>
        /// <returns></returns>
        public static bool HaveRightForMODIFYBFMin(int companyId,
                                        int jm_PNRNO,
                                        int am_AgentID,
                                        int cam_CompanyAgentID,
                                        out int diffMinutes)
        {
            bool bResult = false;
            // Defaults to 0, which the caller also receives when the call fails or is refused
            // before the outputs are read.
            diffMinutes = 0;

            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                    System.Data.SqlClient.SqlCommand(ITSBGC.QueryHaveRightForMODIFY, sqlConn))
                    {
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCompanyID, System.Data.SqlDbType.Int, companyId);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMNumber, System.Data.SqlDbType.Int, jm_PNRNO);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaAMAgentID, System.Data.SqlDbType.Int, am_AgentID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCAMCompanyAgentID, System.Data.SqlDbType.Int, cam_CompanyAgentID);
                        // The status and the minutes difference come back as Int output parameters
                        // that the procedure fills.
                        System.Data.SqlClient.SqlParameter paraStatusMOD = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaStatus, System.Data.SqlDbType.Int);
                        System.Data.SqlClient.SqlParameter paraDiffMinute = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaDiffMinuteModify, System.Data.SqlDbType.Int);

                        bool Status = ExecuteStoreProcedure(dbCmd);
                        if (Status)
                        {
                            // The return value is the procedure's ParaStatus converted to bool,
                            // not the success of the call; a successful call can still return
                            // false.
                            bResult = AppShared.ConvertToBoolean(paraStatusMOD.Value);
                            diffMinutes = AppShared.ConvertToInt32(paraDiffMinute.Value);
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                AppShared.ErrorLog("Sp Name -- > " + ITSBGC.QueryHaveRightForMODIFY + "\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
            }
            return bResult;
        }

        #endregion

        #region HaveRightForBOOKINGAFMin - Y - VALUES10062016 - A - 09-09-2017

        /// <summary>
        /// HaveRightForBOOKINGAFMin - Y - VALUES10062016 - A - 09-09-2017
        /// </summary>
        /// <param name="cm_CompanyID"></param>
        /// <param name="am_AgentID"></param>
        /// <param name="cam_CompanyAgentID"></param>
        /// <param name="jm_JourneyStartDate"></param>
        /// <param name="journeyCityTime"></param>
        /// <param name="rt_RouteTimeID"></param>
        /// <param name="rm_RouteID"></param>
        /// <param name="pickUpID"></param>
        /// <param name="BTM_BookingTypeID"></param>
        /// <param name="diffMinutes"></param>
        /// <param name="JM_BookedBy_CM_CompanyID"></param>
        /// <returns></returns>
        public static bool HaveRightForBOOKINGAFMin(int cm_CompanyID,
                                            int am_AgentID,
                                            int cam_CompanyAgentID,
                                            string jm_JourneyStartDate,
                                            string journeyCityTime,
                                            int rt_RouteTimeID,
                                            int rm_RouteID,
                                            int pickUpID,
                                            int BTM_BookingTypeID,
                                            out int diffMinutes, int JM_BookedBy_CM_CompanyID)
        {
            bool bResult = false;
            diffMinutes = 0;
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();
            try
            {
                sqlConn = OpenConnection(sqlConn);
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    using (System.Data.SqlClient.SqlCommand dbCmd = new
                    System.Data.SqlClient.SqlCommand(ITSBGC.QueryHaveRightForBOKNG, sqlConn))
                    {
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCompanyID, System.Data.SqlDbType.Int, cm_CompanyID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaAMAgentID, System.Data.SqlDbType.Int, am_AgentID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaCAMCompanyAgentID, System.Data.SqlDbType.Int, cam_CompanyAgentID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaRouteTimeID, System.Data.SqlDbType.Int, rt_RouteTimeID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaRouteID, System.Data.SqlDbType.Int, rm_RouteID);
                        // journeyCityTime is bound to the journey start-time parameter and
                        // jm_JourneyStartDate, below, to the start-date parameter. Both are sent
                        // as NVarChar strings, so their format is whatever the caller supplies.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMJourneyStartTime, System.Data.SqlDbType.NVarChar, journeyCityTime);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaPickUpID, System.Data.SqlDbType.Int, pickUpID);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMJourneyStartDate, System.Data.SqlDbType.NVarChar, jm_JourneyStartDate);
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaBTMBookingTypeID, System.Data.SqlDbType.Int, BTM_BookingTypeID);
                        // The booking company is sent separately from cm_CompanyID, so the two may
                        // differ.
                        AddInParameter(dbCmd, GalveVex.ITSBGP.ParaJMBookedBy_CM_CompanyID, System.Data.SqlDbType.Int, JM_BookedBy_CM_CompanyID);
                        System.Data.SqlClient.SqlParameter paraStatusBOKNG = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaStatus, System.Data.SqlDbType.Int);
                        // diffMinutes is read from the ParaDiffHourBook output parameter.
                        System.Data.SqlClient.SqlParameter paraDiffMinuteBOKNG = AddOutParameter(dbCmd, GalveVex.ITSBGP.ParaDiffHourBook, System.Data.SqlDbType.Int);

                        bool Status = ExecuteStoreProcedure(dbCmd);

                        if (Status)
                        {
                            // The permission comes from the ParaStatus output, and diffMinutes is
                            // set only when ExecuteStoreProcedure returns true; otherwise both
                            // stay at false and 0.
                            bResult = AppShared.ConvertToBoolean(paraStatusBOKNG.Value);
                            diffMinutes = AppShared.ConvertToInt32(paraDiffMinuteBOKNG.Value);
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                AppShared.ErrorLog("Sp Name -- > " + ITSBGC.QueryHaveRightForBOKNG + "\n" + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlConn);
            }

            return bResult;
        }
        #endregion
    }
    #endregion
}
