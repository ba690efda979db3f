/*
 * Holds the string and boolean constants of the agent-report form and its reports, each group in
 * its own static class: time-of-day markers and the "HH:mm" format, the column names of the
 * seat-plan report table, the messages shown when a report has no rows, and the report and
 * sub-report layout file names. Every member is a compile-time const, so callers receive the value
 * itself.
 */
namespace GarlaNex
{
    /// <summary>
    /// Values of the agent-report form (ITSAgentReport).
    /// </summary>
    public static class cnsCommon
    {
        /// <summary>
        /// Exposes the two boolean literals under names.
        /// </summary>
        public static class TrueFalse
        {
            public const bool TRUE = true;
            public const bool FALSE = false;
        }

        public const string Morning = "AM";
        public const string Evening = "PM";
        public const string Constant0 = "0";
        /// <summary>
        /// Is the text a TimeFormat string starts with when its hour is zero, for example "00:15".
        /// </summary>
        public const string MidnightHour = "00:";
        public const string TimeFormat = "HH:mm";
    }

    /// <summary>
    /// Columns of the seat-plan report table.
    /// </summary>
    public static class cnsGrid
    {
        public const string colJourneyCityTime = "JM_JourneyCityTime";
        public const string colJourneyStartTime = "JM_JourneyStartTime";
        public const string colAmPm = "AMPM";
        public const string colSortOrder = "SortOrder";
        public const string colBookingDateTime = "BookingDateTime";
        public const string colJourneyTime = "JourneyTime";
        public const string colMorE = "MorE";
        public const string colDisplayTime = "DisplayTime";
        /// <summary>
        /// Joining the two column names at compile time gives "DisplayTime, JourneyTime", which
        /// reads as a two-key sort: DisplayTime first, then JourneyTime to order rows with equal
        /// display times.
        /// </summary>
        public const string SortDisplayTime = colDisplayTime + ", " + colJourneyTime;
    }

    public static class cnsMessages
    {
        public const string Downloading_Report = "Downloading report, please wait...";
        /// <summary>
        /// Ends with a colon and a space, so text appended directly after it reads as a list
        /// following the label.
        /// </summary>
        public const string Err_Tkt_Report_Table_Coln = "Seat-plan report columns: ";
        public const string Rpt_Tkts_Booked_TodayValidationMsg = "No tickets booked in this period.";
        public const string Rpt_Tkts_Booked_Not_Closed_ValidationMsg = "No booked tickets left open in this period.";
        public const string Rpt_Self_Tkts_Booked_Today_ValidationMsg = "No self-booked tickets in this period.";
        public const string Rpt_Tkts_Booked_SeatPlanwise_ValidationMsg = "No tickets booked on this seat plan.";
        public const string Rpt_Journeywise_ValidationMsg = "No collection for this journey.";
        public const string Rpt_BookingSummary_ValidationMsg = "No booking summary for this route.";
    }

    /// <summary>
    /// Report layouts under AppShared.ReportFilePath, and their folder on the web site.
    /// </summary>
    public static class cnsCRReportFiles
    {
        /// <summary>
        /// Relative folder ending in a slash, so a layout name below joins straight onto it, for
        /// example "Downloads/Reports/BookedTktDetails.rpt".
        /// </summary>
        public const string ReportFolder_OnlineWeb = "Downloads/Reports/";
        public const string BookedTktDetails = "BookedTktDetails.rpt";
        public const string BookedTktsNotClosed = "BookedTktsNotClosed.rpt";
        public const string SelfBookedTktDetails = "SelfBookedTktDetails.rpt";
        public const string BookedTktDetailsBySeatPlan = "BookedTktDetailsBySeatPlan.rpt";
        public const string AgentSeatPlanWiseTotalCollectionRpt = "AgentSeatPlanWiseTotalCollection.rpt";
        public const string BookingSummaryRouteWise = "BookingSummaryRouteWise.rpt";
    }

    /// <summary>
    /// Sub-reports holding the cancelled tickets.
    /// </summary>
    public static class cnsCRSubReportFiles
    {
        /// <summary>
        /// Names a sub-report layout file, in the same form as the main layouts above.
        /// </summary>
        public const string AgentCancelRpt = "AgentCancelRpt.rpt";
        public const string AgentNotClosedCancelRpt = "AgentNotClosedCancelRpt.rpt";
    }
}
