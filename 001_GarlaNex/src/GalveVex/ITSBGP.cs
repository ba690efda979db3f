/*
 * Holds the SQL parameter names of the gateway calls, each written with the leading @ that SQL
 * Server parameter names carry. Most values are a table column name with @ in front. For example,
 * ParaJMJourneyStartDate is "@JM_JourneyStartDate", which is the JM_JourneyStartDate column text
 * with an @ added.
 */
namespace GalveVex
{
    /// <summary>
    /// Parameter names of the gateway wrapper calls (ITSBG.Wrapper.cs). Output values come back
    /// under exactly these names.
    /// </summary>
    public static class ITSBGP
    {
        public const string ParaCompanyID = "@CM_CompanyID";
        public const string ParaBranchID = "@BM_BranchID";
        public const string ParaMessageID = "@RegID";
        public const string ParaHostName = "@Host";
        public const string ParaMessageDateTime = "@LogDateTime";
        public const string ParaMessageType = "@Message";
        public const string ParaIPAddress = "@IPAddress";
        public const string ParaJMModifyBy = "@JM_ModifyBy";
        public const string ParaJMNumber = "@JM_PNRNO";
        public const string ParaJM_PhoneOnHold = "@JM_PhoneOnHold";
        public const string ParaJMJourneyEndTime = "@JM_JourneyEndTime";
        public const string ParaAMAgentID = "@AM_AgentID";
        public const string ParaCAMCompanyAgentID = "@CAM_CompanyAgentID";
        public const string ParaJMCancelAmount = "@JM_CancelAmount";
        public const string ParaJMRefundCharges = "@JM_RefundCharges";
        public const string ParaDeductPercentage = "@DeductPercentage";
        public const string ParaDiffMinuteCancel = "@DiffMinuteCancel";
        public const string ParaStatus = "@Status";
        public const string ParaDiffMinuteModify = "@DiffMinuteModify";
        public const string ParaStatusMSG = "@StatusMSG";
        public const string ParaRouteTimeID = "@RT_RouteTimeID";
        public const string ParaRouteID = "@RM_RouteID";
        public const string ParaJMJourneyStartTime = "@JM_JourneyStartTime";
        public const string ParaPickUpID = "@PM_PickupID";
        public const string ParaJMJourneyStartDate = "@JM_JourneyStartDate";
        public const string ParaBTMBookingTypeID = "@BTM_BookingTypeID";
        public const string ParaJMBookedBy_CM_CompanyID = "@JM_BookedBy_CM_CompanyID";
        public const string ParaDiffHourBook = "@DiffHourBook";
    }
}
