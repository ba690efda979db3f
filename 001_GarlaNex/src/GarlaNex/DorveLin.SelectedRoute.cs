/*
 * Helper methods for the route-booking form. Lookups copy a cached DataTable, narrow it with a
 * RowFilter, turn the view into a new table and read only its first row, so the cached tables
 * themselves are never filtered. GetSelectedRouteDetails reads selectedRouteVars before it
 * replaces it, so the previous selection feeds the new one. CheckCanModifyTicket combines a
 * ticket's status and booking mode with the rights of the ticket's own company. CalculateSeatLeft
 * rewrites seat text and counts row by row and returns a sorted copy of the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Returns true only if the first row whose ART_ID equals strART_ID has
        /// ARAD_isThresholdLimit = 1. If no row matches or an error occurs, it returns false.
        /// strART_ID is put into the RowFilter as it stands, so it must be a numeric literal, or
        /// the filter throws and the method returns false.
        /// </summary>
        bool IsConditionMet(string strART_ID)
        {
            bool IsThresholdLimit = false;
            try
            {
                // The copy keeps the RowFilter off the shared table's DefaultView, which other
                // code could otherwise see filtered.
                DataTable dtq = c819b6d70f14a0e00c643e365363e63e9.Copy();
                dtq.DefaultView.RowFilter = "ART_ID=" + strART_ID;
                // ToTable builds a new table that holds only the rows passing the filter, so
                // Rows[0] below is the first match in view order.
                dtq = dtq.DefaultView.ToTable();
                if (dtq.Rows.Count > 0)
                {
                    IsThresholdLimit = AppShared.ConvertToInt32(dtq.Rows[0]["ARAD_isThresholdLimit"]) == 1 ? true : false;                    
                }
            }
            catch (Exception ex) { AppShared.ErrorLog("GBL_M_RouteTime.cs:IsConditionMet:" + ex.ToString()); }
            return IsThresholdLimit;
        }
        /// <summary>
        /// Builds the booking variables for the timing chosen in cmb_RouteTimeCount and also stores
        /// them in selectedRouteVars. If no row matches, only JM_JourneyStartDate
        /// is set on the new object, and that object still replaces the stored one.
        /// </summary>
        PROP_CurBookingVars GetSelectedRouteDetails()
        {
            PROP_CurBookingVars tvars = new PROP_CurBookingVars();
            DataTable SelectedRouteTime = dtRouteTimes.Copy();
            // SelectedValue is converted to an int before it goes into the filter. An empty or
            // non-numeric selection therefore becomes a number rather than breaking the filter
            // expression, and most likely matches no row.
            SelectedRouteTime.DefaultView.RowFilter = "RT_RouteTimeID = " + AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
            SelectedRouteTime = SelectedRouteTime.DefaultView.ToTable();
            // Set before the row check so the start date is present even when no timing matches.
            tvars.JM_JourneyStartDate = dtp_date.Value;
            if (SelectedRouteTime.Rows.Count > 0)
            {
                tvars.CM_CompanyID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["CM_CompanyID"]);
                tvars.CompanyAgentID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["CompanyAgentId"]);
                tvars.CompanyCode = AppShared.SafeString(SelectedRouteTime.Rows[0]["CM_CompanyCode"]);
                tvars.CompanyName = AppShared.SafeString(SelectedRouteTime.Rows[0]["CM_CompanyName"]);
                tvars.JM_JourneyCityTime = AppShared.SafeString(SelectedRouteTime.Rows[0]["JM_JourneyCityTime"]);
                tvars.JM_JourneyStartDate = dtp_date.Value;
                // Uses the form's company-hour date, not the picker date, so the two can differ.
                tvars.CompanyDayHourDate = DateByCompanyHour;
                tvars.JM_JourneyStartTime = AppShared.SafeString(SelectedRouteTime.Rows[0]["JM_JourneyStartTime"]);
                tvars.RM_RouteID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RM_RouteID"]);
                tvars.RT_RouteTimeID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RT_RouteTimeID"]);
                tvars.RTM_FromCityID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RTM_FromCityID"]);
                tvars.RTM_ToCityID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RTM_ToCityID"]);
                tvars.RTM_ISSameDay = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RTM_ISSameDay"]);
                tvars.RouteNameDisplay = AppShared.SafeString(SelectedRouteTime.Rows[0]["RouteNameDisplay"]);
                tvars.RT_BusCategoryID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RT_BusCategoryID"]);
                tvars.RT_IsServiceTax = AppShared.ConvertToBoolean(SelectedRouteTime.Rows[0]["RT_IsServiceTax"]);
                tvars.MainArragementID = selectedRouteVars.MainArragementID;
                // Rights are built for the company of the selected timing, not for the logged-in
                // company.
                tvars.CurrentAgentRIGHTS = AppShared.SetUserRights(tvars.CM_CompanyID);
                tvars.RT_RouteType = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["RT_RouteType"]);
                tvars.JM_BookedBy_CM_CompanyID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["JM_BookedBy_CM_CompanyID"]);
                tvars.FromCityStateID = AppShared.ConvertToInt32(SelectedRouteTime.Rows[0]["FromCityStateID"]);
            }
            selectedRouteVars = tvars;
            return tvars;
        }
        private void RunADLABSEXE(Object sender, EventArgs ae)
        {
            // Does nothing unless the report feature is visible.
            if (AppShared.ADLABSVISIBLE)
            {
                try
                {
                    if (AppShared.ADLABSURL != "")
                    {
                        // Both ids are encrypted with the shared key before they go into the query
                        // string, so they are never sent as plain numbers.
                        string a = AppShared.EncryptString(AppShared.Company_Id.ToString(), AppShared.SecretKey);
                        string u = AppShared.EncryptString(AppShared.Agent_ID.ToString(), AppShared.SecretKey);
                        // URL-encoding escapes characters such as '+', '/' or '=' that encrypted
                        // text may contain and that would otherwise change how the query string is
                        // parsed.
                        a = System.Web.HttpUtility.UrlEncode(a);
                        u = System.Web.HttpUtility.UrlEncode(u);
                        string t = "/login?cId=" + a + "&uId=" + u + "&today=1";
                        System.Diagnostics.Process proc = new System.Diagnostics.Process();
                        // With UseShellExecute, the system opens the URL in its default handler
                        // instead of running it as an executable.
                        proc.StartInfo.UseShellExecute = true;
                        proc.StartInfo.FileName = AppShared.ADLABSURL + t;
                        proc.Start();
                    }
                    else
                    {
                        ITSMessageBox.Show("Please add the Obletix URL to run Obletix ITS Report", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure to build or start the link is shown to the user rather than
                    // logged.
                    ITSMessageBox.Show(ex.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                }
            }
        }
        private void CHANGECURSORTYPE(Object sender, EventArgs ae)
        {
            // Sets the hand cursor on the whole form; CHANGEBACKTOOLTIP restores the default one.
            this.Cursor = Cursors.Hand;
        }
        private void CHANGEBACKTOOLTIP(Object sender, EventArgs ae)
        {
            this.Cursor = Cursors.Default;
        }
        private bool CheckCanModifyTicket(string TicketNo)
        {
            bool blModifyTicket = false;
            // Rows[0] is read below without a count check, so an unknown PNR throws here and
            // nothing in this method catches it.
            DataTable dtPNRDetails = ITSBGW.FetchAllBookingDataByPNRNO(AppShared.ConvertToInt32(TicketNo), AppShared.Agent_ID);
            AppShared.AgentRights CheckRights= new AppShared.AgentRights();
            // Rights come from the company that owns the ticket, not from the current agent's
            // company.
            CheckRights = AppShared.SetUserRights(AppShared.ConvertToInt32(dtPNRDetails.Rows[0]["CM_CompanyID"]));
            // Only OPEN, BLOCK or HOLD tickets can be modified; any other status returns false.
            if (dtPNRDetails.Rows[0]["JM_BookingStatus"].ToString() == "OPEN" || (dtPNRDetails.Rows[0]["JM_BookingStatus"].ToString() == "BLOCK" || dtPNRDetails.Rows[0]["JM_BookingStatus"].ToString() == "HOLD"))
            {
                // The mode checks are independent, exact, case-sensitive string matches. A mode
                // matching none of the three keeps false.
                if (dtPNRDetails.Rows[0]["JBM_BookingMode"].ToString()==Constants.BookingTypes.AGENT)
                {
                    blModifyTicket = CheckRights.ModifyAgentTKT;
                }
                if (dtPNRDetails.Rows[0]["JBM_BookingMode"].ToString()==Constants.BookingTypes.AGENTPHONE)
                {
                    blModifyTicket = CheckRights.ModifyAgentPhoneTKT;
                }
                if (dtPNRDetails.Rows[0]["JBM_BookingMode"].ToString()==Constants.BookingTypes.CARD)
                {

                    blModifyTicket = CheckRights.AllowModifyCardBooking;
                }
            }
            return blModifyTicket;
        }
        DataTable CalculateSeatLeft(DataTable BookingTable, string Date)
        {
            try
            {
                bool Columnadded = false;
                int i = 0;
                while (i < BookingTable.Rows.Count)
                {
                    int timeMin;
                    string AgentDateByCompanyHour = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    // Compares the picked date and the company-hour date by day only, by
                    // formatting both with the current culture's short date pattern and parsing
                    // them back.
                    int Agentdiff = DateTime.Compare(Convert.ToDateTime(dtp_date.Value.ToString(AgentDateByCompanyHour)), Convert.ToDateTime(DateByCompanyHour.ToString(AgentDateByCompanyHour)));

                    if (!Columnadded)
                    {
                        Columnadded = (0 == 0);
                    }
                    string AMPM = "";
                    // SeatLeft has the form "time seats-quota". For "10:30PM 12-40", splitting on
                    // ':' gives "10" and "30PM 12-40", so AMPM becomes PM.
                    string SeatDetails = AppShared.SafeString(BookingTable.Rows[i]["SeatLeft"]);
                    string[] splitArr1 = SeatDetails.Split(new char[] { ':' });
                    if (splitArr1.Length >= 2)
                    {
                        AMPM = AppShared.SafeString(splitArr1[1]).Contains("PM") ? "PM" : "AM";
                        BookingTable.Rows[i]["AMPM"] = AMPM;

                        // The time part before ':' has no space in a value like "10:30PM", so this
                        // inner block only runs when the hour text itself contains a space.
                        string[] TimeArr = AppShared.SafeString(splitArr1[0]).Split(new char[] { ' ' });
                        if (TimeArr.Length >= 2)
                        {
                            int TimeHour = AppShared.ConvertToInt32(TimeArr[0]);
                            string TimeMinute = AppShared.SafeString(TimeArr[1]).Replace("PM", "");
                            TimeMinute = TimeMinute.ToString().Replace("AM", "");
                            int.TryParse(TimeMinute, out timeMin);
                            TimeHour = AMPM == "PM" ? TimeHour : ((TimeHour % 12) + 12);
                        }

                        try
                        {
                            string SeatLeft = AppShared.SafeString(BookingTable.Rows[i]["SeatLeft"]);
                            // For "10:30PM 12-40" this gives "10:30PM" and "12-40". The marker is
                            // stripped, and the result is rewritten as "10:30  12-40   PM".
                            string[] splitArr = SeatLeft.Split(new char[] { ' ' });

                            splitArr[0] = splitArr[0].Replace("AM", "");
                            splitArr[0] = splitArr[0].Replace("PM", "");
                            splitArr[1] = splitArr[1].Trim();

                            string[] splitArr2 = splitArr[1].Split(new char[] { '-' });

                            string LeftSeat = splitArr2[0];
                            string QuotaSeat = splitArr2[1];
                            // The "#" format drops a zero entirely: "0" becomes an empty string,
                            // giving "-40" rather than "0-40".
                            LeftSeat = AppShared.ConvertToInt32(LeftSeat).ToString("#");
                            splitArr[1] = LeftSeat + "-" + QuotaSeat + "   " + AMPM;
                            BookingTable.Rows[i]["SeatLeft"] = splitArr[0] + "  " + splitArr[1];
                        }
                        catch
                        {
                        }
                    }
                    // Rows whose SeatLeft had no ':' keep AMPM empty, so neither branch touches
                    // their SeatLeftCount.
                    if (AMPM == "PM")
                    {
                        string SeatQuota = AppShared.SafeString(BookingTable.Rows[i]["SeatQuota"]);
                        string[] QuotaArr = SeatQuota.Split(new char[] { '-' });
                        int SeatCount = Convert.ToInt32(QuotaArr[0]);
                        // Throws when the part after '-' is missing or not an integer. The outer
                        // catch then logs the error, stops the loop and skips the sort, so the
                        // caller gets the original table with only earlier rows rewritten.
                        Convert.ToInt32(QuotaArr[1]);
                        // For PM timings any count from 1 to 5 is reported as 5, so "3-40" gives
                        // 5. Zero stays 0, and anything else, including a negative count, is
                        // copied as it is.
                        if (SeatCount > 0 && SeatCount <= 5)
                        {
                            BookingTable.Rows[i]["SeatLeftCount"] = 5;
                        }
                        else if (SeatCount == 0)
                        {
                            BookingTable.Rows[i]["SeatLeftCount"] = 0;
                        }
                        else
                        {
                            BookingTable.Rows[i]["SeatLeftCount"] = SeatCount;
                        }
                    }
                    if (AMPM == "AM")
                    {
                        string SeatQuota = AppShared.SafeString(BookingTable.Rows[i]["SeatQuota"]);
                        string[] QuotaArr = SeatQuota.Split(new char[] { '-' });
                        int SeatCount = Convert.ToInt32(QuotaArr[0]);
                        Convert.ToInt32(QuotaArr[1]);
                        // For AM timings a count of 0 or more is copied, so "3-40" gives 3. A
                        // negative count leaves SeatLeftCount unchanged.
                        if (SeatCount > 0)
                        {
                            BookingTable.Rows[i]["SeatLeftCount"] = SeatCount;
                        }
                        if (SeatCount == 0)
                        {
                            BookingTable.Rows[i]["SeatLeftCount"] = SeatCount;
                        }
                    }
                    i += 1;
                }
                if (Columnadded)
                {
                    // Sorts by company code and then by RT_RouteTimeSortOrder, both ascending.
                    // ToTable returns a new table, so the caller receives a different object from
                    // the one passed in.
                    BookingTable.DefaultView.Sort = "CM_CompanyCode ASC,RT_RouteTimeSortOrder";
                    BookingTable = BookingTable.DefaultView.ToTable();
                }
                else
                {
                    BookingTable.DefaultView.Sort = "CM_CompanyCode ASC,RT_RouteTimeSortOrder";
                    BookingTable = BookingTable.DefaultView.ToTable();
                }

            }
            catch (Exception ee)
            {
                AppShared.ErrorLog("DorveLin.Cs:CalculateSeatLeft" + ee.ToString());
            }
            return BookingTable;
        }
    }

    /// <summary>
    /// Booking modes (JBM_BookingMode) of a ticket; the index of the cached company table (the
    /// route data's set 4, which the multiple-company check reads too); the theme ids F7 cycles
    /// through, from CPN_BLACK up to CPN_COUNT (the highest theme id the theme painter knows).
    /// </summary>
    public static class Constants
    {
        public const int ds_CompanyTable = 4;
        public const int CPN_BLACK = 0;
        /// <summary>
        /// A const initializer must be a constant expression, so THEME_LaBlack is itself a
        /// compile-time constant, and this value follows it.
        /// </summary>
        public const int CPN_COUNT = AppShared.THEME_LaBlack;

        /// <summary>
        /// These values are matched exactly against JBM_BookingMode in CheckCanModifyTicket to pick
        /// which modify right applies.
        /// </summary>
        public static class BookingTypes
        {
            public const string AGENT = "AGENT";
            public const string AGENTPHONE = "AGENTPHONE";
            public const string CARD = "CARD";
        }
    }
}
