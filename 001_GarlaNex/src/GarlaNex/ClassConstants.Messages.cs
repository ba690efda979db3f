namespace GarlaNex
{
    /// <summary>
    /// Messages of the booking balance check (DorveLin.BalanceCheck.cs); the name of each is the text shown.
    /// </summary>
    public enum EnumBusResource
    {
        MESSAGE_BOOKING_CHANGE_COMPANY,
        MESSAGE_BOOKING_TYPE_NOT_SAME,
        MESSAGE_CHECK_AGENT_MEM_BAL,
        MESSAGE_COUNTER_BAL,
        MESSAGE_FLR,
        MESSAGE_FROM_TO_NOT_SAME,
        MESSAGE_INVALID_COMPANY,
        MESSAGE_MEMBER_VALID_BAL,
        MESSAGE_MEMBER_VALID_BAL_END,
        MESSAGE_NEGATIVE_BAL,
        MESSAGE_NOT_ALLOWED,
        MESSAGE_NO_PASSENGERS,
        MESSAGE_OFFLINE_NO_FLR,
        MESSAGE_OFL_CANCELLATION_RETURN,
        MESSAGE_ONBEHALF_BAL,
        MESSAGE_PNR_NOT_FOUND
    }

    /// <summary>
    /// Texts of the ticketing checks (DorveLin.TicketingChecks.cs); MSG_TICKETINGTYPE is the company filter of
    /// the agent user rules.
    /// </summary>
    public static class GlobalMessages
    {
        public const string MSG_METHODERRORLOG = "Error in DorveLin : ";
        public const string MSG_TICKETINGTYPE = "CM_CompanyID = ";
        public const string MSG_PPAMOUNTVALIDATE = "The amount must equal the payable amount ";
    }

    /// <summary>
    /// Texts of the passenger count box (DorveLin.PassengerFields.cs); Msg_Tag_NoChange is the box's Tag that
    /// skips its leave handling.
    /// </summary>
    public static class Messages
    {
        public const string Msg_InvalidPassengerData = "Please enter a valid number of passengers.";
        public const string Msg_Tag_NoChange = "NoChange";
    }

    /// <summary>
    /// Text the fields of the older booking screen are reset to (DorveLin.PanelLayout.cs).
    /// </summary>
    public static class modErrorhandling
    {
        public const string Msg17 = "";
    }

    /// <summary>
    /// Texts of the current language.
    /// </summary>
    public static class BusAgent_Language
    {
        public static class CurrentLanguage
        {
            public const string TopUpCancellationCantMakeError = "The theme can not be changed while the cancellation panel is open.";
        }
    }
}
