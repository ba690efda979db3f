/*
 * Names, as string constants, the DataTable columns and cached tables that the booking form's
 * partial classes read, with one static class per flow, plus enums whose member names are turned
 * into column text. A value must match the text of the column it is read from, so renaming a
 * database column means changing every copy. CM_CompanyID alone appears in IFC,
 * FETCH_ALL_BOOKING_DATA_COL, CC, ITSBus.Constant.Default (as NCM_CompanyID) and EnumCommon. Enum
 * members used by name can't be renamed without changing the column they stand for.
 */
namespace GarlaNex
{
    /// <summary>
    /// Columns of the booking rows of a PNR (ITSBGW.FetchAllBookingDataByPNRNO) that the re-issue
    /// reads (DorveLin.Reissue.cs).
    /// </summary>
    public static class IFC
    {
        /// <summary>
        /// Each value equals its constant's name, so IFC.X reads the column "X". The entries run in
        /// ordinal order (upper case before lower case), so a new column can be placed by that
        /// rule.
        /// </summary>
        public const string ABI_NetRate = "ABI_NetRate";
        public const string ABI_TicketNo = "ABI_TicketNo";
        public const string AM_AgentCityID = "AM_AgentCityID";
        public const string AM_AgentID = "AM_AgentID";
        public const string BM_BranchID = "BM_BranchID";
        public const string BTM_BookingTypeID = "BTM_BookingTypeID";
        public const string CAM_CompanyAgentID = "CAM_CompanyAgentID";
        public const string CM_CompanyID = "CM_CompanyID";
        public const string CardNumber = "CardNumber";
        public const string DM_DropID = "DM_DropID";
        public const string FC_CityName = "FC_CityName";
        public const string IDPRoofID = "IDPRoofID";
        public const string JM_BookedBy_CM_CompanyID = "JM_BookedBy_CM_CompanyID";
        public const string JM_EmailID = "JM_EmailID";
        public const string JM_FromCityAlias = "JM_FromCityAlias";
        public const string JM_IsAgentBooking = "JM_IsAgentBooking";
        public const string JM_JourneyCityTime = "JM_JourneyCityTime";
        /// <summary>
        /// ITSBGP.ParaJMJourneyStartDate is this text with @ in front.
        /// </summary>
        public const string JM_JourneyStartDate = "JM_JourneyStartDate";
        public const string JM_JourneyStartTime = "JM_JourneyStartTime";
        public const string JM_PNRNO = "JM_PNRNO";
        public const string JM_PassengerName = "JM_PassengerName";
        public const string JM_PayableAmount = "JM_PayableAmount";
        public const string JM_Phone1 = "JM_Phone1";
        public const string JM_Phone2 = "JM_Phone2";
        public const string JM_Remarks = "JM_Remarks";
        public const string JM_RoundUP = "JM_RoundUP";
        public const string JM_RouteNameDisplay = "JM_RouteNameDisplay";
        public const string JM_SeatQty = "JM_SeatQty";
        public const string JM_ServiceTax = "JM_ServiceTax";
        public const string JM_ToCityAlias = "JM_ToCityAlias";
        public const string JM_TotalPassengers = "JM_TotalPassengers";
        /// <summary>
        /// The value must match the column text letter for letter; FETCH_ALL_BOOKING_DATA_COL holds
        /// the same text.
        /// </summary>
        public const string MainArragementID = "MainArragementID";
        public const string PH_CardHolderName = "PH_CardHolderName";
        public const string PH_CardID = "PH_CardID";
        public const string PH_CardProvidorID = "PH_CardProvidorID";
        public const string PM_PickupID = "PM_PickupID";
        /// <summary>
        /// Six fare categories (AC and non-AC seat, sleeper and slumber) each have a quantity
        /// column and a rate column, in pairs through RM_NonAcSlumberRate.
        /// </summary>
        public const string RM_ACSeatQuantity = "RM_ACSeatQuantity";
        public const string RM_ACSeatRate = "RM_ACSeatRate";
        public const string RM_ACSleeperQuantity = "RM_ACSleeperQuantity";
        public const string RM_ACSleeperRate = "RM_ACSleeperRate";
        public const string RM_ACSlumberQuantity = "RM_ACSlumberQuantity";
        public const string RM_ACSlumberRate = "RM_ACSlumberRate";
        public const string RM_NonACSeatQuantity = "RM_NonACSeatQuantity";
        public const string RM_NonACSeatRate = "RM_NonACSeatRate";
        public const string RM_NonACSleeperQuantity = "RM_NonACSleeperQuantity";
        public const string RM_NonACSleeperRate = "RM_NonACSleeperRate";
        public const string RM_NonACSlumberQuantity = "RM_NonACSlumberQuantity";
        /// <summary>
        /// This value keeps "NonAc" with a lower-case c, unlike the other non-AC names, and is used
        /// exactly as written.
        /// </summary>
        public const string RM_NonAcSlumberRate = "RM_NonAcSlumberRate";
        public const string RM_RouteID = "RM_RouteID";
        public const string RTM_FromCityID = "RTM_FromCityID";
        public const string RTM_ToCityID = "RTM_ToCityID";
        public const string RT_RouteTimeID = "RT_RouteTimeID";
        public const string SM_SeatCategory = "SM_SeatCategory";
        public const string SM_SeatID = "SM_SeatID";
        public const string SM_SeatName = "SM_SeatName";
        public const string SeatFare = "SeatFare";
        public const string UM_UserID = "UM_UserID";
        public const string twwserid = "twwserid";
        public const string twwsrid = "twwsrid";
    }

    /// <summary>
    /// Columns of the booking rows of a PNR that the seat change reads (DorveLin.SeatChange.cs).
    /// </summary>
    public static class FETCH_ALL_BOOKING_DATA_COL
    {
        /// <summary>
        /// Several ids here carry no table prefix: FromCityID, ToCityID, RouteID, RouteTimeID and
        /// PickupID stand against RTM_FromCityID, RTM_ToCityID, RM_RouteID, RT_RouteTimeID and
        /// PM_PickupID in IFC, and Fare stands against SeatFare. A constant from one class
        /// therefore names different column text than its counterpart in the other.
        /// </summary>
        public const string BTM_BookingTypeID = "BTM_BookingTypeID";
        public const string CAM_CompanyAgentID = "CAM_CompanyAgentID";
        public const string CM_CompanyID = "CM_CompanyID";
        public const string Fare = "Fare";
        public const string FromCityID = "FromCityID";
        public const string FromCityName = "FromCityName";
        public const string JM_BookedBy_CM_CompanyID = "JM_BookedBy_CM_CompanyID";
        public const string JM_DiscountFare = "JM_DiscountFare";
        public const string JM_EmailID = "JM_EmailID";
        public const string JM_JourneyCityTime = "JM_JourneyCityTime";
        public const string JM_JourneyStartDate = "JM_JourneyStartDate";
        public const string JM_JourneyStartTime = "JM_JourneyStartTime";
        public const string JM_JourneyStatus = "JM_JourneyStatus";
        public const string JM_PayableAmount = "JM_PayableAmount";
        public const string JM_Phone1 = "JM_Phone1";
        public const string MainArragementID = "MainArragementID";
        public const string PM_ExtraServiceFare = "PM_ExtraServiceFare";
        public const string PickupID = "PickupID";
        public const string RM_RouteName = "RM_RouteName";
        public const string RouteID = "RouteID";
        public const string RouteTimeID = "RouteTimeID";
        public const string SM_SeatName = "SM_SeatName";
        public const string ToCityID = "ToCityID";
        public const string ToCityName = "ToCityName";
        public const string UM_UserID = "UM_UserID";
    }

    /// <summary>
    /// Columns of the service search table (DorveLin.ServiceSearch.cs), and the two icon texts of a
    /// service: the first when the bus name holds it, the second otherwise.
    /// </summary>
    public static class CommonString
    {
        /// <summary>
        /// Values drop the g_columnName prefix. For example, g_columnNameMinPrice reads the column
        /// "MinPrice".
        /// </summary>
        public const string g_columnNameArrivalTime = "ArrivalTime";
        public const string g_columnNameAvailableSeats = "AvailableSeats";
        /// <summary>
        /// BusName and Busname (next) differ only in the case of n. Each is a separate constant
        /// that names its own exact column text.
        /// </summary>
        public const string g_columnNameBusName = "BusName";
        public const string g_columnNameBusname = "Busname";
        public const string g_columnNameCancelationText = "CancelationText";
        public const string g_columnNameCancelationText2 = "CancelationText2";
        public const string g_columnNameCancelationTime = "CancelationTime";
        public const string g_columnNameClassId = "ClassId";
        public const string g_columnNameClassName = "ClassName";
        public const string g_columnNameContinentId = "ContinentId";
        public const string g_columnNameContinentName = "ContinentName";
        public const string g_columnNameCountryId = "CountryId";
        public const string g_columnNameDepartureEn = "DepartureEn";
        public const string g_columnNameDepartureTime = "DepartureTime";
        public const string g_columnNameFromId = "FromId";
        public const string g_columnNameFromName = "FromName";
        /// <summary>
        /// This is "Icon", while the two below are "ICon2" and "ICon3" with a capital C; use the
        /// exact text.
        /// </summary>
        public const string g_columnNameIcon = "Icon";
        public const string g_columnNameMinPrice = "MinPrice";
        public const string g_columnNameServiceDuration = "ServiceDuration";
        public const string g_columnNameServiceId = "ServiceId";
        public const string g_columnNameService_BusName = "Service_BusName";
        public const string g_columnNameService_Day = "Service_Day";
        public const string g_columnNameService_ServiceType = "Service_ServiceType";
        public const string g_columnNameSubscriberId = "SubscriberId";
        public const string g_columnNameSubscriberName = "SubscriberName";
        public const string g_columnNameToId = "ToId";
        public const string g_columnNameToName = "ToName";
        public const string g_columnNameType = "Type";
        public const string g_columnName_ICon2 = "ICon2";
        public const string g_columnName_ICon3 = "ICon3";
        /// <summary>
        /// These g_const_ values break the column-prefix pattern above and differ only by the
        /// trailing 1.
        /// </summary>
        public const string g_const_busssearch = "BUSSSEARCH";
        public const string g_const_busssearch1 = "BUSSSEARCH1";
    }

    /// <summary>
    /// Cached company setting: its table and the columns the re-issue reads (DorveLin.Reissue.cs).
    /// The cache keeps the agent's user, company and setting rows in one table.
    /// </summary>
    public static class DMT
    {
        /// <summary>
        /// The same text as CONS_DB.AGENTUSERRULES, so changing one table name without the other
        /// splits the two lookups.
        /// </summary>
        public const string COMPANY_SETTING = "tblAgentUsers";
    }

    public static class CC
    {
        /// <summary>
        /// Same text as IFC.CM_CompanyID; IsShowIDPROOFWindow below is read from the same shared
        /// table.
        /// </summary>
        public const string CM_CompanyID = "CM_CompanyID";
        public const string IsShowIDPROOFWindow = "IsShowIDPROOFWindow";
    }

    /// <summary>
    /// Cached agent user rules: the table and the ticketing-type column (DorveLin.TicketingChecks.cs).
    /// </summary>
    public static class CONS_DB
    {
        public const string AGENTUSERRULES = "tblAgentUsers";
    }

    public static class CONS_TBLCOL
    {
        /// <summary>
        /// Upper-case column text, matched exactly as written.
        /// </summary>
        public const string COL_TICKETINGTYPE = "TICKETINGTYPE";
    }

    /// <summary>
    /// Columns of the cached company table (Constants.ds_CompanyTable), as the modify check reads them.
    /// </summary>
    public static class ITSBus
    {
        public static class Constant
        {
            public static class Default
            {
                /// <summary>
                /// The N prefix is only in the constant name: the value is plain "CM_CompanyID",
                /// and NCM_Name reads "CM_CompanyName".
                /// </summary>
                public const string NCM_CompanyID = "CM_CompanyID";
                public const string NCM_Name = "CM_CompanyName";
            }
        }
    }

    /// <summary>
    /// Column names used through their names (ToString or string concatenation) in the booking
    /// balance check (DorveLin.BalanceCheck.cs).
    /// </summary>
    public enum EnumCommon
    {
        /// <summary>
        /// Read through ToString or concatenation, this member yields "CM_CompanyID"; its numeric
        /// value is 0.
        /// </summary>
        CM_CompanyID
    }

    public enum EnumCMD
    {
        /// <summary>
        /// Likewise yields "CM_CompanyType" by name, with value 0.
        /// </summary>
        CM_CompanyType
    }

    /// <summary>
    /// The two booking types the check compares by id (the same ids as EnumBusBookType) and the
    /// columns of the cached booking-type setup (BTM_*, used by name). The columns follow the
    /// ids so that no two members share a value, which would change their names.
    /// </summary>
    public enum EnumBookingType
    {
        /// <summary>
        /// Takes 2 from EnumBusBookType.Counter, and OfflineBooking below takes 3 from Offline, so
        /// these two compare equal to those booking-type ids.
        /// </summary>
        Counter = EnumBusBookType.Counter,
        OfflineBooking = EnumBusBookType.Offline,
        /// <summary>
        /// Implicit values continue from the member before: BTM_BookingTypeID is 4,
        /// BTM_AllowBooking 5 and BTM_AllowOnBehalf 6, none equal to 2 or 3.
        /// </summary>
        BTM_BookingTypeID,
        BTM_AllowBooking,
        BTM_AllowOnBehalf
    }
}
