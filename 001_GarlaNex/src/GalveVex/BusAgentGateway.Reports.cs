/*
 * Wraps database calls for agent reports, route-wise seat charts, booking summaries and temporary
 * seat holds. Each call is one static method that opens its own connection, builds a parameterised
 * SqlCommand and runs it. Command text and parameter names all come from Literals.Strings by
 * numeric key, and many keys recur across methods for the same kind of value. Read methods hand
 * the command to GetDataTable and write methods to ExecuteStoreProcedure. Every method catches
 * only SqlException, logs it through AppShared.ErrorLog and returns its default, while the finally
 * block always hands the connection to CloseConnection.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {      
        /// <summary>
        /// Runs one of six agent report queries chosen by agentRpt and returns its rows. If the
        /// connection does not open or a SqlException is raised, the empty table made at the start
        /// is returned, so a caller cannot tell a failed query from an empty report.
        /// </summary>
        public static DataTable GetAgentReportsByAgentID(int bm_BranchId, int bum_BranchUserId, int paraABM_BranchID, int paraABUM_UserID, string fromDate, string todate, int am_AgentId, int companyAgentId, AgentReports agentRpt)
        {
            // Starts as an empty table so every failure path returns a column-less DataTable
            // rather than null.
            DataTable dtResult = new DataTable();
            SqlConnection sqlCon = new SqlConnection();
            SqlCommand sqlCommand = null;

            try
            {
                // OpenConnection may hand back a connection that is not open; the State check
                // below then skips the query and the empty table is returned.
                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {

                    string storedProcedure = "";
                    // Each report value maps to its own command text; the chain is compared in
                    // order and only the first match applies.
                    if (agentRpt == AgentReports.BookingTicketInfoByAgentId)
                    {
                        storedProcedure = Literals.Strings.Get(14015);
                    }
                    else if (agentRpt == AgentReports.GroupBookingTicketInfoByAgentId)
                    {
                        storedProcedure = Literals.Strings.Get(14088);
                    }
                    else if (agentRpt == AgentReports.RejectedGroupBookingTicketInfoByAgentId)
                    {
                        storedProcedure = Literals.Strings.Get(14153);
                    }
                    else if (agentRpt == AgentReports.AgentPaymentInfoByAgentId)
                    {
                        storedProcedure = Literals.Strings.Get(14238);
                    }
                    else if (agentRpt == AgentReports.UserDataInfoByUserID)
                    {
                        storedProcedure = Literals.Strings.Get(14315);
                    }
                    else if (agentRpt == AgentReports.UserOnlineInfo)
                    {
                        storedProcedure = Literals.Strings.Get(14374);
                    }
                    // The using block disposes the command when the query ends, while the
                    // connection stays with this method until CloseConnection in finally.
                    using (sqlCommand = new SqlCommand(storedProcedure, sqlCon))
                    {
                        // The agent id is sent for every report type, and the blocks below add
                        // more parameters only for some types, so AgentPaymentInfoByAgentId and
                        // UserOnlineInfo run with this one parameter alone.
                        AddInParameter(sqlCommand, Literals.Strings.Get(10135), SqlDbType.Int, am_AgentId);
                        if (agentRpt == AgentReports.RejectedGroupBookingTicketInfoByAgentId)
                        {
                            // Rejected group bookings take the date range and the company agent id
                            // but no branch or user filters. The company agent id comes from
                            // AppShared.CAM_CompanyAgentID, which is shared process state, so it
                            // must be set before this is called.
                            AddInParameter(sqlCommand, Literals.Strings.Get(14423), SqlDbType.Char, fromDate);
                            AddInParameter(sqlCommand, Literals.Strings.Get(14440), SqlDbType.Char, todate);
                            AddInParameter(sqlCommand, Literals.Strings.Get(12262), SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                        }
                        // These four report types share the full filter set: dates, both branch
                        // and user pairs and the company agent. The parameter names must match
                        // what the chosen command expects, so a report type added to the chain
                        // above also needs its parameters added here.
                        if (agentRpt == AgentReports.BookingTicketInfoByAgentId || agentRpt == AgentReports.GroupBookingTicketInfoByAgentId || agentRpt == AgentReports.SearchbookedtickbyAgent || agentRpt == AgentReports.BookingTicketInfoByAgentId_New_Report)
                        {
                            AddInParameter(sqlCommand, Literals.Strings.Get(14423), SqlDbType.Char, fromDate);
                            AddInParameter(sqlCommand, Literals.Strings.Get(14440), SqlDbType.Char, todate);
                            // bum_BranchUserId and bm_BranchId go under one pair of keys and
                            // paraABUM_UserID and paraABM_BranchID under another, so swapping the
                            // arguments at a call site filters on the wrong pair without raising
                            // any error.
                            AddInParameter(sqlCommand, Literals.Strings.Get(14453), SqlDbType.Int, bum_BranchUserId);
                            AddInParameter(sqlCommand, Literals.Strings.Get(9102), SqlDbType.Int, bm_BranchId);
                            AddInParameter(sqlCommand, Literals.Strings.Get(10362), SqlDbType.Int, paraABUM_UserID);
                            AddInParameter(sqlCommand, Literals.Strings.Get(10337), SqlDbType.Int, paraABM_BranchID);
                            AddInParameter(sqlCommand, Literals.Strings.Get(12262), SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                        }
                        if (agentRpt == AgentReports.UserDataInfoByUserID)
                        {
                            // This report takes a single date, sent under a different key from the
                            // one the other reports use for fromDate; todate is not sent for this
                            // type.
                            AddInParameter(sqlCommand, Literals.Strings.Get(8582), SqlDbType.Char, fromDate);
                            AddInParameter(sqlCommand, Literals.Strings.Get(12262), SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                        }

                        // GetDataTable executes the command and fills the table; its result
                        // replaces the empty one only when nothing throws before this assignment.
                        dtResult = GetDataTable(sqlCommand);
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception leaves the method after
                // finally has closed the connection.
                AppShared.ErrorLog(Literals.Strings.Get(14486) + ex.ToString());
            }
            finally
            {
                // Runs on success, on failure and when the query was skipped, so the connection is
                // released on every path.
                CloseConnection(sqlCon);
            }
            return dtResult;
        }

        /// <summary>
        /// Returns the route-wise chart rows for one journey. Company, date, from and to cities,
        /// route, time slot, start and city times, agent, arrangement and same-day flag are all
        /// sent as parameters, and journeyStartDate goes under the same key the reports use for
        /// fromDate.
        /// </summary>
        public static DataTable FetchMainRouteWiseChart(int cm_CompanyID, string journeyStartDate, int fromCityID, int toCityID, int rm_RouteID, int rt_Time, string jm_JourneyStartTime, string jm_JourneyCityTime, int am_AgentID, int bam_ArrangementID,
            int RTM_ISSameDay)
        {
            DataTable dtResult = new DataTable();
            SqlConnection sqlCon = new SqlConnection();
            SqlCommand sqlCommand = null;

            try
            {
                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    string storedProcedure = Literals.Strings.Get(14541);

                    using (sqlCommand = new SqlCommand(storedProcedure, sqlCon))
                    {
                        AddInParameter(sqlCommand, Literals.Strings.Get(8716), SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14423), SqlDbType.Char, journeyStartDate);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14618), SqlDbType.Int, fromCityID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14639), SqlDbType.Int, toCityID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8929), SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8975), SqlDbType.Int, rt_Time);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8640), SqlDbType.Char, jm_JourneyStartTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8679), SqlDbType.Char, jm_JourneyCityTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(10135), SqlDbType.Int, am_AgentID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9307), SqlDbType.Int, bam_ArrangementID);
                        // RTM_ISSameDay is an int passed straight through; this method adds no
                        // check on its value.
                        AddInParameter(sqlCommand, Literals.Strings.Get(10627), SqlDbType.Int, RTM_ISSameDay);
                       
                        dtResult = GetDataTable(sqlCommand);
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog(Literals.Strings.Get(14656) + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlCon);
            }
            return dtResult;
        }
        /// <summary>
        /// Builds the same parameter set as FetchMainRouteWiseChart plus the company agent id,
        /// which here comes from the caller rather than from AppShared, and runs a separate
        /// command. Failures are logged with the same message key as FetchMainRouteWiseChart, so
        /// only the exception text tells the two apart.
        /// </summary>
        public static DataTable FetchBookingSummaryByRoute(int cm_CompanyID, string journeyStartDate, int fromCityID, int toCityID, int rm_RouteID, int rt_Time, string jm_JourneyStartTime, string jm_JourneyCityTime, int bam_ArrangementID,
            int AM_AgentID, int CAM_CompanyAgentID, int RTM_ISSameDay)
        {
            DataTable dtResult = new DataTable();
            SqlConnection sqlCon = new SqlConnection();
            SqlCommand sqlCommand = null;

            try
            {
                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    string storedProcedure = Literals.Strings.Get(14729);

                    using (sqlCommand = new SqlCommand(storedProcedure, sqlCon))
                    {
                        AddInParameter(sqlCommand, Literals.Strings.Get(8716), SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14423), SqlDbType.Char, journeyStartDate);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14618), SqlDbType.Int, fromCityID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14639), SqlDbType.Int, toCityID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8929), SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8975), SqlDbType.Int, rt_Time);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8640), SqlDbType.Char, jm_JourneyStartTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8679), SqlDbType.Char, jm_JourneyCityTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9307), SqlDbType.Int, bam_ArrangementID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(10135), SqlDbType.Int, AM_AgentID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(12262), SqlDbType.Int, CAM_CompanyAgentID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(10627), SqlDbType.Int, RTM_ISSameDay);

                        dtResult = GetDataTable(sqlCommand);
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog(Literals.Strings.Get(14656) + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlCon);
            }
            return dtResult;
        }
        /// <summary>
        /// This function is used to insert Temp_Hold in database
        /// </summary>
        public static string InsertTempHold(int cm_CompanyID, int JM_BookedBy_CM_CompanyID, int bm_BranchID, int um_UserID, int jm_JourneyFrom, int jm_JourneyTo, string jm_JourneyStartDate,
            int rt_Time, string jm_JourneyCityTime, int rm_RouteID, string jm_JourneyStartTime, string bad_SeatNo, bool HoldMultiPle)
        {

            // The transaction number to return. It stays empty for a multiple hold, for a failed
            // execute, for a closed connection and on a SqlException, so callers see empty in all
            // of these cases.
            string retTxnNo = "";
            bool resultSuccess = false;
            SqlConnection sqlCon = new SqlConnection();
            SqlCommand sqlCommand = null;

            try
            {
                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    string storedProcedure = "";
                    // HoldMultiPle picks between two commands. With false, the hold uses the one
                    // that reports a transaction number back through an output parameter; with
                    // true, it uses one that does not.
                    if (HoldMultiPle == false)
                    {
                        storedProcedure = Literals.Strings.Get(14824);
                    }
                    else
                    {
                        storedProcedure = Literals.Strings.Get(14861);
                    }

                    using (sqlCommand = new SqlCommand(storedProcedure, sqlCon))
                    {
                        AddInParameter(sqlCommand, Literals.Strings.Get(8716), SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(10687), SqlDbType.Int, JM_BookedBy_CM_CompanyID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9102), SqlDbType.Int, bm_BranchID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9125), SqlDbType.Int, um_UserID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8900), SqlDbType.Int, jm_JourneyFrom);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8950), SqlDbType.Int, jm_JourneyTo);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8582), SqlDbType.Char, jm_JourneyStartDate);                        
                        AddInParameter(sqlCommand, Literals.Strings.Get(8640), SqlDbType.Char, jm_JourneyStartTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8679), SqlDbType.Char, jm_JourneyCityTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8929), SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8975), SqlDbType.Int, rt_Time);
                        AddInParameter(sqlCommand, Literals.Strings.Get(14920), SqlDbType.Char, bad_SeatNo);
                        // The agent id is read from AppShared.Agent_ID, not from the arguments, so
                        // the hold is recorded under whatever agent the process state holds at
                        // call time.
                        AddInParameter(sqlCommand, Literals.Strings.Get(10135), SqlDbType.Int, AppShared.Agent_ID);

                        SqlParameter outParameter = null;
                        if (HoldMultiPle == false)
                        {
                            // The output parameter is created only in single mode, as a
                            // 20-character Char. In multiple mode outParameter stays null, which
                            // is why the read below also checks HoldMultiPle.
                            outParameter = AddOutParameter(sqlCommand, Literals.Strings.Get(14941), SqlDbType.Char, 20);
                        }

                        resultSuccess = ExecuteStoreProcedure(sqlCommand);
                        if (resultSuccess == true && HoldMultiPle == false)
                        {
                            // Example: for a single hold where the execute succeeds, the output
                            // text is returned. A multiple hold that succeeds returns empty, so in
                            // that mode the return value does not signal success.
                            retTxnNo = outParameter.Value.ToString();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog(Literals.Strings.Get(14962) + ex.ToString());

            }
            finally
            {
                CloseConnection(sqlCon);
            }
            return retTxnNo;
        }
        /// <summary>
        /// This function is used to release a Temp_Hold in database
        /// </summary>
        public static bool ReleaseTempHold(int cm_CompanyID, int bm_BranchID, int um_UserID, int jm_JourneyFrom, int jm_JourneyTo, string jm_JourneyStartDate, string jm_JourneyStartTime,
            string jm_JourneyCityTime, int rm_RouteID, int rt_Time, string bad_SeatNo)
        {

            // Becomes true only when ExecuteStoreProcedure reports success; false is returned when
            // the connection does not open or a SqlException is raised.
            bool resultSuccess = false;
            SqlConnection sqlCon = new SqlConnection();
            SqlCommand sqlCommand = null;
            try
            {
                sqlCon = OpenConnection(sqlCon);
                if (sqlCon.State == ConnectionState.Open)
                {
                    string storedProcedure = Literals.Strings.Get(14997);

                    using (sqlCommand = new SqlCommand(storedProcedure, sqlCon))
                    {
                        // Uses the same keys as InsertTempHold for company, branch, user, cities,
                        // date, start time, route, time slot and seat numbers; jm_JourneyCityTime
                        // is not sent here.
                        AddInParameter(sqlCommand, Literals.Strings.Get(8716), SqlDbType.Int, cm_CompanyID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9102), SqlDbType.Int, bm_BranchID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(9125), SqlDbType.Int, um_UserID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8900), SqlDbType.Int, jm_JourneyFrom);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8950), SqlDbType.Int, jm_JourneyTo);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8582), SqlDbType.Char, jm_JourneyStartDate);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8640), SqlDbType.Char, jm_JourneyStartTime);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8929), SqlDbType.Int, rm_RouteID);
                        AddInParameter(sqlCommand, Literals.Strings.Get(8975), SqlDbType.Int, rt_Time);
                        // bad_SeatNo goes as one Char value under the same key InsertTempHold uses
                        // for it.
                        AddInParameter(sqlCommand, Literals.Strings.Get(14920), SqlDbType.Char, bad_SeatNo);
                        // um_UserID is sent a second time under another key, so the same user
                        // fills both parameters.
                        AddInParameter(sqlCommand, Literals.Strings.Get(10736), SqlDbType.Int, um_UserID);
                        resultSuccess = ExecuteStoreProcedure(sqlCommand);
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog(Literals.Strings.Get(15040) + ex.ToString());
            }
            finally
            {
                CloseConnection(sqlCon);
            }
            return resultSuccess;
        }
    }
}
