/*
 * Opens a SQL Server connection whose server, database and login are read at runtime from a
 * settings row, runs stored procedures over it and records successful connections. The connection
 * string is rebuilt from the first DataGetConnection value of tblItsService each time a connection
 * opens. The static connection field is shared, so OpenConnection must run before ExecuteCommand
 * and CloseConnection after it. UpdateDBConnectSuccessLog follows that order: it opens, runs one
 * procedure and closes in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;

namespace GarlaNex
{
    public static class DBConnect
    {
        #region Variable needed for SQL server connection
        /// <summary>
        /// Shared by every method here: OpenConnection replaces it with a new instance on each
        /// call, and ExecuteCommand binds commands to whichever instance it currently holds.
        /// </summary>
        static SqlConnection MyConnection;
        static SqlCommand MyCommand;

        static string connString
        {
            get
            {
                string connectionString = "";
               
                string uID = "";
                string pwd = "";

                string server = "";
                string db = "";

                // Only the first row is read. With no rows the property returns an empty string,
                // so the Open call in OpenConnection fails and its catch logs the error.
                DataTable dataGetConnection = ITSBGW.GetDataTable("SELECT DataGetConnection FROM tblItsService");
                if (dataGetConnection.Rows.Count > 0)
                {
                    string strDataGetConnection = AppShared.SafeString(dataGetConnection.Rows[0]["DataGetConnection"]);

                    string[] connectionStrings = strDataGetConnection.Split(new char[] { '\n' });
                    if (connectionStrings != null)
                    {
                        for (int i = 0; i < connectionStrings.Length; i += 1)
                        {
                            // With a single line, only the server is set, and the database and
                            // login stay empty.
                            if (connectionStrings.Length == 1){
                                if (i == 0)
                                {
                                    //SERVER
                                    server = connectionStrings[i].ToString().Trim();
                                }
                                if (i == 1)
                                {
                                    //DATABASE
                                    db = connectionStrings[i].ToString().Trim();
                                }
                                if (i == 2)
                                {
                                    uID = connectionStrings[i].ToString().Trim();
                                }
                                if (i == 3)
                                {
                                    pwd = connectionStrings[i].ToString().Trim();
                                }
                            }
                            else if (connectionStrings.Length >= 2){
                                if (i == 0)
                                {
                                    //FIRST SERVER IP, PORT
                                    server = connectionStrings[i].ToString().Trim() + "," + connectionStrings[i + 1].ToString().Trim();
                                }
                                if (i == 2)
                                {
                                    //DATABASE
                                    db = connectionStrings[i].ToString().Trim();
                                }
                                if (i == 3)
                                {
                                    uID = connectionStrings[i].ToString().Trim();
                                }
                                if (i == 4)
                                {
                                    pwd = connectionStrings[i].ToString().Trim();
                                }
                            }
                        }
                    }
                    // The client connects over TCP to the server address given.
                    string[] connstrbuilder = {
						"server=",
						server,
						";initial catalog=",
						db,
						";user id=",
						uID,
						";password=",
						pwd
					};
                    // Pieces that were not found keep their keys with empty values rather than
                    // being left out.
                    connectionString = string.Concat(connstrbuilder);
                }
                return connectionString;
            }
        }
        #endregion

        #region Function to open Connection to SQL server
        public static bool OpenConnection()
        {
            try
            {
                System.GC.Collect();
                MyConnection = new SqlConnection(connString);
                MyConnection.Open();
            }
            catch (Exception ex)
            {
                //Insert Connection Err Log
                ITSBGW.InsertDBConnectErrLog(AppShared.RegistrationID, "[DB_Connect_ERR]" + ex.ToString(), Environment.MachineName);
            }
            // True only when the new connection actually opened; a failure is logged with the
            // registration ID and machine name instead of being thrown.
            return MyConnection != null && MyConnection.State == ConnectionState.Open;
        }
        #endregion

        #region Function to Close the Connection to SQL server

        public static void CloseConnection()
        {
            try
            {
                // Any exception here is swallowed, so callers can call this unconditionally, as
                // the finally block in UpdateDBConnectSuccessLog does even when the open failed.
                MyConnection.Close();
                MyConnection.Dispose();
                GC.Collect();
            }
            catch
            {
               GC.Collect();
            }
        }

        #endregion

        #region Function to Execute Command
        public static bool ExecuteCommand(SqlCommand paraCmd)
        {
            bool bResult = false;
            try
            {
                // Relies on OpenConnection having run first; every command is treated as a stored
                // procedure name with a 90-second timeout.
                paraCmd.Connection = MyConnection;
                paraCmd.CommandType = CommandType.StoredProcedure;
                paraCmd.CommandTimeout = 90;
                paraCmd.ExecuteNonQuery();
                bResult = true;
            }
            catch 
            {}
            // Any failure, including a closed or missing connection, simply yields false with
            // nothing logged.
            return bResult;
        }

        /// <summary>
        /// Returns false if either the open or the procedure call fails, and the shared connection
        /// is closed in every case.
        /// </summary>
        public static bool UpdateDBConnectSuccessLog(int paraRegID, string paraMsg, string paraHostName) {
            bool noErr = false;
            try
            { 
                noErr = OpenConnection();
                if (noErr) {
                    using (MyCommand = new SqlCommand("ITS_UPDATE_DBCONNECT_SUCCESS_LOG")) {
                    ITSBGW.AddInParameter(MyCommand,"@Host", SqlDbType.VarChar, paraHostName);
                    ITSBGW.AddInParameter(MyCommand,"@RegID", SqlDbType.Int, paraRegID);
                    // The timestamp is sent as text in the local culture's default date format,
                    // not as a SQL date type.
                    ITSBGW.AddInParameter(MyCommand,"@LogDateTime", SqlDbType.VarChar, DateTime.Now.ToString());
                    ITSBGW.AddInParameter(MyCommand,"@Message", SqlDbType.VarChar, paraMsg);
                    noErr = ExecuteCommand(MyCommand); }
                }
            } catch (Exception ex){ AppShared.ErrorLog("[UpdateDBConnectSuccessLog] - " + ex.ToString()); } 
            finally {
                CloseConnection();
            }
            return noErr;
        }
        #endregion
	}
}
