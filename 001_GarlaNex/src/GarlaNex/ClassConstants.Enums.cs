namespace GarlaNex
{
    /// <summary>
    /// Booking types (BTM_BookingTypeID) of the agent kinds the re-issue treats apart
    /// (DorveLin.Reissue.cs).
    /// </summary>
    public static class ITSBusPOS
    {
        public enum AgentType
        {
            Hotel_Agent = 1,
            CreditCard,
            PRC,
            Department,
            CreditOnly,
            Customer,
            Replaster,
            OnlindOnly,
            EasyBooking,
            MobileUser
        }
    }

    /// <summary>
    /// How a booking of several passengers is made (PROP_SaveTicket.MultiBook); 0 is the default.
    /// </summary>
    public enum MultiBookPassenger
    {
        Default,
        SingleBookAllowed,
        RemainingSingle
    }

    /// <summary>
    /// What StringCheckEmpty tests a text for.
    /// </summary>
    public enum StringEnmType
    {
        StringIsEmpty,
        StringIsNotEmpty
    }

    /// <summary>
    /// A database yes/no flag (e.g. JM_IsAgentBooking).
    /// </summary>
    public enum YesNo
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// Booking types (BTM_BookingTypeID) of the booking balance check (DorveLin.BalanceCheck.cs).
    /// </summary>
    public enum EnumBookingTypeID
    {
        Normal = 1,
        Company_OnBehalf,
        Wallet_OnBehalf
    }

    public enum EnumBusBookType
    {
        OnBehalf = 1,
        Counter,
        Offline
    }

    /// <summary>
    /// The transactions of the booking balance check, as the save's TranType gives them: Booking
    /// changes an existing booking (Update), Add issues a new ticket (Save).
    /// </summary>
    public static class EnumBusTransactionType
    {
        public const AppShared.TransactionType Booking = AppShared.TransactionType.Update;
        public const AppShared.TransactionType Add = AppShared.TransactionType.Save;
    }
}
