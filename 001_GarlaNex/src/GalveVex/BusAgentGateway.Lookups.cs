/*
 * These methods read agent, branch, booking and company lookup data from SQL Server for the rest
 * of the program. Every method follows one pattern: it opens a connection through OpenConnection,
 * builds a SqlCommand whose text is a procedure name, binds its arguments through AddInParameter,
 * then runs it through GetDataTable or ExecuteStoreProcedure. The connection is closed in a
 * finally block on every path. When the connection is not open or a SqlException is caught, the
 * method logs through AppShared.ErrorLog where an exception occurred and returns an empty table,
 * false or empty strings, so callers never receive null.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace GalveVex
{
    public static partial class BusAgentGateway
    {

    

        //Method for FetchCollectionByUser
        public static DataTable FetchCollectionByUser(int paraAM_agentID, int paraBM_BranchID, int paraBUM_BranchUserID, int paraABM_BranchID, int paraABUM_UserID)
        {
            // Starts as an empty table, so callers get zero rows rather than null when the
            // connection fails to open or the query throws a SqlException.
            DataTable collection = new DataTable();
            // A placeholder instance, so the finally block has a non-null object to pass to
            // CloseConnection even if OpenConnection throws before returning.
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                // The variable is replaced by whatever OpenConnection returns, and that is the
                // instance later handed to CloseConnection.
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                // If the connection did not open, the command is skipped and the empty table is
                // returned with no log entry.
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_ABC_FetchCollectionByUser", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@paraAM_agentID", SqlDbType.Int, paraAM_agentID);
                        AddInParameter(sqlSelectCommand, "@paraBM_BranchID", SqlDbType.Int, paraBM_BranchID);
                        AddInParameter(sqlSelectCommand, "@paraBUM_BranchUserID", SqlDbType.Int, paraBUM_BranchUserID);
                        AddInParameter(sqlSelectCommand, "@paraABM_BranchID", SqlDbType.Int, paraABM_BranchID);
                        AddInParameter(sqlSelectCommand, "@paraABUM_UserID", SqlDbType.Int, paraABUM_UserID);
                        // The table produced by GetDataTable replaces the empty default only when
                        // the call completes.
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                // Only SqlException is caught here, so any other exception leaves the method after
                // the finally block has closed the connection.
                AppShared.ErrorLog("FetchCollectionByUser SQLException " + sExc.ToString());
            }
            finally
            {
                // Runs on success, on a closed connection and on a thrown exception alike, so the
                // connection is released on every path.
                CloseConnection(gatewayDbConnection);
            }
            return collection;
        }

        //Method for SelectBranchANDCompany
        public static DataTable SelectBranchANDCompany(string pcrm_MacAddress, string pcrm_Sys_Nm, string pcrm_MachineName, string pcrm_DomainName)
        {
            
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_CMR_selectBranchANDCompany", gatewayDbConnection))
                    {

                        // The string arguments are bound in a different order from the method
                        // signature, but each value is passed together with its own parameter
                        // name.
                        AddInParameter(sqlSelectCommand, "@pcrm_MachineName", SqlDbType.VarChar, pcrm_MachineName);
                        AddInParameter(sqlSelectCommand, "@pcrm_DomainName", SqlDbType.VarChar, pcrm_DomainName);
                        AddInParameter(sqlSelectCommand, "@pcrm_Sys_Nm", SqlDbType.VarChar, pcrm_Sys_Nm);
                        AddInParameter(sqlSelectCommand, "@pcrm_MacAddress", SqlDbType.VarChar, pcrm_MacAddress);
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("SelectBranchANDCompany SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }
             return collection;
        }

        //Method for VerifyAgentLogin
        public static DataTable VerifyAgentLogin(int cm_CompanyID, int abm_BranchID, string userName, string password)
        {
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_ABUM_selectAgentMasterByUserNamePassword", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlSelectCommand, "@abm_BranchID", SqlDbType.Int, abm_BranchID);
                        AddInParameter(sqlSelectCommand, "@userName", SqlDbType.VarChar, userName);
                        AddInParameter(sqlSelectCommand, "@password", SqlDbType.VarChar, password);
                        // An empty result means either that no row matched or that the query
                        // failed, and the caller cannot tell these apart from the returned table.
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("VerifyAgentLogin SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }

            return collection;


        }

        public static DataTable FetchPassengerName(string jm_Phone1, int cm_CompanyID)
        {
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_PSM_fetchPassengerName", gatewayDbConnection))
                    {
                        // The phone number is sent as text, so leading zeros and other formatting
                        // reach the procedure unchanged.
                        AddInParameter(sqlSelectCommand, "@jm_Phone1", SqlDbType.VarChar, jm_Phone1);
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("FetchPassengerName SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }

            return collection;
        }

        //Method for FetchMultiViewChartData
        public static DataTable FetchMultiViewChartData(int cm_CompanyID, string jm_JourneyStartDate, int jm_JourneyFrom, int jm_JourneyTo)
        {

            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_BAT_SelectBookingDetailsByJourneyDateAndFromTo", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_companyID", SqlDbType.Int, cm_CompanyID);
                        // The journey date is passed as a string with no parsing here, so the
                        // caller must supply a format the procedure can read.
                        AddInParameter(sqlSelectCommand, "@jm_JourneyStartDate", SqlDbType.VarChar, jm_JourneyStartDate);
                        AddInParameter(sqlSelectCommand, "@jm_JourneyFrom", SqlDbType.Int, jm_JourneyFrom);
                        AddInParameter(sqlSelectCommand, "@jm_JourneyTo", SqlDbType.Int, jm_JourneyTo);
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                 AppShared.ErrorLog("FetchMultiViewChartData SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }
            return collection;
        }

        public static DataTable FetchStopBookingData(int cm_CompanyID, int rm_RouteID, int rt_Time, string jm_JourneyStartDate, int FromCityID, int ToCityID,int PSI_IsSameDay)
        {
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_CSM_SelectSTOPDETAILSAmmendJourneyDetails", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlSelectCommand, "@rm_RouteID", SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlSelectCommand, "@rt_Time", SqlDbType.Int, rt_Time);
                        AddInParameter(sqlSelectCommand, "@jm_JourneyStartDate", SqlDbType.VarChar, jm_JourneyStartDate);
                        AddInParameter(sqlSelectCommand, "@FromCityID", SqlDbType.Int, FromCityID);
                        AddInParameter(sqlSelectCommand, "@ToCityID", SqlDbType.Int, ToCityID);
                        // The same-day flag is sent as an Int rather than a Bit, so any integer
                        // the caller passes reaches the procedure as given.
                        AddInParameter(sqlSelectCommand, "@PSI_IsSameDay", SqlDbType.Int, PSI_IsSameDay);
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("FetchStopBookingData SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }
            return collection;
        }

        //Method for FetchCompanyNotes
        public static DataTable FetchCompanyNotes(int cm_CompanyID)
        {

            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_ABC_FetchCompanyNotes", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        // The single company ID is the only filter, and the procedure decides
                        // which rows come back.
                        collection = GetDataTable(sqlSelectCommand);
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("FetchCompanyNotes SQLException " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }
            return collection;
        }

        //Method to CheckAgentBalance
        public static DataTable CheckAgentBalance(int cm_CompanyID, int am_AgentID, double bookingAmount, out bool paraSuccess)
        {
            // The out value must be assigned before any early exit; it stays false when the
            // connection fails or a SqlException is thrown.
            paraSuccess = false;
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_CBA_CheckAgentBalance", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlSelectCommand, "@am_AgentID", SqlDbType.Int, am_AgentID);
                        // A double booking amount maps to SqlDbType.Float, so the value is carried
                        // as a floating-point number rather than a decimal.
                        AddInParameter(sqlSelectCommand, "@bookingAmount", SqlDbType.Float, bookingAmount);
                        // The output bit is registered before execution so that the procedure can
                        // fill it while it also returns a result set.
                        SqlParameter retVal = AddOutParameter(sqlSelectCommand, "@paraSuccess", SqlDbType.Bit);
                        collection = GetDataTable(sqlSelectCommand);
                        // The output value is read only after GetDataTable has executed the
                        // command. For example, an output bit of 1 gives paraSuccess true together
                        // with whatever rows the procedure returned.
                        paraSuccess = AppShared.ConvertToBoolean(retVal.Value);
                    }
                }
            }
            catch (SqlException sExc)
            {
                // This log text carries a longer prefix than the other methods use, so entries
                // from this method are searched by that prefix.
                AppShared.ErrorLog("DataSystems -> BusAgentGateway.cs -> CheckAgentBalance " + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }
            return collection;
        }
        //Check Sofware Version Status
        public static bool ITSVersionStatus(int fromexe, int build, int revision)
        {
            // False is the default result for a closed connection, for a failed execution and for
            // a caught SqlException.
            bool result = false;
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_VN_ITSUpdatecheck", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@build", SqlDbType.Int, build);
                        AddInParameter(sqlSelectCommand, "@revision", SqlDbType.Int, revision);
                        AddInParameter(sqlSelectCommand, "@fromexe", SqlDbType.Int, fromexe);
                        // The output bit carries the actual answer, and the execution result only
                        // gates whether that bit is read.
                        SqlParameter retVal = AddOutParameter(sqlSelectCommand, "@retVal", SqlDbType.Bit);
                        // Here result holds only whether ExecuteStoreProcedure reported success,
                        // not the version answer itself.
                        result = ExecuteStoreProcedure(sqlSelectCommand);
                        if (result)
                        {
                            result = true;
                            // The output bit overwrites the execution flag. For example, a
                            // successful execution with @retVal equal to 0 returns false, and a
                            // successful one with @retVal equal to 1 returns true.
                            result = AppShared.ConvertToBoolean(retVal.Value);
                        }
                    }
                }
            }
            catch (SqlException sExc)
            {
                AppShared.ErrorLog("DataSystems -> BusAgentGateway.cs -> ITSVersionStatus " + sExc.ToString());
            }
            finally
            {
                // The connection is closed whether the version check ran, was skipped or threw.
                CloseConnection(gatewayDbConnection);
            }
            return result;
        }

        //Method for FetchTicketDetailsByBookingType
        public static DataTable FetchTicketDetailsByBookingType(int cm_CompanyID, string jm_JourneyStartDate, int rm_RouteID, int rt_Time, int bam_ArrangementID, int am_AgentID, int paraJM_JourneyFrom, int BTM_BookingTypeID, int PSI_IsSameDay)
        {
            DataTable collection = new DataTable();
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_BCUM_FetchTicketDetailsByBookingType", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlSelectCommand, "@BTM_BookingTypeID", SqlDbType.Int, BTM_BookingTypeID);
                        AddInParameter(sqlSelectCommand, "@jm_JourneyStartDate", SqlDbType.VarChar, jm_JourneyStartDate);
                        AddInParameter(sqlSelectCommand, "@am_AgentID", SqlDbType.Int, am_AgentID);
                        AddInParameter(sqlSelectCommand, "@rm_RouteID", SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlSelectCommand, "@rt_Time", SqlDbType.Int, rt_Time);
                        AddInParameter(sqlSelectCommand, "@bam_ArrangementID", SqlDbType.Int, bam_ArrangementID);
                         // The parameter named paraJM_JourneyFrom is bound under the name
                         // @jm_JourneyFrom, so renaming the method argument does not change what
                         // the procedure receives.
                         AddInParameter(sqlSelectCommand, "@jm_JourneyFrom", SqlDbType.Int, paraJM_JourneyFrom);
                        AddInParameter(sqlSelectCommand, "@PSI_IsSameDay", SqlDbType.Int, PSI_IsSameDay);
                        // Nine filters go to the procedure, and the rows returned are whatever it
                        // matches for that route, time, agent and booking type.
                        collection = GetDataTable(sqlSelectCommand);


                    }
                }
            }
            catch (SqlException sExc)
            {
                 AppShared.ErrorLog("FetchTicketDetailsByBookingType  SQLException :" + sExc.ToString());
            }
            finally
            {
                CloseConnection(gatewayDbConnection);
            }

            return collection;
        }

        //Method for GetDeskAppUsernamePassword
        public static void GetDeskAppUser_Password(int cm_CompanyID, int paraExe, out string ParaUser, out string paraPassword)
        {
           
        
            // Both outputs start as empty strings, so callers receive empty credentials when the
            // connection fails, no row exists or an exception is caught.
            paraPassword = "";
            ParaUser = "";
            SqlConnection gatewayDbConnection = new SqlConnection();
            try
            {
                gatewayDbConnection = OpenConnection(gatewayDbConnection);
                if (gatewayDbConnection.State == ConnectionState.Open)
                {

                    using (SqlCommand sqlSelectCommand = new SqlCommand("ITSBA_P_ABC_FetchDeskAppUserNamePwd", gatewayDbConnection))
                    {
                        AddInParameter(sqlSelectCommand, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlSelectCommand, "@paraExe", SqlDbType.Int, paraExe);
                        // The table is local because only its first row is used to fill the two
                        // out parameters.
                        DataTable collection = GetDataTable(sqlSelectCommand);
                        // With zero rows, both outputs stay empty. With several rows, only the
                        // first row is read.
                        if (collection.Rows.Count > 0)
                        {
                            // SafeString reads the stored values, which are still encrypted at
                            // this point and are decrypted in the next two steps.
                            ParaUser = AppShared.SafeString(collection.Rows[0]["ABC_DeskAppUserName"]);
                            paraPassword = AppShared.SafeString(collection.Rows[0]["ABC_DeskAppPassword"]);
                            // Both values are decrypted with AppShared.Login_Key, so they depend
                            // on that key matching the one used when they were stored.
                            ParaUser = AppShared.DecryptString(ParaUser, AppShared.Login_Key);
                            paraPassword = AppShared.DecryptString(paraPassword, AppShared.Login_Key);
                        }
                    }
                }
            }
            catch (System.Exception sExc)
            {
                // Unlike the other methods, this catch takes any exception type, including a
                // failure during decryption. The outputs then keep whatever was assigned before
                // the failure.
                AppShared.ErrorLog("DataSystems -> BusAgentGateway.cs -> GetDeskAppUser_Password " + sExc.ToString());
            }
            finally
            {
                // The finally block closes the connection even though this method returns no value
                // and reports only through its out parameters.
                CloseConnection(gatewayDbConnection);
            }
        }
    }
}
