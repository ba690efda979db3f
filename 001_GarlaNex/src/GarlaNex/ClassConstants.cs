using System.Drawing;

namespace GarlaNex
{
    /// <summary>
    /// Values of the passenger check and the fare and service-tax totals (DorveLin.Validation.cs). The
    /// service-tax tables, filters and columns are those the fare filter of DorveLin.FareFilter.cs reads.
    /// </summary>
    public static class ClassConstants
    {
        public const double CONST_DOUBLE_VALUE_ZERO = 0;
        public const int CONST_TABLE_ROW_COUNT_ZERO = 0;
        public const int CONST_DATATABLE_COUNT_WHEN_TO_DO_ACTION = 0;
        public const string CONST_NUMBER_PASSENGERS_IN_JOURNEYTYPE_ZERO = "0";
        public const string CONST_NUMBER_FORMAT_DECIMAL_2 = "0.00";
        public const string CONST_EXCEPTION_MESSAGE_ISVALIDDATA = "Error IsValidData of DorveLin : ";

        // Seat boxes of the passenger rows: their Tag (the save's "Seat No"), the slots of the
        // passenger arrays (8-slot rows, row 0 unused, as FillSeatSlots, ReviewAvailability and
        // ResetControl step them) and how the fare loop steps through those slots.
        public const string CONST_TAG_GENERATE_PASSENGER_TEXTBOX = "Seat No";
        public const int CONST_JOURNEY_TYPE_ARR_LENGTH = 8;
        public const int CONST_PASSENGERS_IN_JOURNEYTYPE_ARR_LENGTH = 8;
        public const int CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE = 8;
        public const int CONST_JOURNEY_TYPE_INDEX_CALCULATION_INCREMENT_AFTER_EVERY_ITERATION = 8;

        // Part of a seat button's name that gives its fare category (characters 3-4, as
        // ReviewAvailability reads it), and the categories of the entry fields.
        public const int CONST_JOURNEY_TYPE_CLIEMT_OPEN_INDEX = 3;
        public const int CONST_JOURNEY_TYPE_CLIEMT_OPEN_LENGTH = 2;
        public const string CONST_KEY_NUMBER_OPEN_FOR_TEXTBOX = "NUMBER_OPEN_FOR_TEXTBOX";
        public const string CONST_KEY_NAME_OPEN_FOR_TEXTBOX = "NAME_OPEN_FOR_TEXTBOX";
        public const string CONST_KEY_MOBILE_OPEN_FOR_TEXTBOX = "MOBILE_OPEN_FOR_TEXTBOX";
        public const string CONST_KEY_AGENT_TICKET_NO_OPEN_FOR_TEXTBOX = "AGENT_TICKET_NO_OPEN_FOR_TEXTBOX";
        public const string CONST_KEY_FORM_NO_OPEN_FOR_TEXTBOX = "FORM_NO_OPEN_FOR_TEXTBOX";
        public const string CONST_KEY_FORM_EMAILID_NO_OPEN_FOR_TEXTBOX = "FORM_EMAILID_NO_OPEN_FOR_TEXTBOX";

        // Key hints on a seat button's caption, stripped before it is compared with a box's text.
        public const string CONST_KEY_ENTER = "\r\n";
        public const string CONST_KEY_TOP_ARROW = "\u2191";
        public const string CONST_KEY_BOTTOM_ARROW = "\u2193";

        // Booking types (cmb_btype values, BTM_BookingTypeID) with their own fare handling. The
        // ids follow the highest booking type id the screen names (10).
        public const int CONST_BOOKING_CANCELED_VALUE_INT_OPEN_TICKET = 11;
        public const int CONST_BOOKING_CANCELED_VALUE_INT_DUPLICATE_TICKET = 12;
        public const int CONST_AUTO_SPELLCHECK_NONE_I_BOOKING_TYPE_ID = 0;
        public const int CONST_POPUP_STATE_ID_DEFAULT = 0;

        // Route types (RT_RouteType) taxed at the package and at the own-schedule rates.
        public const int CONST_GENERATE_PASSENGER_TXTBX_OPEN_IN_AUTO_SPELLCHECK = 'P';
        public const int CONST_GENERATE_PASSENGER_TXTBX_CLOSED_IN_AUTO_SPELLCHECK = 'O';

        // Service tax: the cached route-minutes table, the company filter of it and of the
        // other-state tax table, and their columns.
        public const int CONST_KEY_TABLE_NAME_0 = 0;
        public const string CONST_KEY_COMPANY_ID = "RT_ID = ";
        public const string CONST_KEY_ACSERVICETAX_PER = "BkgChargeServiceTax";
        public const string CONST_KEY_NON_AC_SERVICE_TAX_PER = "NonACBusServiceTax";
        public const string CONST_KEY_IS_STTAXPER = "IS_ACBusServiceTaxPer";
        public const string CONST_KEY_NONAC_STTAPER = "IS_NonACBusServiceTaxPer";
        public const string CONST_KEY_IS_ISSTAX = "IS_ACBusServiceTax";
        public const string CONST_KEY_IS_ISSTINCL = "IS_ACBusServiceTaxIncluded";
        public const string CONST_KEY_IS_TAX_AC = "IS_NonACBusServiceTax";
        public const string CONST_KEY_IS_TAX_INCLUDED_AC = "IS_NonACBusServiceTaxIncluded";
        public const string CONST_KEY_IS_LOGIN = "CM_IsSTLogin";
        public const string CONST_KEY_COMP_TAX_ROUNDUP_VALUE = "CM_ServiceTaxRoundUp";
        public const string CONST_KEY_COMP_AC_PACKAGE_SERVICETAX = "CM_ACPackageServiceTax";
        public const string CONST_KEY_COMP_NON_AC_PACKAGE_SERVICETAX = "CM_NonACPackageServiceTax";
        public const string CONST_KEY_COMP_AC_OWN_SCHEDULE_SERVICETAX = "CM_ACOwnScheduleServiceTax";
        public const string CONST_KEY_COMP_NON_AC_OWN_SCHEDULE_SERVICETAX = "CM_NonACOwnScheduleServiceTax";
        public const string CONST_KEY_IS_TAX_LOGIN_NONAC = "CM_IsSTNonAcLoginAgent";
    }

    /// <summary>
    /// Booking types of an agent block-seat ticket whose amount is checked (DorveLin.TicketingChecks.cs).
    /// </summary>
    public static class CONS_SBTRANSTYPE_BOOKING
    {
        public const int BOOKTIKCET = 1;
        public const int BOOKTIKCETPPSLIP = 2;
    }

    /// <summary>
    /// The online booking type, whose ticketing right is checked (DorveLin.TicketingChecks.cs).
    /// </summary>
    public static class CONS_NO
    {
        public const int BOOKINGTYPEONLINE = AppShared.BookingType_ONLINE_ID;
    }

    /// <summary>
    /// Bus types that take the outround surcharge (dorvelinWemod.cs).
    /// </summary>
    public static class clsFunctionALL
    {
        public const int OUTROUND_X1300 = 1300;
        public const int OUTROUND_X1400 = 1400;
        public const int OUTROUND_X1600 = 1600;
    }

    /// <summary>
    /// Font of the caption letters and the mark between the agent's name and city.
    /// </summary>
    public static class ResolveResource
    {
        public static readonly string defaultFontName = AppShared.Font;
        public const string AgentSign = " - ";
    }

    /// <summary>
    /// Whether the session logout panel is offered.
    /// </summary>
    public static class MYGLOBAL
    {
        public static bool IsToIncludeSessionLogout = false;
    }

    /// <summary>
    /// Online setting of the logged-in company: whether every passenger's details are taken.
    /// </summary>
    public static class OnlineSetting
    {
        public static bool OS_AllowToFetchAllPaxDetail
        {
            get { return AppShared.SetUserRights(AppShared.Company_Id).OS_AllowToFetchAllPaxDetail; }
        }
    }

    public static class OnlineSettings
    {
        public static bool OS_AllowToFetchAllPaxDetail
        {
            get { return OnlineSetting.OS_AllowToFetchAllPaxDetail; }
        }
    }

    /// <summary>
    /// File of the cached bus arrangement read through AppShared.Decrypt_ReadXml.
    /// </summary>
    public static class AppPath
    {
        public const string BusArrangement = "App_BusArrangement.xml";
    }

    /// <summary>
    /// Arrow images of the seat chart (sleeper marks and the previous/next chart buttons); the
    /// project's arrow image stands for all four.
    /// </summary>
    public static class RptGalveVex
    {
        public static Image Up { get { return Properties.Resources.Arrow; } }
        public static Image Down { get { return Properties.Resources.Arrow; } }
        public static Image PrevChart4 { get { return Properties.Resources.Arrow; } }
        public static Image NextChart4 { get { return Properties.Resources.Arrow; } }
    }

    /// <summary>
    /// Image of the save button (DorveLin.PanelLayout.cs).
    /// </summary>
    public static class Shell
    {
        public static class ImageResources2
        {
            public static Image SaveTicket { get { return Properties.Resources.SaveTicket; } }
        }
    }
}
