/*
 * Data access helpers for SQL Server, visible project-wide through the global usings and the
 * ITSBGW alias. The connection string is rebuilt from AppShared's current database settings on
 * every read, OpenConnection opens it and records AppShared.OnDatabase from the host name, and
 * CloseConnection closes and disposes it. The ExecuteStoreProcedure and GetDataTable overloads
 * that take a string open and close their own connection, while the SqlCommand overloads run on
 * the connection the caller put on the command. Failures are logged through AppShared.ErrorLog and
 * swallowed, giving false or an empty table or set; the out overloads also report through
 * IsRetryError whether another attempt makes sense. AddInParameter and AddOutParameter fill a
 * command's parameters before it runs.
 */
global using ITSBGW = GalveVex.BusAgentGateway;
global using GarlaNex;
global using TelsaRio.Class.PROP;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GalveVex
{
    public static partial class BusAgentGateway
    {
       
        static string ConnectionString
        {
            get
            {
                // The string is rebuilt on every read, so a change to CurrentDatabase applies to
                // the next OpenConnection. The database name comes from CurrentDatabase only when
                // DomainName equals "BRASATIA"; any other domain gets the fixed name.
                string cs = "";
                // Currentexe_assemblyInfo is spliced in with no key of its own, so its text has to
                // carry its own key=value pairs. Workstation ID and Application Name are the host
                // and program names SQL Server records for the session.
                cs = "Server=" + AppShared.CurrentDatabase.HostName + ";Database="
                    + (AppShared.DomainName == "BRASATIA" ?   AppShared.CurrentDatabase.Name : "ewaccc")+ ";User Id="+ AppShared.CurrentDatabase.User +";Password=" + 
                    AppShared .CurrentDatabase.Password + ";"+AppShared.Currentexe_assemblyInfo+";Workstation ID=" + AppShared.SafeString(AppShared.RegistrationID) +
                    ";Application Name=" + AppShared .SafeString(AppShared .Agent_ID) ;
                return cs;
            }
        }

        /// <summary>
        /// The connection passed in is never used; it is replaced by a new one built from
        /// ConnectionString. On a SqlException the user picks Retry or Cancel. Retry repeats the
        /// whole open recursively for as long as it keeps failing, and Cancel ends the process, so
        /// a call that returns normally has an open connection. Exceptions other than SqlException
        /// are not caught here and reach the caller.
        /// </summary>
        public static SqlConnection OpenConnection(SqlConnection paraSQLCon)
        {
            try
            {
                GC.Collect();
                paraSQLCon = new SqlConnection(BusAgentGateway.ConnectionString);
                paraSQLCon.Open();
                // Both sides are upper-cased, so the host test is a case-insensitive substring
                // match. A host that matches neither the production name nor the test names leaves
                // OnDatabase at its previous value.
                if (AppShared.CurrentDatabase.HostName.ToUpper().Contains("live-db-server.example".ToUpper()))
                {
                    AppShared.OnDatabase = AppShared.ConnectionType.Production;
                }
                else if (AppShared.CurrentDatabase.HostName.ToUpper().Contains("203.0.113.15".ToUpper()) || AppShared.CurrentDatabase.HostName.ToUpper().Contains("test-db-server.example".ToUpper()))
                {
                    AppShared.OnDatabase = AppShared.ConnectionType.UAT;
                }
            }
            catch (SqlException sex)
            {
                string s = sex.ToString();
                string a = "It seems that system is unable to connect with database server.\r\nPlease check the network connectivity and may also verify the availability of database server then Retry.";
                if (ITSMessageBox.Show(a, AppShared.MessageTitle, ITSMessageBox.MessageButtons.RetryCancel, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Error) == ITSMessageBox.DialogResult.Retry)
                {
                    // Retry calls FetchServerDate and then opens a new connection for this call.
                    FetchServerDate();
                    paraSQLCon = OpenConnection(paraSQLCon);
                }
                else
                {
                    // Exit asks the message loop to close, and Kill then ends the process at once,
                    // so nothing after the failed open runs.
                    Application.Exit();
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
            return paraSQLCon;
        }

        /// <summary>
        /// A null connection is skipped, which the finally blocks rely on when OpenConnection threw
        /// before assigning. Only an open connection is closed, but any non-null one is disposed,
        /// so callers must not use it again afterwards.
        /// </summary>
        public static void CloseConnection(SqlConnection paraSQLCon)
        {
            try
            {
                if (paraSQLCon != null)
                {
                    if (paraSQLCon.State == ConnectionState.Open)
                    {
                        paraSQLCon.Close();
                    }
                    paraSQLCon.Dispose();
                    paraSQLCon = null;
                }
                GC.Collect();
            }
            catch (SqlException sex)
            {
                GC.Collect();
                AppShared.ErrorLog("Problem in CloseConection :" + sex.ToString());
            }
        }

        /// <summary>
        /// paraQry is run as the name of a stored procedure, not as SQL text, with no parameters. A
        /// CommandTimeout of 0 waits without limit. The result is true only when ExecuteNonQuery
        /// completed, and any exception is logged and gives false.
        /// </summary>
        public static bool ExecuteStoreProcedure(String paraQry)
        {
            bool flag = false;
            SqlConnection con = null;
            try
            {
                con = new SqlConnection();
                con = OpenConnection(con);
                if (con.State == ConnectionState.Open)
                {
                    SqlCommand cmd = new SqlCommand(paraQry, con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in Executing SP " + paraQry + "" + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }
            return flag;
        }

        /// <summary>
        /// The command's connection must already be open, because ExecuteNonQuery does not open it
        /// and this method neither opens nor closes it. The CommandType and CommandTimeout set on
        /// the caller's command are overwritten.
        /// </summary>
        public static bool ExecuteStoreProcedure(SqlCommand paraCmd)
        {
            bool flag = false;
            try
            {
                paraCmd.CommandType = CommandType.StoredProcedure;
                paraCmd.CommandTimeout = 0;
                paraCmd.ExecuteNonQuery();
                flag = true;
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in Executing SP " + paraCmd.CommandText + "" + ex.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Reads only the first result set of the procedure named by paraQry. An error leaves dt
        /// empty or partly filled, which looks the same as a procedure that returns no rows, so
        /// only the log tells them apart.
        /// </summary>
        public static DataTable GetDataTable(String paraQry)
        {
            DataTable dt = new DataTable();
            SqlConnection con = null;
            try
            {
                con = new SqlConnection();
                con = OpenConnection(con);
                if (con.State == ConnectionState.Open)
                {
                    SqlCommand cmd = new SqlCommand(paraQry, con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in GetDataTable Qry:" + paraQry + "" + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }
            return dt;
        }

        /// <summary>
        /// Unlike ExecuteStoreProcedure(SqlCommand), the connection may be closed here: Fill opens
        /// a closed connection for the read and closes it again, and it leaves an already open one
        /// open.
        /// </summary>
        public static DataTable GetDataTable(SqlCommand paraCmd)
        {
            DataTable dt = new DataTable();
            try
            {
                paraCmd.CommandType = CommandType.StoredProcedure;
                paraCmd.CommandTimeout = 0;
                using (SqlDataAdapter adapter = new SqlDataAdapter(paraCmd))
                {
                    adapter.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in GetDataTable Qry:" + paraCmd.CommandText + "" + ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Same as the overload above, except that the caller picks the command type, so
        /// CommandText may be plain SQL when paraCommndType is CommandType.Text.
        /// </summary>
        public static DataTable GetDataTable(SqlCommand paraCmd, CommandType paraCommndType)
        {
            DataTable dt = new DataTable();
            try
            {
                paraCmd.CommandType = paraCommndType;
                paraCmd.CommandTimeout = 0;
                using (SqlDataAdapter adapter = new SqlDataAdapter(paraCmd))
                {
                    adapter.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in GetDataTable Qry:" + paraCmd.CommandText + "" + ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Command timeout, in seconds, of the calls that report a timeout; InsertBooking raises it
        /// by SP_TIMEOUT_INCREMENT before it retries.
        /// </summary>
        public static int SP_TIMEOUT = AppConstants.SP_PARAM.SP_TIMEOUT_INCREMENT;

        /// <summary>
        /// Names of the result sets that callers read by name, in the order the procedure returns
        /// them. Sets past the listed names keep their default names (Table1, Table2 ...).
        /// </summary>
        static readonly System.Collections.Generic.Dictionary<string, string[]> ResultSetNames = new System.Collections.Generic.Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "spGenerateAgent_AllXML", new[] { "tblAgentUsers", "tblRTPickUpDrop", "tblCompanyMarquee", "tblITSMarquee", "tblBusArrangement", "tblBooingType", "tblStopBooking", "tblMinutes4Route", "tblExtraRouteRuleForAll", "tblState", "tblExtraSubRouteRuleForAll", "tblIDProof", "tblOtherStateTax",
                "tblRTToCity", "tblRTService", "tblRTRoute", "tblRTCompany", "Seats", "Color_Master" } },
            { "BSP_Validate_Re_Arrange_Seat_CountNew", new[] { "FareDetail" } }
        };

        /// <summary>
        /// True for the failures worth another attempt: a command timeout or a broken connection.
        /// </summary>
        static bool IsRetryError(SqlException paraEx)
        {
            // Number -2 is the client-side timeout, and Class 20 or above is a severity at which
            // the server drops the connection. For example, a deadlock victim (error 1205, class
            // 13) gives false.
            return paraEx.Number == -2 || paraEx.Class >= 20;
        }

        /// <summary>
        /// Unlike the other overloads, this one uses SP_TIMEOUT instead of 0, so a slow procedure
        /// ends in a SqlException with Number -2 and paraIsTimeout true. Because paraIsTimeout
        /// comes from IsRetryError, it is also true for severity 20+ errors, and it stays false for
        /// exceptions that are not SqlException.
        /// </summary>
        public static bool ExecuteStoreProcedure(SqlCommand paraCmd, out bool paraIsTimeout)
        {
            bool flag = false;
            paraIsTimeout = false;
            try
            {
                paraCmd.CommandType = CommandType.StoredProcedure;
                paraCmd.CommandTimeout = SP_TIMEOUT;
                paraCmd.ExecuteNonQuery();
                flag = true;
            }
            catch (SqlException sex)
            {
                paraIsTimeout = IsRetryError(sex);
                AppShared.ErrorLog("Problem in Executing SP " + paraCmd.CommandText + "" + sex.ToString());
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in Executing SP " + paraCmd.CommandText + "" + ex.ToString());
            }
            return flag;
        }

        public static DataTable GetDataTable(SqlCommand paraCmd, out bool paraIsDBError)
        {
            return GetDataTable(paraCmd, CommandType.StoredProcedure, out paraIsDBError);
        }

        /// <summary>
        /// With CommandTimeout 0 the command itself never times out. A true paraIsDBError therefore
        /// comes from a dropped connection or, when Fill opens the connection, a connect timeout.
        /// Other SQL errors, such as a bad parameter, leave it false even though the table comes
        /// back empty.
        /// </summary>
        public static DataTable GetDataTable(SqlCommand paraCmd, CommandType paraCommndType, out bool paraIsDBError)
        {
            DataTable dt = new DataTable();
            paraIsDBError = false;
            try
            {
                paraCmd.CommandType = paraCommndType;
                paraCmd.CommandTimeout = 0;
                using (SqlDataAdapter adapter = new SqlDataAdapter(paraCmd))
                {
                    adapter.Fill(dt);
                }
            }
            catch (SqlException sex)
            {
                paraIsDBError = IsRetryError(sex);
                AppShared.ErrorLog("Problem in GetDataTable Qry:" + paraCmd.CommandText + "" + sex.ToString());
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in GetDataTable Qry:" + paraCmd.CommandText + "" + ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// All result sets of the procedure, named from ResultSetNames where callers read them by
        /// name. Like GetDataTable, a failure returns what was read so far, never null.
        /// </summary>
        public static DataSet GetDataSet(SqlCommand paraCmd, out bool paraIsDBError)
        {
            DataSet ds = new DataSet();
            paraIsDBError = false;
            try
            {
                paraCmd.CommandType = CommandType.StoredProcedure;
                paraCmd.CommandTimeout = 0;
                using (SqlDataAdapter adapter = new SqlDataAdapter(paraCmd))
                {
                    string[] names;
                    // The lookup is by CommandText and ignores case through the dictionary's
                    // comparer. An unlisted procedure keeps the default names Table, Table1 and so
                    // on.
                    if (ResultSetNames.TryGetValue(paraCmd.CommandText, out names))
                    {
                        for (int i = 0; i < names.Length; i++)
                        {
                            // The adapter names the sets Table, Table1, Table2 and so on. For
                            // spGenerateAgent_AllXML, set 0 maps Table to tblAgentUsers and set 18
                            // maps Table18 to Color_Master. If a procedure returns fewer sets than
                            // listed, the extra mappings simply go unused.
                            adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, names[i]);
                        }
                    }
                    adapter.Fill(ds);
                }
            }
            catch (SqlException sex)
            {
                paraIsDBError = IsRetryError(sex);
                AppShared.ErrorLog("Problem in GetDataSet Qry:" + paraCmd.CommandText + "" + sex.ToString());
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Problem in GetDataSet Qry:" + paraCmd.CommandText + "" + ex.ToString());
            }
            return ds;
        }

        /// <summary>
        /// The explicit SqlDbType sends the value as that type instead of one inferred from its CLR
        /// type. Pass DBNull.Value for SQL NULL, since a C# null is not sent as NULL.
        /// </summary>
        public static void AddInParameter(SqlCommand paraCmd, string paraName, SqlDbType paraSqlDbType, Object paraValue)
        {
            try
            {
                SqlParameter sParam = new SqlParameter();
                sParam.ParameterName = paraName;
                sParam.Value = paraValue;
                sParam.SqlDbType = paraSqlDbType;
                sParam.Direction = ParameterDirection.Input;
                SqlParameter sRtnVal = paraCmd.Parameters.Add(sParam);
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog("Problem in AddInParameter :" + sex.ToString());
            }
        }

        /// <summary>
        /// AddWithValue infers the SqlDbType from the value's CLR type; for example, a string
        /// becomes NVarChar sized to its own length.
        /// </summary>
        public static void AddInParameter(SqlCommand paraCmd, string paraName, Object paraValue)
        {
            try
            {
                SqlParameter sRtnVal = paraCmd.Parameters.AddWithValue(paraName, paraValue);

            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog("Problem in AddInParameter :" + sex.ToString());
            }
        }

        /// <summary>
        /// The returned parameter is the same object added to the command, so its Value can be read
        /// once the command has run. paraSize is the maximum length for variable-length types such
        /// as VarChar.
        /// </summary>
        public static SqlParameter AddOutParameter(SqlCommand paraCmd, string paraName, SqlDbType paraSqlDbType, int paraSize)
        {
            SqlParameter sRtn = new SqlParameter();
            try
            {
                sRtn.ParameterName = paraName;
                sRtn.SqlDbType = paraSqlDbType;
                sRtn.Size = paraSize;
                sRtn.Direction = ParameterDirection.Output;
                SqlParameter sRtnVal = paraCmd.Parameters.Add(sRtn);
            }
            catch (SqlException sex)
            {
                AppShared.ErrorLog("Problem in AddOutParameter :" + sex.ToString());
            }
            return sRtn;
        }

        /// <summary>
        /// No Size is set, and there is no try/catch, so a failure to add reaches the caller.
        /// Fixed-size types such as Int or DateTime suit this overload, while variable-length
        /// output types need the overload above.
        /// </summary>
        public static SqlParameter AddOutParameter(SqlCommand paraCmd, string paraName, SqlDbType paraSqlDbType)
        {
            SqlParameter sRtn = new SqlParameter();
            sRtn.ParameterName = paraName;
            sRtn.SqlDbType = paraSqlDbType;
            sRtn.Direction = ParameterDirection.Output;
            SqlParameter sRtnVal = paraCmd.Parameters.Add(sRtn);
            return sRtn;
        }
    }
}
