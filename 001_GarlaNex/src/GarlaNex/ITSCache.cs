/*
 * Loads per-agent reference data from SQL Server stored procedures into process-wide static
 * caches, and downloads support files for the booking client. Each Generate/Get method follows the
 * same pattern: it opens a connection through ITSBGW, runs one procedure with the agent id (some
 * also send AppShared.Company_Id and AppShared.CAM_CompanyAgentID), names the resulting table,
 * logs any SqlException through AppShared.ErrorLog and closes the connection in finally.
 * CacheAllXMLData is the entry point that ties them together. It calls GenerateAgent_ALLXML once,
 * slices the returned multi-table DataSet by table name into the static fields and into AppShared
 * state, then fetches report, logo, QR and sound files while advancing a WinForms progress bar.
 * Because the caches are static fields that are reassigned, an exception part-way leaves earlier
 * fields refreshed and later ones unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Net;

namespace GarlaNex
{
    /// <summary>
    /// Holds no instance state. Every cache lives in a static field shared by the whole process, so
    /// one refresh through CacheAllXMLData is seen by every form that reads these fields
    /// afterwards.
    /// </summary>
    public static class ITSCache
    {

        /// <summary>
        /// Route and pick-up/drop cache. After CacheAllXMLData runs, it holds tblRTPickUpDrop
        /// first, followed by the to-city, service, route and company tables appended in that
        /// order.
        /// </summary>
        public static DataSet ds_RTPickUpDrop = new DataSet();
        public static DataSet ds_CompanyMarquee = new DataSet();
        public static DataSet ds_ITSMarquee = new DataSet();
        /// <summary>
        /// Stop-booking rows, copied from the tblStopBooking table of the combined set on the
        /// online path only.
        /// </summary>
        public static DataSet ds_AllStopBooking = new DataSet();
        /// <summary>
        /// Bus layout cache. Its first table is renamed BusArrangements and Seats and Color_Master
        /// are appended to it; that first table also feeds AppShared.dtAllCompany and
        /// AppShared.CompanyNameAry.
        /// </summary>
        public static DataSet ds_BusArrangement = new DataSet();
        public static DataSet ds_BookingType = new DataSet();
        /// <summary>
        /// Per-company route settings from tblMinutes4Route. CacheAllXMLData derives the back and
        /// advance date windows, the refresh interval, the SMS flag and the change-password flag
        /// from it.
        /// </summary>
        public static DataSet ds_Minutes4Route = new DataSet();
        public static DataSet ds_ExtraRoutes = new DataSet();
        public static DataSet ds_AgentUserRights = new DataSet();
        /// <summary>
        /// State list copied from tblState. It is assigned on both the online and the offline-only
        /// paths of CacheAllXMLData.
        /// </summary>
        public static DataTable dtStateName = new DataTable();
        public static DataTable dtSeatWiseFare = new DataTable();
        /// <summary>
        /// Extra sub-route rules copied from tblExtraSubRouteRuleForAll, also assigned on both
        /// paths.
        /// </summary>
        public static DataTable dtExtraSubRoute = new DataTable();

        #region "Generate XML"

        /// <summary>
        /// Runs spGenerateCompanyMarqueXML for one agent and returns its rows as a one-table
        /// DataSet named tblCompanyMarquee. The DataSet is created before the try, so a connection
        /// that does not open, or a SqlException, yields an empty set rather than null. Other
        /// exception types are not caught here; they reach the caller after finally has closed the
        /// connection.
        /// </summary>
        public static DataSet GenerateCompanyMarquee(int AM_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                // OpenConnection hands back the connection to use. The method checks its State
                // rather than relying on an exception to decide whether to run the query.
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateCompanyMarqueXML", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, AM_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    // The name is set after the using block has disposed the command. The table
                    // returned by GetDataTable stays usable after that.
                    myDT.TableName = "tblCompanyMarquee";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateCompanyMarqueXML Company Edit" + error.ToString());
            }
            finally
            {
                // Runs on every exit path, including after a logged SqlException, so the
                // connection is never left open by this method.
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Same shape as GenerateCompanyMarquee, but keyed by company id instead of agent id. It
        /// returns the rows of spGenerateITSMarquee as a one-table set named tblITSMarquee.
        /// </summary>
        public static DataSet GenerateITSMarquee(int CM_CompanyID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateITSMarquee", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "CM_CompanyID", SqlDbType.Int, CM_CompanyID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblITSMarquee";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateITSMarquee Company Edit" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Returns an agent's stop-booking rows from spGenerateStopAllBookingXML as a one-table set
        /// named tblStopBooking. It produces an empty set when the connection does not open or the
        /// procedure raises a SqlException.
        /// </summary>
        public static DataSet GenerateStopAllBooking(int am_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateStopAllBookingXML", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblStopBooking";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateStopAllBooking" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Returns an agent's bus arrangement rows from spGenerateBusArrangementXML as a one-table
        /// set named tblBusArrangement.
        /// </summary>
        public static DataSet GenerateBusArrangement(int AM_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateBusArrangementXML", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, AM_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblBusArrangement";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateBusArrangement" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Returns an agent's booking types from spGenerateBookingTypeXML as a one-table set.
        /// </summary>
        public static DataSet GenerateBookingType(int am_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateBookingTypeXML", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    // The name keeps the spelling tblBooingType. CacheAllXMLData reads the
                    // combined set with the same spelling, so a rename here has to be matched
                    // there.
                    myDT.TableName = "tblBooingType";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateBookingType" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Fetches every cache table in one call to spGenerateAgent_AllXML, passing the agent id
        /// together with AppShared.Company_Id and AppShared.CAM_CompanyAgentID. It returns the
        /// multi-table DataSet that CacheAllXMLData slices by table name. Unlike the single-table
        /// methods, it uses GetDataSet with an out success flag, and it opens the connection once
        /// per pass of its loop.
        /// </summary>
        public static DataSet GenerateAgent_ALLXML(int paraAM_AgentID)
        {
            // Pass counter. It starts at 1, and a further pass happens only while it is at most
            // 30, so the loop makes at most 31 passes.
            int i = 1;
            bool ConectionSuccess = false;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                // Each pass replaces ds. Leaving through break returns whatever the last pass
                // produced, or the empty initial set if the connection never opened.
                while (true)
                {
                    myCON = ITSBGW.OpenConnection(myCON);
                    if (myCON.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("spGenerateAgent_AllXML", myCON))
                        {
                            ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, paraAM_AgentID);
                            ITSBGW.AddInParameter(cmd, "CM_CompanyID", SqlDbType.Int, AppShared.Company_Id);
                            ITSBGW.AddInParameter(cmd, "AM_CompanyAgentID", SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                            ds = ITSBGW.GetDataSet(cmd, out ConectionSuccess);
                            if (ConectionSuccess == true )
                                if(i <= 30)
                                {
                                    i += 1;
                                    continue;
                                }
                        }

                    }
                    // Reached when the connection is not open, when the success flag comes back
                    // false, or once the counter has passed 30.
                    break;
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateAgent_AllXML" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Returns route, time and pick-up/drop rows as a one-table set named tblRTPickUpDrop. It
        /// sends the same agent, company and company-agent parameters as the combined call, with
        /// the last two taken from AppShared.
        /// </summary>
        public static DataSet GenerateRouteTimePickupDrop(int paraAM_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateRouteTimePickupDrop", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, paraAM_AgentID);
                        ITSBGW.AddInParameter(cmd, "CM_CompanyID", SqlDbType.Int, AppShared.Company_Id);
                        ITSBGW.AddInParameter(cmd, "AM_CompanyAgentID", SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblRTPickUpDrop";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateAgent_AllXML" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Variant that returns the table directly instead of wrapping it in a DataSet. It reads
        /// spGenerateRouteTimePickupDropOffline with only the agent id. When the connection does
        /// not open, the caller gets the unnamed empty table created at the start.
        /// </summary>
        public static DataTable GenerateRouteTimePickupDrop_Log(int paraAM_AgentID)
        {
            DataTable myDT = new DataTable();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGenerateRouteTimePickupDropOffline", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, paraAM_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblRTPickUpDrop";
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGenerateAgent_AllXML" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return myDT;
        }

        /// <summary>
        /// Returns the per-company route settings from spGetMinutesForRoute as a one-table set
        /// named tblMinutes4Route.
        /// </summary>
        public static DataSet GetMinutesForRoute(int am_AgentID)
        {
            // Starts as an empty table but is replaced by GetDataTable's result whenever the query
            // runs.
            DataTable myDT = new DataTable();
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetMinutesForRoute", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblMinutes4Route";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetMinutesForRoute" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        public static DataSet GetStateList(int am_AgentID)
        {
            DataTable myDT = new DataTable();
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetMinutesForRoute", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblMinutes4Route";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetMinutesForRoute" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Returns the agent's user-rights rows as a one-table set named tblAgentUsers, the same
        /// table name CacheAllXMLData reads for ds_AgentUserRights.
        /// </summary>
        public static DataSet GetAgentRights(int Am_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetAgentRights", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, Am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblAgentUsers";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetAgentRights" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }


        /// <summary>
        /// Returns extra-route rules from spGetExtraRouteCond1 as a one-table set named
        /// tblExtraRouteRuleForAll.
        /// </summary>
        public static DataSet GetExtraRoute(int am_AgentID)
        {
            DataTable myDT = null;
            DataSet ds = new DataSet();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetExtraRouteCond1", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblExtraRouteRuleForAll";
                    ds.Tables.Add(myDT);
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetExtraRouteCond1" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return ds;
        }

        /// <summary>
        /// Table-returning variant that reads spGetExtraRouteCond1_Log. It returns an unnamed empty
        /// table when the connection does not open.
        /// </summary>
        public static DataTable GetExtraRoute_Log(int am_AgentID)
        {
            DataTable myDT = new DataTable();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetExtraRouteCond1_Log", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, am_AgentID);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblExtraRouteRuleForAll";
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetExtraRouteCond1" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return myDT;
        }


        /// <summary>
        /// Reads spGetExtraSubRoute_Log and returns a table named tblExtraSubRoute. The agent id is
        /// sent under the parameter name UM_AgentID rather than AM_AgentID.
        /// </summary>
        private static DataTable GetExtaSubRoute(int am_agentid)
        {
            DataTable myDT = new DataTable();
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();
            try
            {
                myCON = ITSBGW.OpenConnection(myCON);
                if (myCON.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("spGetExtraSubRoute_Log", myCON))
                    {
                        ITSBGW.AddInParameter(cmd, "UM_AgentID", SqlDbType.Int, am_agentid);
                        myDT = ITSBGW.GetDataTable(cmd);
                    }
                    myDT.TableName = "tblExtraSubRoute";
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while executing Procedure spGetExtraRouteCond1" + error.ToString());
            }
            finally
            {
                ITSBGW.CloseConnection(myCON);
            }
            return myDT;
        }

        /// <summary>
        /// Refreshes every static cache from one call to GenerateAgent_ALLXML. Unless the agent is
        /// offline-only, it also derives company lists and date windows into AppShared and
        /// downloads support files. Between stages it steps paraPB and pumps messages with
        /// Application.DoEvents so the form keeps repainting. The whole body sits in one catch that
        /// logs any exception, so a missing table name or failed conversion ends the refresh at
        /// that point, with earlier fields already replaced.
        /// </summary>
        public static void CacheAllXMLData(bool generateAll, ProgressBar paraPB,Label lblfile)
        {
            // Reused for several projections. Whichever projection was made last is what the
            // QR-code download loop walks.
            DataTable dt = new DataTable();
            try
            { 
                DataSet dsXML = new DataSet();
                // All later reads index this set by table name. A name absent from it gives null,
                // and the following Copy call throws into the outer catch.
                dsXML = GenerateAgent_ALLXML(AppShared.Agent_ID);

                // Online path: the rights, marquee, bus, booking-type, stop-booking, route and
                // extra-route caches, the AppShared derivations and all file downloads happen only
                // here. The offline-only path goes straight to the state, sub-route, ID proof and
                // tax tables loaded at the end.
                if (AppShared.IsOnlyOfflineBooking == false)
                {
                    paraPB.Refresh();
                    // Maximum is 22, and the online path performs 12 steps in all: 11 inside this
                    // branch and one after it.
                    paraPB.Minimum = 0; paraPB.Maximum = 22; paraPB.Step = 1;
                    paraPB.PerformStep(); paraPB.Update(); Application.DoEvents();

                    // Copy detaches the table from dsXML so it can go into a new DataSet. A
                    // DataTable can belong to only one DataSet at a time, and adding it without
                    // copying would throw.
                    ds_AgentUserRights = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblAgentUsers"].Copy());
                    paraPB.PerformStep(); paraPB.Update(); Application.DoEvents();

                    ds_RTPickUpDrop = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblRTPickUpDrop"].Copy());
                    ds_CompanyMarquee = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblCompanyMarquee"].Copy());
                    ds_ITSMarquee = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblITSMarquee"].Copy());
                    ds_BusArrangement = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblBusArrangement"].Copy());
                    ds_BookingType = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblBooingType"].Copy());
                    ds_AllStopBooking = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblStopBooking"].Copy());
                    // The booking screen reads these sets from memory, by index (RoutePickupDrop: cities, to-cities,
                    // services, routes, companies) and by name (App_BusArrangement: BusArrangements, Seats, Color_Master).
                    foreach (string name in new string[] { "tblRTToCity", "tblRTService", "tblRTRoute", "tblRTCompany" })
                        ds_RTPickUpDrop.Tables.Add(dsXML.Tables[name].Copy());
                    // Renamed so the first table can be found by the name BusArrangements. The
                    // code takes index 0 to be the table just converted from tblBusArrangement.
                    ds_BusArrangement.Tables[0].TableName = "BusArrangements";
                    ds_BusArrangement.Tables.Add(dsXML.Tables["Seats"].Copy());
                    ds_BusArrangement.Tables.Add(dsXML.Tables["Color_Master"].Copy());
                    // Set once the cache sets are in place, before the derived company and date
                    // values below are built.
                    AppShared.XmlSourceMemory = true;

                    // Builds the company list from the bus arrangement table: one entry per row,
                    // with codes collected in row order.
                    if (ds_BusArrangement.Tables.Count > 0)
                    {
                        dt = ds_BusArrangement.Tables[0].Copy();
                        // ToTable(false, ...) keeps every row, duplicates included, and throws if
                        // any of the three named columns is missing.
                        dt = dt.DefaultView.ToTable(false, "AMCA_Code", "CM_CompanyID", "CM_CompanyName");
                        AppShared.dtAllCompany = dt.Copy();
                        // The added column starts as DBNull in every row and is filled below from
                        // the pick-up/drop table. A company with no match there keeps DBNull.
                        DataColumn Col = AppShared.dtAllCompany.Columns.Add("AM_CompanyAgentID", typeof(Int32));
                        // Index i of CompanyNameAry matches row i of dtAllCompany, because both
                        // come from the same projection, so the two line up by position.
                        AppShared.CompanyNameAry = new string[dt.Rows.Count];
                        for (int i = 0; i < dt.Rows.Count; i++)
                            AppShared.CompanyNameAry[i] = AppShared.SafeString(dt.Rows[i]["AMCA_Code"]);
                    }
                    // Always true at this point, because four tables were just added to this set
                    // above.
                    if (ds_RTPickUpDrop.Tables.Count > 0)
                    {
                        dt = ds_RTPickUpDrop.Tables[0].Copy();
                        // This projection stays in dt, which the QR-code loop later walks.
                        dt = dt.DefaultView.ToTable(false, "CM_CompanyID", "AM_CompanyAgentID");

                        // Nested scan: for each pick-up/drop row, the first company row with the
                        // same CM_CompanyID receives that row's AM_CompanyAgentID. If two
                        // pick-up/drop rows carry the same company with different agent ids, the
                        // later one wins; rows (7, 101) then (7, 102) leave 102 on company 7. The
                        // cost is pick-up rows times company rows.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int drCM_CompanyID = AppShared.ConvertToInt32(dt.Rows[i]["CM_CompanyID"]);
                            for (int j = 0; j < AppShared.dtAllCompany.Rows.Count; j++)
                            {
                                int CM_CompanyID = AppShared.ConvertToInt32(AppShared.dtAllCompany.Rows[j]["CM_CompanyID"]);
                                if (CM_CompanyID == drCM_CompanyID)
                                {
                                    AppShared.dtAllCompany.Rows[j]["AM_CompanyAgentID"] = AppShared.ConvertToInt32(dt.Rows[i]["AM_CompanyAgentID"]);
                                    break;
                                }
                            }
                        }
                        // Marks the filled rows as unchanged, so any later change tracking on
                        // dtAllCompany starts from this state.
                        AppShared.dtAllCompany.AcceptChanges();
                    }

                    // Both AppShared windows are reset to 0 before the scan, so the maxima below
                    // come only from this refresh's rows.
                    int BDShow = 0, ADShow = 0;
                    AppShared.BackDateDayShow = 0;
                    AppShared.AdvancedDateDayShow = 0;

                    ds_Minutes4Route = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblMinutes4Route"].Copy());
                    DataTable dtMinutes = ds_Minutes4Route.Tables["tblMinutes4Route"].Copy();
                    // The filter compares AM_AgentID with the logged-in agent id. Only the first
                    // matching row's AM_IsChangePassword is used; with no match, the flag keeps
                    // its previous value.
                    dtMinutes.DefaultView.RowFilter = "AM_AgentID=" + AppShared.Agent_ID;
                    dtMinutes = dtMinutes.DefaultView.ToTable();
                    if (dtMinutes.Rows.Count > 0)
                        AppShared.OS_IsChangePassword = AppShared.ConvertToBoolean(dtMinutes.Rows[0]["AM_IsChangePassword"]);

                    DataTable dtExtraRouteMin = new DataTable();

                    // Guards against a converted set with no tables, which would leave
                    // dtExtraRouteMin empty and skip the settings and the window rows below.
                    if (ds_Minutes4Route.Tables.Count > 0)
                        dtExtraRouteMin = ds_Minutes4Route.Tables[0].Copy();

                    // These settings come from the first row only, except RefreshDataMins, which
                    // is the smallest AM_GetDataDecision over all rows; rows with 10, 5 and 15
                    // give 5.
                    if (dtExtraRouteMin.Rows.Count > 0)
                    {
                        BDShow = AppShared.ConvertToInt32(dtExtraRouteMin.Rows[0]["AM_BackDateShow"]);
                        ADShow = AppShared.ConvertToInt32(dtExtraRouteMin.Rows[0]["AM_AdvancedDateShow"]);
                        AppShared.CompanySMSActive = AppShared.ConvertToBoolean(dtExtraRouteMin.Rows[0]["AM_SMSActive"]);
                        AppShared.RefreshDataMins = AppShared.ConvertToInt32(dtExtraRouteMin.Compute("MIN(AM_GetDataDecision)", ""));
                        AppShared.ADLABSURL = AppShared.SafeString(dtExtraRouteMin.Rows[0]["AM_ADLABSCode"]);
                        AppShared.ADLABSLINKNAME = AppShared.SafeString(dtExtraRouteMin.Rows[0]["AM_ADLABSLinkName"]);
                        AppShared.ADLABSVISIBLE = AppShared.ConvertToBoolean(dtExtraRouteMin.Rows[0]["AM_ADLABSVISIBLE"]);
                    }

                    // Rebuilt from scratch on each refresh, with one row per row of the minutes
                    // table.
                    AppShared.dtCompanyRouteShow.Rows.Clear();
                    // Server time is read once, so every company's window is computed from the
                    // same instant.
                    DateTime SDate = AppShared.GetServerDateTime;
                    for (int i = 0; i < dtExtraRouteMin.Rows.Count; i++)
                    {
                        BDShow = AppShared.ConvertToInt32(dtExtraRouteMin.Rows[i]["AM_BackDateShow"]);
                        ADShow = AppShared.ConvertToInt32(dtExtraRouteMin.Rows[i]["AM_AdvancedDateShow"]);
                        DataRow noRow;
                        noRow = AppShared.dtCompanyRouteShow.NewRow();
                        // The company id from the settings row is stored in the column named
                        // AM_AgentID of dtCompanyRouteShow.
                        noRow["AM_AgentID"] = dtExtraRouteMin.Rows[i]["CM_CompanyID"];
                        // .Date drops the time of day. With server time on day 10 at 14:30, BDShow
                        // 2 and ADShow 5, this gives ModifyBackDate day 8 at midnight and
                        // ModifyAdvDate day 15 at midnight.
                        noRow["ModifyBackDate"] = SDate.AddDays(-BDShow).Date;
                        noRow["ModifyAdvDate"] = SDate.AddDays(ADShow).Date;
                        AppShared.dtCompanyRouteShow.Rows.Add(noRow);
                        // This only turns the flag on. Once any row, or an earlier refresh, has
                        // set it true, it stays true here.
                        if (AppShared.IsRefreshDataActive == false)
                            AppShared.IsRefreshDataActive = AppShared.ConvertToBoolean(dtExtraRouteMin.Rows[i]["AM_RefreshData"]);
                        // The overall windows are the largest per-company values; back-date days
                        // of 2, 5 and 3 give BackDateDayShow 5.
                        if (BDShow > AppShared.BackDateDayShow) AppShared.BackDateDayShow = BDShow;
                        if (ADShow > AppShared.AdvancedDateDayShow) AppShared.AdvancedDateDayShow = ADShow;
                    }

                    paraPB.PerformStep(); paraPB.Update(); Application.DoEvents();

                    ds_ExtraRoutes = AppShared.ConvertDataTabelToDataSet(dsXML.Tables["tblExtraRouteRuleForAll"].Copy());
                    paraPB.PerformStep(); paraPB.Update(); Application.DoEvents();

                    // A failure to create the folder is swallowed. The downloads below then fail
                    // on their own and are caught by their own blocks.
                    if (!Directory.Exists(AppShared.ReportFilePath))
                    {
                        try
                        {
                            Directory.CreateDirectory(AppShared.ReportFilePath);
                        }
                        catch { }
                    }
                    //Download PDF file

                    try
                    {
                        // Production builds remote paths from AppShared.DomainName, while the test
                        // branch uses a fixed test host. Remote and local names differ: each _V1
                        // report is saved without the suffix, and the unsuffixed report is saved
                        // with Single appended.
                        if (AppShared.OnDatabase == AppShared.DatabaseServer.ProductionITS)
                        {
                            Application.DoEvents();
                           
                            string ApplicationFilePath = AppDomain.CurrentDomain.BaseDirectory;

                            // Every file in this block is saved under ReportFilePath, the folder
                            // ensured just above.
                            bool IsAppAssemblyDownload = AppShared.DownloadFile(AppShared.DomainName + "Downloads/GalveVex.exe",
                                AppShared.ReportFilePath + "GalveVex.exe");

                            bool IsAppConfigDownload = AppShared.DownloadFile(AppShared.DomainName + "Downloads/GalveVex.exe.config",
                                AppShared.ReportFilePath + "GalveVex.exe.config");

                            AppShared.DownloadFile(AppShared.DomainName + "Downloads/AppVersionInfo.xml",
                                AppShared.ReportFilePath + "AppVersionInfo.xml");

                            bool IsAppPDF_Report_AP_Download = AppShared.DownloadFile(AppShared.DomainName + "downloads/RoutePlanAP_V1.pdf",
                                AppShared.ReportFilePath + "RoutePlanAP.pdf");

                            bool IsAppPDF_Report_TN_Download = AppShared.DownloadFile(AppShared.DomainName + "downloads/RoutePlanTN_V1.pdf",
                                AppShared.ReportFilePath + "RoutePlanTN.pdf");

                            bool IsAppPDF_Report_AP1_Download = AppShared.DownloadFile(AppShared.DomainName + "downloads/RoutePlanAP.pdf",
                                AppShared.ReportFilePath + "RoutePlanAPSingle.pdf");

                            AppShared.DownloadFile(AppShared.DomainName + "downloads/RoutePlanTN.pdf",
                                AppShared.ReportFilePath + "RoutePlanTNSingle.pdf");

                            bool IsStaffDetails_Download = AppShared.DownloadFile(AppShared.DomainName + "downloads/StaffDetails.pdf",
                                AppShared.ReportFilePath + "StaffDetails.pdf");
                        }
                        else if (AppShared.OnDatabase == AppShared.DatabaseServer.TestITS)
                        {

                            Application.DoEvents();
                            string ApplicationFilePath = AppDomain.CurrentDomain.BaseDirectory;

                            bool IsAppAssemblyDownload = AppShared.DownloadFile("http://staging.example/itsbus/Downloads/GalveVex.exe",
                                AppShared.ReportFilePath + "GalveVex.exe");

                            bool IsAppConfigDownload = AppShared.DownloadFile("http://staging.example/itsbus/Downloads/GalveVex.exe.config",
                                AppShared.ReportFilePath + "GalveVex.exe.config");

                            bool IsAppVersionInfoDownload = AppShared.DownloadFile("http://staging.example/itsbus/Downloads/AppVersionInfo.xml",
                                AppShared.ReportFilePath + "AppVersionInfo.xml");

                            bool IsAppPDF_Report_AP_Download = AppShared.DownloadFile("http://staging.example/itsbus/downloads/RoutePlanAP_V1.pdf",
                                AppShared.ReportFilePath + "RoutePlanAP.pdf");

                            bool IsAppPDF_Report_TN_Download = AppShared.DownloadFile("http://staging.example/itsbus/downloads/RoutePlanTN_V1.pdf",
                                AppShared.ReportFilePath + "RoutePlanTN.pdf");

                            bool IsAppPDF_Report_AP1_Download = AppShared.DownloadFile("http://staging.example/itsbus/downloads/RoutePlanAP.pdf",
                                AppShared.ReportFilePath + "RoutePlanAPSingle.pdf");

                            bool IsAppPDF_Report_TN1_Download = AppShared.DownloadFile("http://staging.example/itsbus/downloads/RoutePlanTN.pdf",
                                AppShared.ReportFilePath + "RoutePlanTNSingle.pdf");

                            bool IsStaffDetails_Download = AppShared.DownloadFile("http://staging.example/itsbus/downloads/StaffDetails.pdf",
                               AppShared.ReportFilePath + "StaffDetails.pdf");
                        }
                    }
                    catch { }

                    paraPB.PerformStep(); paraPB.Update();

                    // One try covers both the production and the test logo download, so a failure
                    // here abandons only this block.
                    try
                    {
                        if (AppShared.OnDatabase == AppShared.DatabaseServer.ProductionITS)
                        {
                            // The user-agent header carries the current assembly value and is sent
                            // with the request made by this client.
                            WebClient w = new WebClient();
                            w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                            w.DownloadFile(AppShared.DomainName + "Downloads/CompanyLogos.zip",
                                AppShared.ReportFilePath + "CompanyLogos.zip");
                        }
                        else if (AppShared.OnDatabase == AppShared.DatabaseServer.TestITS)
                        {
                            WebClient w = new WebClient();
                            w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                            w.DownloadFile("http://staging.example/itsbus/Downloads/CompanyLogos.zip",
                                AppShared.ReportFilePath + "CompanyLogos.zip");
                        }
                    }
                    catch { }

                    paraPB.PerformStep(); paraPB.Update();

                    //Download QR Code images
                    try
                    {
                        // Downloads one image per row of dt, which at this point is the
                        // CM_CompanyID/AM_CompanyAgentID projection of the pick-up/drop table. A
                        // company present in several rows is downloaded once per row, each time
                        // overwriting the same file. Because the catch sits outside the loop, an
                        // exception on any image leaves the remaining images undone.
                        if (AppShared.OnDatabase == AppShared.DatabaseServer.ProductionITS)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (!Directory.Exists(AppShared.ITSXmlFilePath))
                                {
                                    Directory.CreateDirectory(AppShared.ITSXmlFilePath);
                                }
                                WebClient w = new WebClient();
                                w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                                // Remote and local names both come from the company id converted
                                // to an integer; id 7 gives 7.JPEG.
                                w.DownloadFile(AppShared.DomainName + "QRCodeImages/" + AppShared.ConvertToInt32(dt.Rows[i]["CM_CompanyID"]) + ".JPEG",
                                    AppShared.ReportFilePath + AppShared.ConvertToInt32(dt.Rows[i]["CM_CompanyID"]) + ".JPEG");
                            }
                        }
                        else if (AppShared.OnDatabase == AppShared.DatabaseServer.TestITS)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (!Directory.Exists(AppShared.ITSXmlFilePath))
                                {
                                    DirectoryInfo folder = Directory.CreateDirectory(AppShared.ITSXmlFilePath);
                                }
                                WebClient w = new WebClient();
                                w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                                w.DownloadFile("http://staging.example/itsbus/QRCodeImages/" +
                                   AppShared.ConvertToInt32(dt.Rows[i]["CM_CompanyID"]) + ".JPEG",
                                    AppShared.ReportFilePath + AppShared.ConvertToInt32(dt.Rows[i]["CM_CompanyID"]) + ".JPEG");
                            }
                        }
                    }
                    catch { }

                    paraPB.PerformStep(); paraPB.Update();

                    try
                    {
                        // In production the sound and the marquee schedule are fetched in order,
                        // each with a fresh WebClient. If the sound download throws, the schedule
                        // is skipped.
                        if (AppShared.OnDatabase == AppShared.DatabaseServer.ProductionITS)
                        {
                            WebClient w = new WebClient();
                            w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                            w.DownloadFile(AppShared.DomainName + "Update/DefaultSound.wav",
                                AppShared.ReportFilePath + "DefaultSound.wav");
                            w = new WebClient();
                            w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                            w.DownloadFile(AppShared.DomainName + "Update/MarqueeSchedule.xml",
                                AppShared.ReportFilePath + "MarqueeSchedule.xml");
                        }
                        else if (AppShared.OnDatabase == AppShared.DatabaseServer.TestITS)
                        {
                            WebClient w = new WebClient();
                            w.Headers.Add("user-agent", "GalveVex/" + AppShared.CurrentGalveVexAssembly);
                            w.DownloadFile("http://staging.example/itsbus/Update/DefaultSound.wav",
                                AppShared.ReportFilePath + "DefaultSound.wav");
                        }
                    }
                    catch { }

                    paraPB.PerformStep(); paraPB.Update();

                    // These steps do no work of their own; they only advance the bar toward its
                    // final position.
                    Application.DoEvents();
                    paraPB.PerformStep(); paraPB.Update();
                    Application.DoEvents();
                    paraPB.PerformStep(); paraPB.Update();
                    Application.DoEvents();

                    paraPB.PerformStep(); paraPB.Update();
                    Application.DoEvents();

                    // Deletes four temporary XML files by name once the online caches have been
                    // refreshed.
                    AppShared.DeleteFile("tblTempCustomer.xml", true);
                    AppShared.DeleteFile("tblPickupDropTemp.xml", true);
                    AppShared.DeleteFile("tblCustomFee.xml", true);
                    AppShared.DeleteFile("tblSeatBookingCost.xml", true);
                }
                else
                {
                    // Offline-only path: Maximum is 4, and two steps are performed in all, this
                    // one and the one after the branch.
                    paraPB.Refresh();
                    paraPB.Minimum = 0; paraPB.Maximum = 4; paraPB.Step = 1;
                    paraPB.PerformStep(); paraPB.Update(); Application.DoEvents();
                }
                // Clears the status label on both paths before the shared tables are loaded.
                lblfile.Text = "";
                Application.DoEvents();

                paraPB.PerformStep(); paraPB.Update();
                Application.DoEvents();

                // Loaded on both paths. On the offline-only path these tables, the ID proofs and
                // the tax table are the only caches refreshed.
                dtStateName = dsXML.Tables["tblState"].Copy();
                dtExtraSubRoute = dsXML.Tables["tblExtraSubRouteRuleForAll"].Copy();
                AppShared.dt_IDProof = dsXML.Tables["tblIDProof"].Copy();

                // Adds an Other entry with ITF_ID 0 only when the server sent at least one ID
                // proof, then sorts by ITF_Info. Other therefore lands in alphabetical position,
                // for example Licence, Other, Voter card, not necessarily last.
                if (AppShared.dt_IDProof.Rows.Count > 0)
                {
                    DataRow newDR = AppShared.dt_IDProof.NewRow();
                    newDR["ITF_Info"] = "Other";
                    newDR["ITF_ID"] = "0";
                    AppShared.dt_IDProof.Rows.Add(newDR);
                    AppShared.dt_IDProof.DefaultView.Sort = "ITF_Info";
                    // ToTable materializes the sorted view, so the stored table itself is in
                    // sorted order rather than only its default view.
                    AppShared.dt_IDProof = AppShared.dt_IDProof.DefaultView.ToTable();
                }

                AppShared.dt_OtherStateTax = dsXML.Tables["tblOtherStateTax"].Copy();

                DateTime NowDateTime3 = DateTime.Now;
                // HH is the 24-hour clock and tt appends the AM/PM designator, so 14:05 is stored
                // as 14:05 PM.
                AppShared.Time3 = NowDateTime3.ToString("HH:mm tt");
                // Forces a collection once the large temporary sets from this refresh are no
                // longer referenced locally.
                GC.Collect();

            }
            catch (Exception ex)
            { AppShared.ErrorLog("Error in Router while Caching: " + ex.ToString()); }
        }


        /// <summary>
        /// Fetches extra sub-route rules with the same three parameters, pass counter and loop as
        /// GenerateAgent_ALLXML, but through GetDataTable's out-flag overload. It returns the last
        /// pass's table, or the empty table created at the start if the connection never opened.
        /// </summary>
        public static DataTable GET_ExtraSubRoute(int paraAM_AgentID)
        {
            DataTable myDT = new DataTable();
            // Pass counter with the same bound as in GenerateAgent_ALLXML: at most 31 passes.
            int i = 1;
            bool ConectionSuccess = false;
            System.Data.SqlClient.SqlConnection myCON = new SqlConnection();

            try
            {
                while (true)
                {
                    myCON = ITSBGW.OpenConnection(myCON);
                    if (myCON.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand("GET_ExtraSubRoute", myCON))
                        {
                            ITSBGW.AddInParameter(cmd, "AM_AgentID", SqlDbType.Int, paraAM_AgentID);
                            ITSBGW.AddInParameter(cmd, "CM_CompanyID", SqlDbType.Int, AppShared.Company_Id);
                            ITSBGW.AddInParameter(cmd, "AM_CompanyAgentID", SqlDbType.Int, AppShared.CAM_CompanyAgentID);
                            myDT = ITSBGW.GetDataTable(cmd, out ConectionSuccess);

                            if (ConectionSuccess == true)
                                if (i <= 30)
                                {
                                    i += 1;
                                    continue;
                                }
                        }
                    }
                    break;
                }
            }
            catch (SqlException error)
            {
                AppShared.ErrorLog("Error while Retriving Extra SubRoute" + error.ToString());
            }
            finally
            {
                // On every exit, including after a logged SqlException, the connection is closed,
                // the local reference cleared and a collection forced.
                ITSBGW.CloseConnection(myCON);
                myCON = null;
                GC.Collect();
            }
            return myDT;
        }


        #endregion
    }
}
