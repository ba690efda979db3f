/*
 * Runs one stored procedure per method against SQL Server and returns its result set as a
 * DataTable, using the connection, parameter and read helpers from the rest of the partial class.
 * Each method opens a connection, adds its input parameters and reads the table through
 * GetDataTable. If that call reports a timeout, the method closes the connection and repeats the
 * whole attempt, up to eleven more times. SQL errors are written to AppShared.ErrorLog instead of
 * being thrown; FetchPickUpDrop logs every exception this way. In those cases the caller gets
 * whatever table the method last held. Some methods read AppShared.Agent_ID, so that shared value
 * must be set before they run.
 */
using System.Data;
using System.Data.SqlClient;
using System;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {
        /// <summary>
        /// Four-argument overload: sends only company, route, route time and schedule date, with
        /// the date string passed as given.
        /// </summary>
        public static DataTable FetchBusSchedule(int paraCM_CompanyID, int paraRM_RouteID, int paraRT_Time, string paraBS_ScheduleDate)
        {
            // Starts as an empty table, so a first pass that fails or is skipped still returns a
            // row-less table; a later failing pass keeps the table read on the earlier timed-out
            // pass.
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            // Counts retries, not attempts. The test happens before the increment, so retries run
            // while it is 0 through 10: eleven retries and at most twelve calls to GetDataTable.
            Int32 retryCount = 0;

            // Only continue repeats this loop, and every other path reaches the break below, so
            // the loop serves only as a retry wrapper.
            do
            {
                // Reset on each pass; if the connection never opens, it stays false and the pass
                // ends without a retry.
                Boolean timeOut = false;
                try
                {
                    // The finally block disposes and nulls con at the end of every pass, so on a
                    // retry that null reference is passed in here and the returned connection
                    // replaces it.
                    con = OpenConnection(con);

                    // A connection that is not open skips the command entirely, and no retry
                    // follows; the method returns the initial empty table.
                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("SPITSBAGT_ScheduleDetails_Select", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, paraCM_CompanyID);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, paraRM_RouteID);
                            AddInParameter(cmd, "@PM_RouteTime", SqlDbType.Int, paraRT_Time);
                            AddInParameter(cmd, "@PM_ScheduleDate", SqlDbType.NVarChar, paraBS_ScheduleDate);

                            // GetDataTable both runs the command and reports through timeOut
                            // whether it timed out. output is overwritten even on a timeout, so
                            // the table from the final timed-out pass is the one returned.
                            output = GetDataTable(cmd, out timeOut);

                            // Example: passes 1 to 11 time out with retryCount 0 to 10, and each
                            // raises it by one. Pass 12 times out with retryCount 11, the test
                            // fails and control falls through to break.
                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                // In a do-while, continue jumps to the while(true) test, and the
                                // finally block runs first, so each retry starts from a closed
                                // connection and builds a new command.
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    // Only SqlException is caught here; other exceptions still run the finally
                    // block and then propagate to the caller.
                    AppShared.ErrorLog("ITSBGW.FetchBusSchedule : SPITSBAGT_ScheduleDetails_Select : " + sqlEx.ToString());
                }
                finally
                {
                    // Runs on every exit from the try: normal completion, the retry continue and
                    // an exception.
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    // Forces a full collection on every pass, including each retry.
                    GC.Collect();
                }

                // Reached after a read that did not time out, a connection that did not open, or a
                // logged SqlException; each of these ends the loop.
                break;
            } while (true);

            return output;
        }

        /// <summary>
        /// Sends from and to cities, route, route time, the start date as given and the same-day
        /// flag as SmallInt to SPITSBAGT_ActiveCityByJourneyTime_Select. Unlike the other methods,
        /// it catches every Exception, so any failure inside the attempt is logged and the method
        /// returns instead of throwing.
        /// </summary>
        public static DataTable FetchPickUpDrop(Int32 paraCM_CompanyID, Int32 paraJM_JourneyFrom, Int32 paraJM_JourneyTo, Int32 paraRM_RouteID, Int32 paraRT_RouteTimeID, String ParaJM_JourneyStartDate,Int32 PSI_IsSameDay)
        {
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            Int32 retryCount = 0;

            do
            {
                Boolean timeOut = false;
                try
                {
                    con = OpenConnection(con);

                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("SPITSBAGT_ActiveCityByJourneyTime_Select", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, paraCM_CompanyID);
                            AddInParameter(cmd, "@PM_FromCityID", SqlDbType.Int, paraJM_JourneyFrom);
                            AddInParameter(cmd, "@PM_ToCityID", SqlDbType.Int, paraJM_JourneyTo);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, paraRM_RouteID);
                            AddInParameter(cmd, "@PM_RouteTimeID", SqlDbType.Int, paraRT_RouteTimeID);
                            AddInParameter(cmd, "@PM_JourneyStartDate", SqlDbType.NVarChar, ParaJM_JourneyStartDate);
                            AddInParameter(cmd, "@PSI_IsSameDay", SqlDbType.SmallInt, PSI_IsSameDay);

                            output = GetDataTable(cmd, out timeOut);

                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Catching Exception here also covers failures from the helpers and parameter
                    // setup, not just SQL errors.
                    AppShared.ErrorLog("ITSBGW.FetchPickUpDrop : SPITSBAGT_ActiveCityByJourneyTime_Select : " + Ex.ToString());
                }
                finally
                {
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    GC.Collect();
                }

                break;
            } while (true);

            return output;
        }

        public static DataTable FetchAllToolTipData(Int32 paraJM_FromCityID, Int32 paraJM_ToCityID, String paraJM_JourneyStartDate, Int32 paraJM_RouteTimeID, String paraJourneyCityTime, Int32 paraRM_RouteID, Int32 paraCM_CompanyID, Int32 PSI_IsSameDay)
        {
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            Int32 retryCount = 0;

            do
            {
                Boolean timeOut = false;
                try
                {
                    con = OpenConnection(con);

                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("SPITSBAGT_CityScheduleInfo_Select", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, paraCM_CompanyID);
                            AddInParameter(cmd, "@PM_CityID", SqlDbType.Int, paraJM_FromCityID);
                            AddInParameter(cmd, "@PM_ToCityID", SqlDbType.Int, paraJM_ToCityID);
                            // Slashes become dashes, so a value shaped dd/MM/yyyy is sent as
                            // dd-MM-yyyy; any other separator passes through unchanged.
                            AddInParameter(cmd, "@PM_JourneyStartDate", SqlDbType.NVarChar, paraJM_JourneyStartDate.Replace("/", "-"));
                            AddInParameter(cmd, "@PM_JourneyTime", SqlDbType.Int, paraJM_RouteTimeID);
                            AddInParameter(cmd, "@PM_CityTime", SqlDbType.NVarChar, paraJourneyCityTime);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, paraRM_RouteID);
                            // Read from shared AppShared state at call time, not from the
                            // arguments.
                            AddInParameter(cmd, "@PM_BookedByAgentID", SqlDbType.Int, AppShared.Agent_ID);
                            AddInParameter(cmd, "@PSI_IsSameDay", SqlDbType.SmallInt, PSI_IsSameDay);
                            output = GetDataTable(cmd, out timeOut);

                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchAllToolTipData : SPITSBAGT_CityScheduleInfo_Select : " + sqlEx.ToString());
                }
                finally
                {
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    GC.Collect();
                }

                break;
            } while (true);

            return output;
        }

        /// <summary>
        /// Sends the same parameter set to whichever procedure paraIsPrint selects. This includes
        /// the agent ID from AppShared and the booking company ID. The start date has its slashes
        /// turned into dashes, while the start time goes through unchanged.
        /// </summary>
        public static DataTable FetchBookingData(Int32 paraCM_CompanyID, Int32 paraJM_JourneyFrom, Int32 paraJM_JourneyTo, String paraJM_JourneyStartDate, String paraJM_JourneyStartTime, Int32 paraRM_RouteID, Int32 paraRT_Time, Int32 paraBAM_ArrangementID, Boolean paraIsPrint, Int32 PSI_IsSameDay, int JM_BookedBy_CM_CompanyID)
        {
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            Int32 retryCount = 0;

            do
            {
                Boolean timeOut = false;
                try
                {
                    con = OpenConnection(con);

                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        // true selects the print report procedure and false the journey booking
                        // procedure; the parameters are identical either way.
                        using (SqlCommand cmd = new SqlCommand(paraIsPrint ? "SPITSBAGT_BookingPrintReport_Select" : "SPITSBAGT_JourneyBooking_Select", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, paraCM_CompanyID);
                            AddInParameter(cmd, "@PM_FromCityID", SqlDbType.Int, paraJM_JourneyFrom);
                            AddInParameter(cmd, "@PM_ToCityID", SqlDbType.Int, paraJM_JourneyTo);
                            // Needs a non-null date for the same reason as in FetchAllToolTipData.
                            AddInParameter(cmd, "@PM_JourneyStartDate", SqlDbType.NVarChar, paraJM_JourneyStartDate.Replace("/", "-"));
                            AddInParameter(cmd, "@PM_JourneyStartTime", SqlDbType.NVarChar, paraJM_JourneyStartTime);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, paraRM_RouteID);
                            AddInParameter(cmd, "@PM_RouteTimeID", SqlDbType.Int, paraRT_Time);
                            AddInParameter(cmd, "@PM_ArrangementID", SqlDbType.Int, paraBAM_ArrangementID);
                            AddInParameter(cmd, "@PM_AgentID", SqlDbType.Int, AppShared.Agent_ID);
                            AddInParameter(cmd, "@PSI_IsSameDay", SqlDbType.SmallInt, PSI_IsSameDay);
                            AddInParameter(cmd, "@PM_BookedBy_CM_CompanyID", SqlDbType.Int, JM_BookedBy_CM_CompanyID);

                            output = GetDataTable(cmd, out timeOut);

                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchBookingData : SPITSBAGT_JourneyBooking_Select : " + sqlEx.ToString());
                }
                finally
                {
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    GC.Collect();
                }

                break;
            } while (true);

            return output;
        }

        /// <summary>
        /// Six-argument overload that calls the same schedule procedure, adding the journey-from
        /// city and the same-day flag. Like the four-argument overload, it passes the schedule date
        /// without changing slashes.
        /// </summary>
        public static DataTable FetchBusSchedule(Int32 cm_CompanyID, Int32 rm_RouteID, Int32 rt_Time,Int32 paraJM_JourneyFrom, String bs_ScheduleDate,Int32 paraPSI_IsSameDay)
        {
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            Int32 retryCount = 0;

            do
            {
                Boolean timeOut = false;
                try
                {
                    con = OpenConnection(con);

                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("SPITSBAGT_ScheduleDetails_Select", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, cm_CompanyID);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, rm_RouteID);
                            AddInParameter(cmd, "@PM_RouteTime", SqlDbType.Int, rt_Time);
                            AddInParameter(cmd, "@PM_ScheduleDate", SqlDbType.NVarChar, bs_ScheduleDate);
                            // The only parameters that set this overload apart from the
                            // four-argument one; both overloads use the same procedure name.
                            AddInParameter(cmd, "@PM_JourneyFrom", SqlDbType.Int, paraJM_JourneyFrom);
                            AddInParameter(cmd, "@PSI_IsSameDay", SqlDbType.SmallInt, paraPSI_IsSameDay);

                            output = GetDataTable(cmd, out timeOut);

                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    AppShared.ErrorLog("ITSBGW.FetchBusSchedule : SPITSBAGT_ScheduleDetails_Select : " + sqlEx.ToString());
                }
                finally
                {
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    GC.Collect();
                }

                break;
            } while (true);

            return output;
        }

        /// <summary>
        /// Runs SPITSBAGT_CheckArrangement_Update through the same GetDataTable path and returns
        /// its result table. On a timeout the whole procedure call is issued again, up to eleven
        /// more times, the same as the reads above.
        /// </summary>
        public static DataTable CheckArrangementXfer(Int32 cm_CompanyID, String jm_JourneyStartDate, String jm_JourneyStartTime, Int32 rm_RouteID, Int32 rt_Time)
        {
            DataTable output = new DataTable();
            SqlConnection con = new SqlConnection();
            Int32 retryCount = 0;

            do
            {
                Boolean timeOut = false;
                try
                {
                    con = OpenConnection(con);

                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("SPITSBAGT_CheckArrangement_Update", con))
                        {
                            AddInParameter(cmd, "@PM_CompanyID", SqlDbType.Int, cm_CompanyID);
                            AddInParameter(cmd, "@PM_JourneyStartDate", SqlDbType.NVarChar, jm_JourneyStartDate.Replace("/", "-"));
                            AddInParameter(cmd, "@PM_JourneyStartTime", SqlDbType.NVarChar, jm_JourneyStartTime);
                            AddInParameter(cmd, "@PM_RouteID", SqlDbType.Int, rm_RouteID);
                            AddInParameter(cmd, "@PM_RouteTimeId", SqlDbType.Int, rt_Time);

                            // When retries happen, the returned table comes from the last run of
                            // the procedure.
                            output = GetDataTable(cmd, out timeOut);

                            if (timeOut && (retryCount <= 10))
                            {
                                retryCount = retryCount + 1;
                                continue;
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    AppShared.ErrorLog("ITSBGW.CheckArrangementXfer : SPITSBAGT_CheckArrangement_Update : " + sqlEx.ToString());
                }
                finally
                {
                    CloseConnection(con);
                    con.Dispose();
                    con = null;
                    GC.Collect();
                }

                break;
            } while (true);

            // Empty if the connection never opened or the first pass raised a SqlException.
            return output;
        }

    }
}
