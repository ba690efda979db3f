/*
 * Holds file-name constants in small nested structs, an agent-report enumeration, and three
 * lookups that each fetch a DataTable for one agent ID. Each lookup takes the same path: it opens
 * a connection through OpenConnection and checks that it reports Open. Only then does it build a
 * command named after a database procedure, add the agent ID as the integer @AM_AgentID parameter,
 * and fill the table through GetDataTable. A SqlException is logged through AppShared.ErrorLog and
 * swallowed, and the connection is closed in finally whether or not the query ran.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {
        /// <summary>
        /// Each of these structs carries nothing but one XMLFileName constant, so the struct name
        /// only groups that file name and there is no instance data.
        /// </summary>
        public struct ITSMarquee
        {
            public const string XMLFileName = @"sysim.dll";
        }
        public struct CompanyMarquee
        {
            public const string XMLFileName = @"syscm.dll";
        }
        public struct AgentRIGHTS
        {
            public const string XMLFileName = @"sysar.dll";
        }
        public struct BookingType
        {
            public const string XMLFileName = @"sysbt.dll";
        }
        public struct ExtraRoutes
        {
            public const string XMLFileName = @"sysexrt.dll";
        }

        public struct RouteTimePickupDrop
        {
            public const string XMLFileName = @"sysrtpd.dll";
        }
        
        public struct BusArrangement
        {
            public const string XMLFileName = @"sysbac.dll";
        }
        public struct StopAllBooking
        {
            public const string XMLFileName = @"sysasb.dll";
        }

        public struct MinutesForRoute
        {
            public const string XMLFileName = @"sysmfr.dll";
        }
        /// <summary>
        /// Only the first six members have explicit values (0 to 5), and the rest count on from 6,
        /// so BookingTicketInfoByAgentId is 6 and Tkts_Booked_SeatPlanwise is 19. Inserting or
        /// reordering members after AllDayAgentMemo renumbers every later member, which matters
        /// wherever the numeric value is stored or compared.
        /// </summary>
        public enum AgentReports
        {
            Collection = 0,
            Refund = 1,
            Collection_JDate = 2,
            Refund_Jdate = 3,
            Recharge = 4,
            AllDayAgentMemo = 5,
            BookingTicketInfoByAgentId,
            GroupBookingTicketInfoByAgentId,
            RejectedGroupBookingTicketInfoByAgentId,
            AgentPaymentInfoByAgentId,
            UserDataInfoByUserID,
            UserOnlineInfo,
            SearchbookedtickbyAgent,
            BookingTicketInfoByAgentId_New_Report,
            // The agent-report form's kinds (ITSAgentReport).
            Tkts_Booked_BookedTkts,
            Tkts_Booked_CancelledTkts,
            Tkts_Booked_But_Not_Closed_Tkts,
            Tkts_Booked_But_Not_Closed_CancelledTkts,
            Tkts_Booked_SelfTkts,
            Tkts_Booked_SeatPlanwise
        }

        /// <summary>
        /// Returns an empty table, never null, when the connection does not open or a SqlException
        /// is raised, so callers cannot tell those cases from an agent with no rows. Exceptions of
        /// other types are not caught and propagate after finally closes the connection.
        /// </summary>
        public static DataTable GetMinutesForRoute(int am_AgentID)
        {
            DataTable dt = new DataTable();
            // A fresh, unopened connection is created first so that finally has an object to pass
            // to CloseConnection even if OpenConnection throws.
            SqlConnection sqlCon = new SqlConnection(); ;

            try
            {

                sqlCon = OpenConnection(sqlCon);
                // If the connection did not open, the query is skipped silently and dt stays the
                // empty table created above.
                if (sqlCon.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlCmd = new SqlCommand(@"sp_GetMinutestoReachForRoutes_WebAgent", sqlCon))
                    {
                        AddInParameter(sqlCmd, "@AM_AgentID", SqlDbType.Int, am_AgentID);
                        dt = GetDataTable(sqlCmd);

                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // The logged text is a fixed prefix plus the full exception string, which includes
                // its stack trace.
                AppShared.ErrorLog(Convert.ToString("In ITSBGW.cs GetMinutesForRoutes ") + sqlEx.ToString());

            }
            finally
            {
                CloseConnection(sqlCon);

            }
            return dt;
        }
        /// <summary>
        /// Same pattern as GetMinutesForRoute, differing only in the procedure name and log text,
        /// so any change to error handling or connection use has to be repeated in all three
        /// lookups.
        /// </summary>
        public static DataTable GetAgentRights(int Am_AgentID)
        {
            DataTable dt = new DataTable();
            SqlConnection sqlCon = new SqlConnection(); ;

            try
            {

                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlCmd = new SqlCommand(@"sp_GetAgentRights", sqlCon))
                    {
                        AddInParameter(sqlCmd, "@AM_AgentID", SqlDbType.Int, Am_AgentID);
                        dt = GetDataTable(sqlCmd);

                    }
                }
            }
            catch (SqlException sqlEx)
            {
                AppShared.ErrorLog(Convert.ToString("In ITSBGW.cs GetAgentRights ") + sqlEx.ToString());

            }
            finally
            {
                CloseConnection(sqlCon);

            }
            return dt;
        }
        /// <summary>
        /// Like the two lookups above, this returns an empty table rather than throwing when the
        /// connection fails or the procedure raises a SqlException.
        /// </summary>
        public static DataTable GetExtraRoute(int am_AgentID)
        {
            DataTable dt = new DataTable();
            SqlConnection sqlCon = new SqlConnection(); ;

            try
            {

                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    using (SqlCommand sqlCmd = new SqlCommand(@"sp_GetExtraRoute_Bus_Booking_NewAgent", sqlCon))
                    {
                        AddInParameter(sqlCmd, "@AM_AgentID", SqlDbType.Int, am_AgentID);
                        dt = GetDataTable(sqlCmd);

                    }
                }
            }
            catch (SqlException sqlEx)
            {
                AppShared.ErrorLog(Convert.ToString("In ITSBGW.cs GetExtraRoute ") + sqlEx.ToString());

            }
            finally
            {
                CloseConnection(sqlCon);

            }
            return dt;
        }

    }
}
