/*
 * Runs the write-side stored procedures for PC registration, app version, booking cancellation,
 * cancel-and-reissue, password change, feedback and passenger contact details, each through one
 * shared pattern. Every method creates a SqlConnection, passes it to OpenConnection, and builds a
 * command only when the connection comes back open. It then adds inputs with AddInParameter, and
 * outputs with AddOutParameter where needed, and returns the bool from ExecuteStoreProcedure.
 * CloseConnection runs in every finally block. BookingCancel and CancelAndInsertNewTicket read
 * AppShared.RegistrationID, and ChangePassword and CancelAndInsertNewTicket write shared AppShared
 * fields after the call.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace GalveVex
{
    public static partial class BusAgentGateway
    {

        #region InsertPcRegistrationMaster

        /// <summary>
        /// Insert Data to PC Registration Master
        /// </summary>
        /// <param name="systemName">string</param>
        /// <param name="systemProcessorID">string</param>
        /// <param name="processorName">string</param>
        /// <param name="systemDesktopName">string</param>
        /// <param name="primaryOwnerName">primaryOwnerName</param>
        /// <param name="systemRegistryName">string</param>
        /// <param name="roles">string</param>
        /// <param name="biosCharacteristics">string</param>
        /// <param name="macAddress_New">string</param>
        /// <returns>bool</returns>
        public static bool InsertRecordForPcRegister(string systemName, string systemProcessorID, string processorName, string systemDesktopName, string primaryOwnerName, string systemRegistryName, string roles, string biosCharacteristics,
            string base_bord_sno, int isActive, string companyName, string branchName, string userName, string macAddress, string macAddress_New, string appVersion, int isChild)
        {
            // Stays false when the connection fails to open or a SqlException is caught, so false
            // does not tell the caller which of those happened.
            bool result = false;

            // Declared outside the try so the finally block can close whatever connection
            // OpenConnection hands back, even when a later step throws.
            SqlConnection con = new SqlConnection();
            try
            {
                //open connection
                con = OpenConnection(con);

                // When the connection is not open, no command runs and nothing is logged; the
                // method simply returns false.
                if (con.State == ConnectionState.Open)
                {
                    // The command text is the stored procedure name, so every parameter added
                    // below must match a parameter declared by that procedure.
                    using (SqlCommand cmd = new SqlCommand("SP_Insert_PC_Register_Master", con))
                    {
                        //add store procedure parameter
                        AddInParameter(cmd, "@pcrmSystemName", SqlDbType.VarChar, systemName);
                        // All string values go in as VarChar with no explicit size here, so any
                        // length limit is left to AddInParameter and the procedure itself.
                        AddInParameter(cmd, "@pcrmSystemProcessorID", SqlDbType.VarChar, systemProcessorID);
                        AddInParameter(cmd, "@pcrmProcessorName", SqlDbType.VarChar, processorName);
                        AddInParameter(cmd, "@pcrmSystemDesktopName", SqlDbType.VarChar, systemDesktopName);
                        AddInParameter(cmd, "@pcrmPrimaryOwnerName", SqlDbType.VarChar, primaryOwnerName);
                        AddInParameter(cmd, "@pcrmSystemRegistryName", SqlDbType.VarChar, systemRegistryName);
                        AddInParameter(cmd, "@pcrmRoles", SqlDbType.VarChar, roles);
                        AddInParameter(cmd, "@pcrmBiosCaptrin", SqlDbType.VarChar, biosCharacteristics);
                        // Parameter names must match the procedure's declared names character for
                        // character, so spellings such as this one stay as they are.
                        AddInParameter(cmd, "@pcrmIsAcive", SqlDbType.Int, isActive);
                        // The base_bord_sno argument is bound to the motherboard serial parameter,
                        // not to any of the BIOS or processor fields above.
                        AddInParameter(cmd, "@pcrmMotherboard_SNo", SqlDbType.VarChar, base_bord_sno);
                        AddInParameter(cmd, "@pcrmCompanyName", SqlDbType.VarChar, companyName);
                        AddInParameter(cmd, "@pcrmBranchName", SqlDbType.VarChar, branchName);
                        AddInParameter(cmd, "@pcrmUserName", SqlDbType.VarChar, userName);

                        // Both the macAddress and macAddress_New values are sent, so the procedure
                        // receives the old and new addresses side by side.
                        AddInParameter(cmd, "@pcrmMACAddress", SqlDbType.VarChar, macAddress);
                        AddInParameter(cmd, "@pcrmMACAddress_New", SqlDbType.VarChar, macAddress_New);
                        AddInParameter(cmd, "@pcrmAppVersion", SqlDbType.VarChar, appVersion);
                        // isChild and isActive are ints rather than bools, so the caller must pass
                        // the numeric codes the procedure expects.
                        AddInParameter(cmd, "@pcrmIsChild", SqlDbType.Int, isChild);

                        //Execute store procedure
                        result = ExecuteStoreProcedure(cmd);
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception propagates to the caller
                // after the finally block has closed the connection.
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => InsertRecordForPcRegister() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            // A true result means only that ExecuteStoreProcedure reported success; this method
            // reads no output from the insert.
            return result;
        }

        #endregion

        #region BookingCancel

        /// <summary>
        /// Cancel a Specific Ticket
        /// </summary>
        /// <param name="cm_CompanyID">int</param>
        /// <param name="jm_PNRNO">int</param>
        /// <param name="btm_BookingTypeID">int</param>
        /// <param name="jm_CancelBy">int</param>
        /// <param name="jm_CancelBy_BranchID">int</param>
        /// <param name="jm_Cancel_Amount">double</param>
        /// <param name="cancelBY_ABM_BranchID">Agent BProfile</param>
        /// <param name="cancelBy_ABUM_UserID">Agent User Profile</param>
        /// <param name="cancelStatus">out int</param>
        /// <param name="modifyBranchUser">out string</param>
        /// <returns>bool</returns>
        public static bool BookingCancel(int cm_CompanyID, int jm_PNRNO, int btm_BookingTypeID, int jm_CancelBy, int jm_CancelBy_BranchID, int cancelBY_ABM_BranchID, int cancelBy_ABUM_UserID,
            double jm_Cancel_Amount, out int cancelStatus, out string modifyBranchUser)
        {
            // The result stays false unless the procedure runs, and the out values are read only
            // when it is true.
            bool result = false;
            // Out parameters must be assigned on every path, so the caller sees 0 and an empty
            // string whenever the cancel does not run or fails.
            cancelStatus = 0;
            modifyBranchUser = "";
            // Kept outside the try so the finally block can close it on every path.
            SqlConnection con = new SqlConnection();
            try
            {
                //open connection
                con = OpenConnection(con);

                // When the open fails, both outputs keep their defaults and the method returns
                // false without logging.
                if (con.State == ConnectionState.Open)
                {
                    // The using block disposes only the command; the connection is left to
                    // CloseConnection in the finally block.
                    using (SqlCommand cmd = new SqlCommand("SP_Booking_Cancel_Selected_Seat", con))
                    {
                        //add patameters
                        AddInParameter(cmd, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(cmd, "@jm_PNRNO", SqlDbType.Int, jm_PNRNO);
                        AddInParameter(cmd, "@btm_BookingTypeID", SqlDbType.Int, btm_BookingTypeID);
                        AddInParameter(cmd, "@jm_CancelBy", SqlDbType.Int, jm_CancelBy);
                        AddInParameter(cmd, "@jm_CancelBy_BranchID", SqlDbType.Int, jm_CancelBy_BranchID);
                        // The double amount is bound as SqlDbType.Decimal, so the value is
                        // converted to decimal when the command is sent.
                        AddInParameter(cmd, "@jm_Cancel_Amount", SqlDbType.Decimal, jm_Cancel_Amount);
                        // These two IDs identify the agent-side branch and user, separate from the
                        // company-side cancel IDs passed above.
                        AddInParameter(cmd, "@cancelBY_ABM_BranchID", SqlDbType.Int, cancelBY_ABM_BranchID);
                        AddInParameter(cmd, "@cancelBy_ABUM_UserID", SqlDbType.Int, cancelBy_ABUM_UserID);
                        // The registration ID comes from shared AppShared state rather than an
                        // argument, so it must be set before this method is called.
                        AddInParameter(cmd, "@pcrmRegID", SqlDbType.Int, AppShared.RegistrationID);

                        //add out paramert
                        SqlParameter paraCanceststus = AddOutParameter(cmd, "@CanceststusResult", SqlDbType.Int);
                        // The output size is 50, so the branch-user text read back is limited to
                        // 50 characters.
                        SqlParameter paraModifyBranchUser = AddOutParameter(cmd, "@ModifyBranchUser", SqlDbType.VarChar, 50);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);

                        //get output value from procedure
                        if (result)
                        {
                            // The outputs are converted only after a successful run;
                            // AppShared.ConvertToInt32 and SafeString turn the raw parameter
                            // objects into an int and a string.
                            cancelStatus = AppShared.ConvertToInt32(paraCanceststus.Value);
                            // The returned text identifies the branch user reported by the
                            // procedure, and callers receive it unchanged through the out
                            // parameter.
                            modifyBranchUser = AppShared.SafeString(paraModifyBranchUser.Value);
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // As in the other handlers, only SqlException is logged; other exception types
                // leave the method after the connection is closed.
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => BookingCancel() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            // Callers should check this bool before relying on cancelStatus, since a false result
            // leaves cancelStatus at 0.
            return result;
        }

        #endregion

        #region ChangePassword
        /// <summary>
        /// Change User Login Password
        /// </summary>
        /// <param name="cm_CompanyID">int</param>
        /// <param name="am_AgentID">int</param>
        /// <param name="cam_CompanyAgentID">int</param>
        /// <param name="new_Password">string</param>
        /// <returns>bool</returns>
        public static bool ChangePassword(int cm_CompanyID, int am_AgentID, int cam_CompanyAgentID, string new_Password)
        {
            // The result stays false when the connection fails to open or a SqlException is
            // caught.
            bool result = false;

            SqlConnection con = new SqlConnection();
            try
            {
                //open connection
                con = OpenConnection(con);

                if (con.State == ConnectionState.Open)
                {
                    // Company, agent and company-agent IDs together select the login whose
                    // password is replaced.
                    using (SqlCommand cmd = new SqlCommand("SP_ChangePassword", con))
                    {
                        //add parameters
                        AddInParameter(cmd, "@cm_CompanyID", SqlDbType.Int, cm_CompanyID);
                        AddInParameter(cmd, "@am_AgentID", SqlDbType.Int, am_AgentID);
                        AddInParameter(cmd, "@cam_CompanyAgentID", SqlDbType.Int, cam_CompanyAgentID);
                        // The new password is sent as VarChar exactly as the caller passed it;
                        // nothing in this method changes it.
                        AddInParameter(cmd, "@new_Password", SqlDbType.VarChar, new_Password);
                        
                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);

                        //set user password to varible
                        if (result)
                        {
                            // The cached password is updated only after the procedure succeeds,
                            // which keeps AppShared in step with the stored value.
                            AppShared.CurrentUserPassword = new_Password;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // On a SqlException the cached password is left unchanged, because the assignment
                // above never runs.
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => ChangePassword() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            return result;
        }
        #endregion

        #region UpdatePcRegistration

        /// <summary>
        /// Update PC Registration Master (MAC Address) To Company
        /// </summary>
        /// <param name="macAddress">string</param>
        /// <param name="guid">string</param>
        /// <returns>bool</returns>
        public static bool UpdatePcRegistrationMaster(string macAddress, string guid, int pcrmRegID)
        {
            // The result stays false when the connection does not open or the call throws a
            // SqlException.
            bool result = false;

            SqlConnection con = new SqlConnection();
            try
            {
                //open connection 
                con = OpenConnection(con);
               
                if (con.State == ConnectionState.Open)
                {
                    // Updates the MAC address of the registration row that matches the given GUID
                    // and registration ID.
                    using (SqlCommand cmd = new SqlCommand("SP_Update_MAC_Add_To_Registration", con))
                    {
                        //add parameters
                        AddInParameter(cmd, "@pcrmMACAddress", SqlDbType.VarChar, macAddress);
                        AddInParameter(cmd, "@pcrmGuid", SqlDbType.VarChar, guid);
                        // Unlike BookingCancel, the registration ID is passed in by the caller
                        // instead of being read from AppShared.
                        AddInParameter(cmd, "@pcrmRegID", SqlDbType.Int, pcrmRegID);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => UpdatePcRegistrationMaster() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            // A false result leaves the stored MAC address as it was, as far as this method can
            // tell.
            return result;
        }        

        #endregion

        #region UpdateComputerLogin_Version

        /// <summary>
        /// Update Application Version To Company
        /// </summary>
        /// <param name="appVersion">string</param>
        /// <param name="pcrmRegID">int</param>
        /// <returns>bool</returns>
        public static bool UpdateComputerLogin_Version(string appVersion, int pcrmRegID)
        {
            // The result stays false when the connection fails or the call throws a SqlException.
            bool result = false;

            SqlConnection con = new SqlConnection();
            try
            {
                //open connection 
                con = OpenConnection(con);

                if (con.State == ConnectionState.Open)
                {
                    // Writes only the app version onto the registration row selected by pcrmRegID;
                    // no other registration field is sent.
                    using (SqlCommand cmd = new SqlCommand("SP_Update_Application_Version_in_PC_registration", con))
                    {
                        //add parameters
                        AddInParameter(cmd, "@pcrmAppVersion", SqlDbType.VarChar, appVersion);
                        AddInParameter(cmd, "@pcrmRegID", SqlDbType.Int, pcrmRegID);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);
                    }
                }
            }
            catch (SqlException ex)
            {
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => UpdatePcRegistrationMaster() => " + ex.ToString());
            }
            finally
            {
                // The connection is closed whether or not the version update ran.
                CloseConnection(con);
            }

            return result;
        }

        #endregion

        #region CancelAndInsert

        /// <summary>
        /// Cancel & Insert New Ticket
        /// </summary>
        /// <param name="paraJM_PNRNo">int</param>
        /// <param name="paraSeatNos">string</param>
        /// <param name="JM_JourneyStartTime">string</param>
        /// <param name="arrangementID">int</param>
        /// <param name="jm_cancel_Amount">double</param>
        /// <param name="paraMessage">out string</param>
        /// <returns>bool</returns>
        public static bool CancelAndInsertNewTicket(int paraJM_PNRNo, string paraSeatNos, string JM_JourneyStartTime, int arrangementID, double jm_cancel_Amount, out string paraMessage)
        {
            // Returned to the caller, who should also read paraMessage when this is true.
            bool result = false;
            // Empty unless the procedure succeeds and returns a message.
            paraMessage = "";

            SqlConnection con = new SqlConnection();

            // Unlike the methods above, this try block is paired with a catch that takes every
            // exception and writes no log.
            try
            {
                //open connection
                con = OpenConnection(con);
                // When the connection does not open, none of the shared AppShared flags below are
                // touched.
                if (con.State == ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("SP_Cancel_And_Insert", con))
                    {
                        //add store procedure parameter
                        AddInParameter(cmd, "@jm_PNRNO", SqlDbType.Int, paraJM_PNRNo);
                        // Seat numbers travel as a single VarChar string, so any separator format
                        // is whatever the procedure parses.
                        AddInParameter(cmd, "@paraSeatNos", SqlDbType.VarChar, paraSeatNos);
                        AddInParameter(cmd, "@JM_JourneyStartTime", SqlDbType.VarChar, JM_JourneyStartTime);
                        AddInParameter(cmd, "@arrangementID", SqlDbType.Int, arrangementID);
                        AddInParameter(cmd, "@jm_cancel_Amount", SqlDbType.Decimal, jm_cancel_Amount);
                        // The registration ID again comes from AppShared.RegistrationID, so it
                        // must be set before this call.
                        AddInParameter(cmd, "@pcrmRegID", SqlDbType.Int, AppShared.RegistrationID);                                               
                        //add out parameters
                        SqlParameter paraMessageOutput = AddOutParameter(cmd, "@messageOutput", SqlDbType.VarChar, 20);
                        // The three flag outputs are VarChar(10) text that
                        // AppShared.ConvertToBoolean turns into bools after the call.
                        SqlParameter paraIsRouteTimeInActive_Output = AddOutParameter(cmd, "@isRouteTimeInActive_Output", SqlDbType.VarChar, 10);
                        SqlParameter paraIsArrangementChanged_Output = AddOutParameter(cmd, "@IsArrangementChanged_Output", SqlDbType.VarChar, 10);
                        SqlParameter paraIsTimeChanged_Output = AddOutParameter(cmd, "@IsTimeChanged_Output", SqlDbType.VarChar, 10);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);

                        //set value for print ticket
                        AppShared.PrintTicket = true;

                        //reset time active message
                        AppShared.IsRouteTimeInActive = false;

                        //excute command and get output parameter value
                        if (result)
                        {
                            // The outputs are read only when the procedure reports success.
                            paraMessage = AppShared.SafeString(paraMessageOutput.Value);
                            AppShared.IsRouteTimeInActive = AppShared.ConvertToBoolean(paraIsRouteTimeInActive_Output.Value);
                            // IsArrangementChanged and IsTimeChanged are not reset beforehand, so
                            // on failure they keep their previous values.
                            AppShared.IsArrangementChanged = AppShared.ConvertToBoolean(paraIsArrangementChanged_Output.Value) == true;
                            AppShared.IsTimeChanged = AppShared.ConvertToBoolean(paraIsTimeChanged_Output.Value) == true;
                        }
                        else
                        {
                            // The failure path shows a modal error dialog from this data-access
                            // method, so callers should not show a second message for the same
                            // failure.
                            string errorMessage = "Cancel not successfully due to network error,\nPlease try again...";
                            ITSMessageBox.Show(errorMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Because every exception is caught silently, the caller learns of a failure only
                // through the returned bool and the untouched outputs.
                CloseConnection(con);
            }

            return result;
        }

        #endregion

        #region Insert FeedBack
        /// <summary>
        /// Insert Passenger FeedBack
        /// </summary>
        /// <param name="paraCm_CompanyID">int</param>
        /// <param name="paraBM_BranchID">int</param>
        /// <param name="paraBUM_BranchUserID">int</param>
        /// <param name="paraSubject">string</param>
        /// <param name="paraFeeddbackDetails">string</param>
        /// <param name="paraAM_AgentID">int</param>
        /// <param name="paraABM_BranchID">int</param>
        /// <param name="paraABUM_UserID">int</param>
        /// <returns>bool</returns>
        public static bool InsertFeedBack(int paraCm_CompanyID, int paraBM_BranchID, int paraBUM_BranchUserID, string paraSubject, string paraFeeddbackDetails,
            int paraFeedBackType, int paraAM_AgentID, int paraABM_BranchID, int paraABUM_UserID)
        {
            // The result stays false when the connection does not open or any exception is caught.
            bool result = false;

            SqlConnection con = new SqlConnection();

            try
            {
                //open connection
                con = OpenConnection(con);

                if (con.State == ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand("SP_InsertNewFeedBackInBookingAgent", con))
                    {
                        //add db parameters to insert feedback
                        AddInParameter(cmd, "@cm_CompanyID", paraCm_CompanyID);
                        AddInParameter(cmd, "@bm_BranchID", paraBM_BranchID);
                        AddInParameter(cmd, "@bum_BranchUserID", paraBUM_BranchUserID);
                        // The details and subject are added in a different order from the method's
                        // arguments, which is harmless because parameters bind by name.
                        AddInParameter(cmd, "@fbm_FeedbackDetails", paraFeeddbackDetails);
                        AddInParameter(cmd, "@fbm_Subject", paraSubject);
                        AddInParameter(cmd, "@fbm_FeedbackType", paraFeedBackType);

                        // These three values carry the agent, agent branch and agent user that go
                        // with the company-side IDs above.
                        AddInParameter(cmd, "@am_AgentID", paraAM_AgentID);
                        AddInParameter(cmd, "@abm_BranchID", paraABM_BranchID);
                        AddInParameter(cmd, "@abum_UserID", paraABUM_UserID);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Here the catch takes any Exception, so non-SQL errors are logged and turned into
                // a false result instead of propagating.
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => InsertFeedBack() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            return result;
        }
        #endregion

        #region update Passenger Email ID

        /// <summary>
        /// Update Passenger EmailID if Booking By Agent 
        /// </summary>
        /// <param name="paraJM_PNRNO">int</param>
        /// <param name="paraJM_EmailID">string</param>
        /// <param name="paraJM_Phone1">string</param>
        /// <returns>bool</returns>
        public static bool UpdatePassengerEmailID(int paraJM_PNRNO, string paraJM_EmailID, string paraJM_Phone1)
        {
            bool result = false;

            SqlConnection con = new SqlConnection();

            try
            {
                //open connection
                con = OpenConnection(con);

                if (con.State == ConnectionState.Open)
                {
                    // Sets the email ID and first phone number recorded against the given PNR in
                    // one procedure call.
                    using (SqlCommand cmd = new SqlCommand("SP_Update_Email_SMS", con))
                    {
                        //add parameter
                        AddInParameter(cmd, "@jm_PNRNO", paraJM_PNRNO);
                        AddInParameter(cmd, "@jm_EmailID", paraJM_EmailID);
                        // Both contact values are always sent, so a caller changing only one must
                        // still pass the current value of the other.
                        AddInParameter(cmd, "@jm_Phone1", paraJM_Phone1);

                        //execute store procedure
                        result = ExecuteStoreProcedure(cmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, and the method then returns false.
                AppShared.ErrorLog("GalveVex. =>  ITSBGW.cs => UpdatePassengerEmailID() => " + ex.ToString());
            }
            finally
            {
                CloseConnection(con);
            }

            return result;
        }

        #endregion               
    }
}
