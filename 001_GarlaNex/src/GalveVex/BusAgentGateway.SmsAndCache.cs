/*
 * Wraps stored procedures for SMS settings, company card details, a pending amount check, agent
 * recharge requests, GST updates, and per-agent or per-company marquee, stop-booking, bus
 * arrangement and pickup/drop tables. Every method follows one path: open a connection through
 * OpenConnection, run the procedure only when the state is Open, bind inputs with AddInParameter
 * and outputs with AddOutParameter, then read results through GetDataTable or
 * ExecuteStoreProcedure. Caught errors are written to AppShared.ErrorLog instead of being
 * rethrown, and each finally block hands the connection to CloseConnection. On a caught failure,
 * callers get the method's starting value (an empty or null table, an empty string or zero) rather
 * than an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TelsaRio.Class.PROP;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {
        /// <summary>
        /// Fills paraObjSMS with the SMS gateway credentials and the booking message for one PNR.
        /// The out object is created before anything else, so callers always receive a non-null
        /// PROP_SMS. It stays blank when company SMS is switched off, when the connection does not
        /// open, or when an exception is logged.
        /// </summary>
        public static void FetchBookingSMS(int cm_CompanyID, int bm_BranchID, int bum_BranchUserID, int paraSMSType, int jm_PNRNO, out PROP_SMS paraObjSMS)
        {
            paraObjSMS = new PROP_SMS();

            SqlConnection dbconn = new SqlConnection();

            try
            {
                // The early return still passes through finally, so CloseConnection runs even
                // though no connection was opened.
                if (AppShared.CompanySMSActive == false) return;

                dbconn = OpenConnection(dbconn);
                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_FetchBookingSMS";

                    using (SqlCommand scmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(scmd, "CM_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(scmd, "@BM_BranchID", SqlDbType.Int, bm_BranchID);
                        AddInParameter(scmd, "@BUM_BranchUserID", SqlDbType.Int, bum_BranchUserID);
                        AddInParameter(scmd, "@SMSType", SqlDbType.Int, paraSMSType);
                        AddInParameter(scmd, "JM_PNRNO", SqlDbType.Int, jm_PNRNO);
                        // The message comes back through this output parameter, not through the
                        // result set. It is read only after GetDataTable has run the command.
                        SqlParameter p_message = AddOutParameter(scmd, "@Message_QS", SqlDbType.VarChar, 500);
                        SqlParameter p_flgPNRType = AddOutParameter(scmd, "@o_flgPNRType", SqlDbType.VarChar, 10);

                        DataTable dt = GetDataTable(scmd);
                        // Credentials come from the first row of the result set, while Message is
                        // taken from the output parameter after that.
                        paraObjSMS = GetSMSCredential(dt, paraObjSMS);
                        paraObjSMS.Message = AppShared.SafeString(p_message.Value);
                    }
                }
            }
            catch (Exception ee)
            {
                AppShared.ErrorLog("ERROR_2001 -> " + ee.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
        }

        /// <summary>
        /// Returns whatever the procedure selects for the given PNR. If the connection never opens
        /// or an exception is logged, the caller gets the empty table created here, never null.
        /// </summary>
        public static DataTable FetchPickUpManSMS(int paraPNRNo)
        {
            DataTable dt = new DataTable();
            SqlConnection dbconn = new SqlConnection();

            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_FetchPickUpManSMS";

                    using (SqlCommand scmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        //PNRNo
                        AddInParameter(scmd, "JM_PNRNO", SqlDbType.Int, paraPNRNo);

                        dt = GetDataTable(scmd);
                    }
                }
            }
            catch (Exception ee)
            {
                AppShared.ErrorLog("ERROR_2002 -> " + ee.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }

            return dt;
        }

        /// <summary>
        /// Copies the gateway fields from the first row only and returns the same object it was
        /// given. With zero rows the object comes back unchanged. If any column is missing or a
        /// read throws, the exception is swallowed, so the fields assigned before the failing one
        /// keep their new values and the rest keep their old ones.
        /// </summary>
        public static PROP_SMS GetSMSCredential(DataTable ParaTable, PROP_SMS paraPROP_SMS)
        {
            if (ParaTable.Rows.Count == 0) return paraPROP_SMS;
            try
            {
                paraPROP_SMS.URL = AppShared.SafeString(ParaTable.Rows[0]["URL"]);
                paraPROP_SMS.UserName = AppShared.SafeString(ParaTable.Rows[0]["UserName"]);
                paraPROP_SMS.Password = AppShared.SafeString(ParaTable.Rows[0]["Password"]);
                paraPROP_SMS.GSM = AppShared.SafeString(ParaTable.Rows[0]["GSM"]);

                // The _QS fields are a second set of credentials stored next to the first.
                // Message_QS here comes from the row, which is separate from the output parameter
                // FetchBookingSMS writes into Message.
                paraPROP_SMS.UserName_QS = AppShared.SafeString(ParaTable.Rows[0]["UserName_QS"]);
                paraPROP_SMS.Password_QS = AppShared.SafeString(ParaTable.Rows[0]["Password_QS"]);
                paraPROP_SMS.MobileNo_QS = AppShared.SafeString(ParaTable.Rows[0]["MobileNo_QS"]);
                paraPROP_SMS.Message_QS = AppShared.SafeString(ParaTable.Rows[0]["Message_QS"]);
                paraPROP_SMS.GSM_QS = AppShared.SafeString(ParaTable.Rows[0]["GSM_QS"]);
            }
            catch { }
            return paraPROP_SMS;
        }

        public static DataTable FetchCompanyCardDetailData(int paraCM_CompanyID, string ccm_CardNo, out string StatusMsg)
        {
            StatusMsg = "";

            DataTable dt = new DataTable();
            SqlConnection dbconn = new SqlConnection();

            try
            {
                dbconn = OpenConnection(dbconn);
                if (dbconn.State == ConnectionState.Open)
                {
                    using (SqlCommand scmdtext = new SqlCommand("PROC_FetchCompanyCardDetailData", dbconn))
                    {
                        AddInParameter(scmdtext, "CM_CompanyID", SqlDbType.Int, paraCM_CompanyID);
                        AddInParameter(scmdtext, "@CCM_CardNo", SqlDbType.VarChar, ccm_CardNo);

                        SqlParameter p_status = AddOutParameter(scmdtext, "@Status", SqlDbType.VarChar, 500);

                        dt = GetDataTable(scmdtext);

                        // Read after GetDataTable, once the procedure has had a chance to set the
                        // output value.
                        StatusMsg = AppShared.SafeString(p_status.Value);
                    }
                }
            }
            catch (Exception ee)
            {
                AppShared.ErrorLog("Error in FetchCompanyCardDetailData: " + ee.ToString());
            }
            finally
            {
                // After closing, the local reference is cleared and a full garbage collection is
                // forced. This runs on every call, whether it succeeds or fails.
                CloseConnection(dbconn);
                dbconn = null;
                GC.Collect();
            }

            return dt;
        }

        /// <summary>
        /// Returns the ITC_PendingAmount value from the first row, but only when ITC_Amount and
        /// ITC_UsedAmount both convert to true and the pending amount is above zero. Every other
        /// outcome returns 0.00, for example a 0 pending amount or a false ITC_Amount. Only
        /// SqlException is caught, so any other exception reaches the caller once finally has run.
        /// </summary>
        public static double CheckIsMagicBoxAvailable(int CM_CompanyID, int RM_RouteID, int RT_RouteTimeID)
        {
            double IsAmountMaintained = 0.00;

            DataTable dt = new DataTable();
            int RetryCounter = 1;

            while (true)
            {
                bool success = true;

                // Each pass of the loop creates and opens its own connection. The continue sits
                // inside the try, so finally still closes that connection before the next pass
                // begins.
                SqlConnection dbconn = new SqlConnection();
                try
                {
                    dbconn = OpenConnection(dbconn);
                    if (dbconn.State == ConnectionState.Open)
                    {
                        using (SqlCommand scmd = new SqlCommand("ITSBGW_CheckIsMagicBoxAvailable", dbconn))
                        {
                            AddInParameter(scmd, "CM_CompanyID", CM_CompanyID);
                            AddInParameter(scmd, "RM_RouteID", RM_RouteID);
                            AddInParameter(scmd, "@RT_RouteTimeID", RT_RouteTimeID);

                            // The out flag reports whether GetDataTable succeeded, and the retry
                            // branch just below depends on it.
                            dt = GetDataTable(scmd, out success);

                            if (success)
                            {
                                // RetryCounter starts at 1 and goes up by one on each continue.
                                // This branch can therefore be taken at most three times, on
                                // values 1, 2 and 3, before the loop falls through to reading the
                                // table.
                                if (RetryCounter <= 3)
                                {
                                    RetryCounter = RetryCounter + 1;
                                    continue;
                                }
                            }

                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    if (AppShared.ConvertToBoolean(dt.Rows[0]["ITC_Amount"]))
                                    {
                                        if (AppShared.ConvertToBoolean(dt.Rows[0]["ITC_UsedAmount"]))
                                        {
                                            // The pending amount is converted once for the
                                            // comparison and again for the result. For a row value
                                            // of 150.5 the method returns 150.5, while for 0 or a
                                            // negative value it keeps 0.00.
                                            if (AppShared.ConvertToDouble(dt.Rows[0]["ITC_PendingAmount"]) > 0.00)
                                            {
                                                IsAmountMaintained = AppShared.ConvertToDouble(dt.Rows[0]["ITC_PendingAmount"]);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                catch (SqlException sex)
                {
                    AppShared.ErrorLog("CheckIsMagicBoxAvailable : " + sex.ToString());
                }
                finally
                {
                    CloseConnection(dbconn);
                    dbconn = null;
                    GC.Collect();
                }

                // This break is reached on every pass that does not take the continue, so the loop
                // always ends after the first pass that falls through to here.
                break;
            }

            return IsAmountMaintained;
        }

        /// <summary>
        /// Inserts a recharge request for an agent and returns any rows the procedure selects. Only
        /// SqlException is caught here, so other exceptions reach the caller once the connection
        /// has been closed.
        /// </summary>
        public static DataTable InsertAgentRechargeRequest(int CM_CompanyID, int AM_AgentID, int CAM_CompanyAgentID, double ARR_Amount, string ARR_Remarks)
        {
            DataTable dt = new DataTable();
            SqlConnection dbconn = new SqlConnection();

            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_InsertAgentRechargeRequest";

                    using (SqlCommand scmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(scmd, "CM_CompanyID", SqlDbType.Int, CM_CompanyID);
                        AddInParameter(scmd, "@AM_AgentID", SqlDbType.Int, AM_AgentID);
                        AddInParameter(scmd, "@CAM_CompanyAgentID", SqlDbType.Int, CAM_CompanyAgentID);
                        // The double amount is bound as SqlDbType.Decimal, so it is converted to
                        // decimal when the command runs.
                        AddInParameter(scmd, "@ARR_Amount", SqlDbType.Decimal, ARR_Amount);
                        AddInParameter(scmd, "@ARR_Remarks", SqlDbType.VarChar, ARR_Remarks);

                        dt = GetDataTable(scmd);
                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error Inside : MagicBoxGW In Class : InsertAgentRechargeDetail Method : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }

        public static string UpdateGSTDetailByPNR(DataTable dt, PROP_GST OBJGst)
        {
            string message = "";
            SqlConnection dbconn = new SqlConnection();

            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_UpdateGSTDetailByPNR";

                    using (SqlCommand scmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(scmd, "@Company_Id", AppShared.Company_Id);
                        AddInParameter(scmd, "@Branch_User_Id", AppShared.Branch_User_Id);
                        // Booking keys and boarding date and time are taken as they stand from row
                        // 0. Any other rows in dt are ignored.
                        AddInParameter(scmd, "JM_PNRNO", dt.Rows[0]["JM_PNRNO"]);
                        AddInParameter(scmd, "CM_CompanyID", dt.Rows[0]["CM_CompanyID"]);
                        AddInParameter(scmd, "RM_RouteID", dt.Rows[0]["RM_RouteID"]);
                        AddInParameter(scmd, "@RT_RouteTimeID", dt.Rows[0]["RT_RouteTimeID"]);
                        AddInParameter(scmd, "JD_BoardingDate", dt.Rows[0]["JD_BoardingDate"]);
                        AddInParameter(scmd, "JD_BoardingTime", dt.Rows[0]["JD_BoardingTime"]);
                        AddInParameter(scmd, "@GST_StateID", OBJGst.GST_StateID);
                        AddInParameter(scmd, "@GST_RegName", OBJGst.GST_RegName);
                        AddInParameter(scmd, "@GST_RegNo", OBJGst.GST_RegNo);

                        SqlParameter p_message = AddOutParameter(scmd, "@Status", SqlDbType.VarChar, 500);

                        // ExecuteStoreProcedure is used because only the output parameter is
                        // needed and no result set is read.
                        ExecuteStoreProcedure(scmd);

                        message = AppShared.SafeString(p_message.Value);
                    }
                }
            }
            catch (Exception ee)
            {
                AppShared.ErrorLog("ERROR_2002 -> " + ee.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }

            return message;
        }

        /// <summary>
        /// Unlike the fetch methods above, the marquee and layout methods start with a null table.
        /// When the connection does not open or a SqlException is logged, callers receive null and
        /// must check for it before reading rows.
        /// </summary>
        public static DataTable GenerateCompanyMarquee(int AM_AgentID)
        {
            DataTable dt = null;
            SqlConnection dbconn = new SqlConnection();
            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_BGW_GenerateCompanyMarquee";
                    using (SqlCommand cmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(cmd, "@AM_AgentID", SqlDbType.Int, AM_AgentID);
                        dt = GetDataTable(cmd);
                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error GetMarqueeTexts : BookingGW : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }

        /// <summary>
        /// Keyed by company rather than by agent. This is the one method here that sets
        /// CommandType.StoredProcedure on the command itself before binding parameters.
        /// </summary>
        public static DataTable GenerateITSMarquee(int CM_CompanyID)
        {
            DataTable dt = null;
            SqlConnection dbconn = new SqlConnection();
            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmd = "PROC_GenerateITSMarquee";
                    using (SqlCommand cmd = new SqlCommand(scmd, dbconn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        AddInParameter(cmd, "CM_CompanyID", SqlDbType.Int, CM_CompanyID);
                        dt = GetDataTable(cmd);
                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error GenerateITSMarquee : BusAgencyGW : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }

        /// <summary>
        /// Returns the stop-booking rows for an agent, or null when the connection does not open or
        /// a SqlException is logged. Other exception types are not caught and reach the caller
        /// after finally has closed the connection.
        /// </summary>
        public static DataTable GenerateStopAllBooking(int am_AgentID)
        {
            DataTable dt = null;
            SqlConnection dbconn = new SqlConnection();
            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_BJW_GenerateStopAllBooking";
                    using (SqlCommand cmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(cmd, "@AM_AgentID", SqlDbType.Int, am_AgentID);
                        dt = GetDataTable(cmd);
                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error GenerateStopAllBooking : BookingGW : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }

        /// <summary>
        /// Same shape as GenerateCompanyMarquee, with a different procedure: one agent id in, and
        /// the selected rows or null out.
        /// </summary>
        public static DataTable GenerateBusArrangement(int AM_AgentID)
        {
            DataTable dt = null;
            SqlConnection dbconn = new SqlConnection();
            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmdreturn = "PROC_BGW_GenerateBusArrangement";
                    using (SqlCommand cmd = new SqlCommand(scmdreturn, dbconn))
                    {
                        AddInParameter(cmd, "@AM_AgentID", SqlDbType.Int, AM_AgentID);
                        dt = GetDataTable(cmd);

                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error GetBusArrangement : BookingGW : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }

        /// <summary>
        /// Returns the route time pickup and drop rows for an agent. The result is null on a failed
        /// open or a logged SqlException, so callers need the same null check as for the other
        /// Generate methods.
        /// </summary>
        public static DataTable GenerateRouteTimePickupDrop(int paraAM_AgentID)
        {
            DataTable dt = null;
            SqlConnection dbconn = new SqlConnection();
            try
            {
                dbconn = OpenConnection(dbconn);

                if (dbconn.State == ConnectionState.Open)
                {
                    const string scmd = "PROC_GenerateRouteTimePickupDrop";
                    using (SqlCommand cmd = new SqlCommand(scmd, dbconn))
                    {
                        AddInParameter(cmd, "@AM_AgentID", SqlDbType.Int, paraAM_AgentID);
                        dt = GetDataTable(cmd);
                    }
                }
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog(@"Error GenerateRouteTimePickupDrop : BusAgencyGW : " + sex.ToString());
            }
            finally
            {
                CloseConnection(dbconn);
            }
            return dt;
        }
    }
}
