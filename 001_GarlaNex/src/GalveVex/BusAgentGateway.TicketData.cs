/*
 * Wraps ticketing and booking database calls in static methods that each open a connection, run
 * one stored procedure or text query, and return a DataTable, DataSet, bool or DateTime. Each
 * method runs the same loop: a helper reports a database error through an out flag, and while that
 * flag is set the attempt is repeated, up to four attempts in all, before the last result is
 * returned. A thrown SqlException (any exception in UpdatePassengerEmailID) is logged through
 * AppShared.ErrorLog and ends the loop without a retry, so the default result comes back.
 * FetchDateByCompanyDayHour falls back to FetchServerDate when its procedure throws.
 * FetchCurrentRouteTimeFare also stores its seat-wise fare table in the shared ITSCache.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {
        #region FetchNewArrangementData

        /// <summary>
        /// Returns the table from BSP_FetchNewArrangementData for the given company, origin, start
        /// date and time, route, time and same-day flag. An empty table comes back when the
        /// connection does not open or a SqlException is thrown.
        /// </summary>
        public static DataTable FetchNewArrangementData(int cm_CompanyID, int JM_JourneyFrom, string jm_JourneyStartDate, string jm_JourneyStartTime, int rm_RouteID, int rt_Time, int RTM_ISSameDay)
        {
            DataTable myDT = new DataTable();
            // Replaced by OpenConnection's return value on each attempt. The finally block
            // disposes and nulls it after every pass, so the next pass hands that null reference
            // to OpenConnection.
            SqlConnection myConn = new SqlConnection();
            // Counts attempts. The retry test passes for values 1 to 3, so errors on attempts one,
            // two and three each trigger another pass, and the result of a fourth failed attempt
            // is returned as it is.
            int intCount = 1;
            bool isDBError = false;
            // The body ends in an unconditional break, so the while test is reached only through
            // the continue below. That continue runs the finally block first and then loops,
            // because isDBError is true.
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("BSP_FetchNewArrangementData", myConn))
                        {
                            AddInParameter(myComm, "cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                            AddInParameter(myComm, "JM_JourneyFrom", SqlDbType.Int, JM_JourneyFrom);
                            // Slashes in the date become dashes before it is sent, so DD/MM/YYYY
                            // arrives as DD-MM-YYYY. A null date makes Replace throw a
                            // NullReferenceException, which the SqlException handler does not
                            // catch.
                            AddInParameter(myComm, "jm_JourneyStartDate", SqlDbType.VarChar, jm_JourneyStartDate.Replace('/', '-'));
                            AddInParameter(myComm, "jm_JourneyStartTime", SqlDbType.VarChar, jm_JourneyStartTime);
                            AddInParameter(myComm, "rm_RouteID", SqlDbType.Int, rm_RouteID);
                            AddInParameter(myComm, "rt_Time", SqlDbType.Int, rt_Time);
                            AddInParameter(myComm, "RTM_ISSameDay", SqlDbType.Int, RTM_ISSameDay);

                            // GetDataTable reports failure through isDBError, and that flag alone
                            // decides whether the attempt is repeated.
                            myDT = GetDataTable(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    // Only SqlException is caught here. The break that follows ends the loop, so
                    // an error that is thrown is never retried.
                    AppShared.ErrorLog("ITSBGW.FetchNewArrangementData:-   " + myEx.ToString());

                }
                finally
                {
                    // Runs after every attempt, including the continue path, so each attempt
                    // releases its connection. GC.Collect forces a full collection each time.
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);

            return myDT;
        }

        #endregion
        #region FetchDateByCompanyDayHour

        /// <summary>
        /// Reads a company-specific date from the dtDate output of usp_FetchDateByCompanyDayHour
        /// and returns only its date part. On a SqlException the server's current date and time
        /// from FetchServerDate are used instead.
        /// </summary>
        public static DateTime FetchDateByCompanyDayHour(int cm_CompanyID)
        {
            // Stays at the default DateTime.MinValue when bResult is false, when the connection
            // does not open, or when the fallback cannot be read or parsed.
            DateTime myVDate = new DateTime();

            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("usp_FetchDateByCompanyDayHour", myConn))
                        {
                            AddInParameter(myComm, "cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                            // dtDate is an output parameter of up to 100 characters, and the parse
                            // below reads it after the procedure runs.
                            SqlParameter MyOutPutParam = AddOutParameter(myComm, "dtDate", SqlDbType.VarChar, 100);

                            // The return value decides whether the output is parsed, while
                            // isDBError decides whether to retry. The two are checked separately.
                            bool bResult = ExecuteStoreProcedure(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }

                            if (bResult)
                            {
                                // Parsing expects day, month and year in that order: DD:MM:YYYY
                                // loses its colons to become DDMMYYYY, then characters 0-1, 2-3
                                // and 4-7 give day, month and year. Fewer than eight characters
                                // makes Substring throw ArgumentOutOfRangeException, and
                                // non-digits make Convert.ToInt32 throw FormatException. Neither
                                // is a SqlException, so neither is caught here.
                                string strTemp = MyOutPutParam.Value.ToString();
                                strTemp = strTemp.Replace(":", "");
                                string strDay = strTemp.ToString().Substring(0, 2);
                                string strMonth = strTemp.ToString().Substring(2, 2);
                                string strYear = strTemp.ToString().Substring(4, 4);
                                // Characters after position 7 are ignored, so any time in the
                                // output is dropped and the result falls at midnight.
                                myVDate = new DateTime(Convert.ToInt32(strYear), Convert.ToInt32(strMonth), Convert.ToInt32(strDay));
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    // The fallback opens its own connection through FetchServerDate while this one
                    // is still held. Its LogDate text is parsed by Convert.ToDateTime using the
                    // current culture, and any failure in the lookup or parse is swallowed so the
                    // method still returns.
                    DataTable DTServerDate = FetchServerDate();
                    try
                    {
                        if (DTServerDate.Rows.Count > 0)
                        {
                            myVDate = Convert.ToDateTime(DTServerDate.Rows[0]["LogDate"].ToString());
                        }
                    }
                    catch
                    {

                    }
                    AppShared.ErrorLog("ITSBGW.FetchServerDateByCompanyID:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);

            return myVDate;
        }

        #endregion
        #region FetchServerDate

        /// <summary>
        /// Runs the literal query Select getdate() and returns a one-row table whose LogDate column
        /// holds the server's current date and time.
        /// </summary>
        public static DataTable FetchServerDate()
        {
            DataTable myDT = new DataTable();
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {

                        using (SqlCommand myComm = new SqlCommand("Select getdate() as LogDate", myConn))
                        {
                            // The CommandType.Text overload is used here because the command text
                            // is a query, not a procedure name.
                            myDT = GetDataTable(myComm, CommandType.Text, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }

                        }
                    }
                }
                catch (SqlException myEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchServerDateByCompanyID:-   " + myEx.ToString());
                }
                finally
                {
                    // Unlike the other methods, this block only closes the connection and does not
                    // dispose or clear it, so a retry passes the same connection object back to
                    // OpenConnection.
                    CloseConnection(myConn);
                }
                break;
            } while (isDBError);

            return myDT;
        }

        #endregion

        #region FetchCurrentRouteTimeFare

        /// <summary>
        /// Runs BSP_Validate_Re_Arrange_Seat_CountNew and returns every table it produces. When a
        /// third table is present, it also replaces the cached seat-wise fares.
        /// </summary>
        public static DataSet FetchCurrentRouteTimeFare(int companyId, string jm_JourneyStartDate, int jm_JourneyFrom, int jm_JourneyTo, int rm_RouteID, int rt_RouteTimeID, int CompanyAgentID, int AgentID, int PSI_IsSameDay)
        {
            DataSet myDS = new DataSet();

            int intCount = 1;
            bool isDBError = false;
            do
            {
                // Created inside the loop, so each attempt starts from a new connection object
                // instead of the one the previous finally disposed.
                SqlConnection myConn = new SqlConnection();
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("BSP_Validate_Re_Arrange_Seat_CountNew", myConn))
                        {
                            AddInParameter(myComm, "CM_CompanyID", SqlDbType.Int, companyId);
                            AddInParameter(myComm, "JM_JourneyFrom", SqlDbType.Int, jm_JourneyFrom);
                            AddInParameter(myComm, "JM_JourneyTo", SqlDbType.Int, jm_JourneyTo);
                            AddInParameter(myComm, "rm_RouteID", SqlDbType.Int, rm_RouteID);
                            AddInParameter(myComm, "rt_RouteTimeID", SqlDbType.Int, rt_RouteTimeID);
                            AddInParameter(myComm, "jm_JourneyStartDate", SqlDbType.VarChar, jm_JourneyStartDate.Replace('/', '-'));
                            AddInParameter(myComm, "CompanyAgentID", SqlDbType.Int, CompanyAgentID);
                            AddInParameter(myComm, "AgentID", SqlDbType.Int, AgentID);
                            AddInParameter(myComm, "PSI_IsSameDay", SqlDbType.Int, PSI_IsSameDay);


                            // When the last retry still reports an error, whatever DataSet
                            // GetDataSet returned goes on to the cache check below.
                            myDS = GetDataSet(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }

                            // Fewer than three tables, including an empty DataSet, leaves
                            // ITSCache.dtSeatWiseFare holding whatever an earlier call stored.
                            if (myDS.Tables.Count >= 3)
                            {
                                // Copy makes the cached table independent of myDS, so a caller
                                // changing the returned DataSet does not alter the cache. Code
                                // that reads the cache sees the table under the name SeatDetails.
                                ITSCache.dtSeatWiseFare = myDS.Tables[2].Copy();
                                ITSCache.dtSeatWiseFare.TableName = "SeatDetails";
                            }

                        }
                    }
                }
                catch (SqlException myEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchCurrentRouteTimeFare:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);
            return myDS;
        }
        #endregion
        
        #region UpdatePassengerEmailID
        /// <summary>
        /// Sends a PNR number and email ID to usp_UpdatePassengerEmailID and returns the helper's
        /// success flag. It returns false when the connection does not open.
        /// </summary>
        public static bool UpdatePassengerEmailID(int paraJM_PNRNO, string paraJM_EmailID)
        {
            bool bResult = false;
            
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);
                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("usp_UpdatePassengerEmailID", myConn))
                        {
                            // This AddInParameter overload takes no SqlDbType, unlike the typed
                            // calls in the other methods.
                            AddInParameter(myComm, "paraJM_PNRNO", paraJM_PNRNO);
                            AddInParameter(myComm, "paraJM_EmailID", paraJM_EmailID);

                            bResult = ExecuteStoreProcedure(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (Exception myEx)
                {
                    // The handler catches every exception type, not only SqlException, so any
                    // failure here is logged and the method returns false.
                    AppShared.ErrorLog("ITSBGW.UpdatePassengerEmailID:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);
            return bResult;
        }

        #endregion

        #region FetchAllBookingDataByPNRNO

        /// <summary>
        /// Returns booking rows from usp_FetchAllBookingDataByPNRNO for one PNR number and agent.
        /// An empty table comes back on a thrown SqlException or when the connection does not open.
        /// </summary>
        public static DataTable FetchAllBookingDataByPNRNO(int paraJM_PNRNO, int paraAM_AgentID)
        {
            DataTable myDT = new DataTable();
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("usp_FetchAllBookingDataByPNRNO", myConn))
                        {
                            AddInParameter(myComm, "paraJM_PNRNO", SqlDbType.Int, paraJM_PNRNO);
                            AddInParameter(myComm, "paraAM_AgentID", SqlDbType.Int, paraAM_AgentID);                        

                            myDT = GetDataTable(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchAllBookingDataByPNRNO:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);

            return myDT;
        }

        #endregion
        #region FetchTicketPrintData

        /// <summary>
        /// Returns the ticket print rows for one PNR number from usp_FetchPNRTicketPrint, or an
        /// empty table on a thrown SqlException or an unopened connection.
        /// </summary>
        public static DataTable FetchTicketPrintData(int jm_PNRNO)
        {
            DataTable myDT = new DataTable();
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("usp_FetchPNRTicketPrint", myConn))
                        {
                            AddInParameter(myComm, "jm_PNRNO", SqlDbType.Int, jm_PNRNO);

                            myDT = GetDataTable(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchTicketPrintData:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);

            return myDT;
        }

        #endregion
        #region SetTicketPrintCount

        /// <summary>
        /// Calls usp_SetTicketPrintCount for one PNR number and returns true only when the helper
        /// reports success.
        /// </summary>
        public static bool SetTicketPrintCount(int jm_PNRNO)
        {
            bool bResult = false;
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);

                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("usp_SetTicketPrintCount", myConn))
                        {
                            AddInParameter(myComm, "jm_PNRNO", SqlDbType.Int, jm_PNRNO);

                            bResult = ExecuteStoreProcedure(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    AppShared.ErrorLog("ITSBGW.SetTicketPrintCount:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);
            return bResult;
        }
        #endregion
        #region SetErrorLog
        /// <summary>
        /// Writes an error record through BSP_SetErrorLog and returns the helper's success flag.
        /// </summary>
        public static bool SetErrorLog(string el_ErrorMsg, DateTime el_DateTime, int cm_CompanyID, int bm_BranchID, int um_UserID, string el_PCName)
        {
            bool bResult = false;
            SqlConnection myConn = new SqlConnection();
            int intCount = 1;
            bool isDBError = false;
            do
            {
                try
                {
                    myConn = OpenConnection(myConn);
                    if (myConn.State == ConnectionState.Open)
                    {
                        using (SqlCommand myComm = new SqlCommand("BSP_SetErrorLog", myConn))
                        {
                            // The message is prefixed with BUS AGENT and no separator, so an input
                            // of Timeout is stored as BUS AGENTTimeout.
                            AddInParameter(myComm, "el_ErrorMsg", SqlDbType.VarChar, "BUS AGENT" + el_ErrorMsg);
                            AddInParameter(myComm, "el_DateTime", SqlDbType.DateTime, el_DateTime);
                            // The cm_CompanyID, bm_BranchID, um_UserID and el_PCName arguments are
                            // not used. Company, branch, agent and the assembly-info~registration
                            // text all come from AppShared, and branch and agent are sent as
                            // SmallInt.
                            AddInParameter(myComm, "cm_CompanyID", SqlDbType.Int, AppShared.Company_Id);
                            AddInParameter(myComm, "bm_BranchID", SqlDbType.SmallInt, AppShared.Branch_Id);
                            AddInParameter(myComm, "um_UserID", SqlDbType.SmallInt, AppShared.Agent_ID);
                            AddInParameter(myComm, "el_PCName", SqlDbType.VarChar, AppShared.Currentexe_assemblyInfo + "~" + AppShared.RegistrationID);

                            bResult = ExecuteStoreProcedure(myComm, out isDBError);

                            if (isDBError && intCount <= 3)
                            {
                                intCount = intCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException myEx)
                {
                    // A failure to store the entry is itself reported through AppShared.ErrorLog,
                    // and the method then returns false.
                    AppShared.ErrorLog("ITSBGW.SetErrorLog:-   " + myEx.ToString());
                }
                finally
                {
                    CloseConnection(myConn);
                    myConn.Dispose();
                    myConn = null;
                    GC.Collect();
                }
                break;
            } while (isDBError);
            return bResult;
        }
        #endregion
    }
}
