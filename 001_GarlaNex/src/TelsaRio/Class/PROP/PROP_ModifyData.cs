/*
 * Carries route and company identifiers, journey date and time text, agent and payment details,
 * pickup and drop points, per-category seat rates and quantities, passenger contact data, and tax
 * and GST figures as a flat set of fields. Each property reads and writes its own private field
 * with nothing computed, validated or cross-checked, so totals, taxes and counts agree with one
 * another only if the code filling the object makes them agree. Unset numbers read 0, booleans
 * false, JM_JourneyStartDate DateTime.MinValue and most strings the empty string, while GST_RegNo
 * and GST_RegName read null.
 */
using System;

namespace TelsaRio.Class.PROP
{
    public class PROP_ModifyData
    {
        private int cMainArragementID;
        private int cRTM_FromCityID;
        private int cRTM_ToCityID;
        private int cRM_RouteID;
        private int cRT_RouteTimeID;
        private int cCM_CompanyID;
        private int cCAM_CompanyAgentID;
        /// <summary>
        /// Starts at DateTime.MinValue, which readers can compare against to spot a journey date
        /// that was never assigned.
        /// </summary>
        private DateTime cJM_JourneyStartDate = new DateTime();
        /// <summary>
        /// Start and city times are stored as text independent of JM_JourneyStartDate, so nothing
        /// here checks their format or that they match the date.
        /// </summary>
        private string cJM_JourneyStartTime = "";
        private string cJM_JourneyCityTime = "";
        /// <summary>
        /// Accepts any int; the class holds no list of allowed booking type values.
        /// </summary>
        private int cBTM_BookingTypeID;

        /// <summary>
        /// Int flags, like JM_IsTicketPrint and JM_ChartFinish below, accept any integer; only
        /// JM_IsTaxInclude is a real bool.
        /// </summary>
        private int cCAM_IsOnline;
        /// <summary>
        /// Stored on its own, not derived from the rate and quantity fields or the tax fields, so
        /// changing any of those leaves JM_PayableAmount as it was.
        /// </summary>
        private double cJM_PayableAmount;
        /// <summary>
        /// An int, so the largest storable value is int.MaxValue (2147483647); storing larger
        /// numbers would mean changing the type and every caller that reads or assigns it.
        /// </summary>
        private int cJM_PNRNO;
        private int cABI_AgentCityID;
        private int cAM_AgentID;
        private string cABI_AgentTicketNo = "";

        /// <summary>
        /// Unlike the RM_ rate fields, this is an int, so a double rate must be cast or rounded
        /// before assignment because C# will not convert it implicitly; a cast truncates, e.g.
        /// 450.75 becomes 450.
        /// </summary>
        private int cABI_NetRate;
        /// <summary>
        /// The card fields default to the empty string and are stored exactly as given, with no
        /// format or length check.
        /// </summary>
        private string cPH_CardID = "";
        /// <summary>
        /// No range check; any integer is stored as given.
        /// </summary>
        private int cPH_TransStatus;
        private string cPH_CardHolderName = "";
        private int cPM_PickupID;
        private int cDM_DropID;
        /// <summary>
        /// Six rates, one for each AC/non-AC and seat/sleeper/slumber combination, each matched by
        /// a quantity field below; the class neither pairs nor multiplies them.
        /// </summary>
        private double cRM_ACSeatRate;
        private double cRM_ACSleeperRate;
        private double cRM_ACSlumberRate;
        private double cRM_NonACSeatRate;
        private double cRM_NonACSleeperRate;
        private double cRM_NonACSlumberRate;
        /// <summary>
        /// Quantities are ints with no lower bound, so negative counts are stored as given.
        /// </summary>
        private int cRM_ACSeatQuantity;

        private int cRM_ACSleeperQuantity;
        private int cRM_ACSlumberQuantity;
        private int cRM_NonACSeatQuantity;
        private int cRM_NonACSleeperQuantity;
        private int cRM_NonACSlumberQuantity;
        private int cBM_BranchID;
        private int cUM_UserID;
        private string cJM_Phone1 = "";
        private string cJM_Phone2 = "";
        /// <summary>
        /// Name, phones, email and remarks are kept as free text with no format or length checks.
        /// </summary>
        private string cJM_PassengerName = "";
        /// <summary>
        /// Held independently of the six quantity fields; e.g. with quantities 2 and 1 set and
        /// JM_TotalPassengers left unset, JM_TotalPassengers still reads back 0.
        /// </summary>
        private int cJM_TotalPassengers;
        private string cJM_EmailID = "";
        private string cJM_Remarks = "";
        private int cJM_IsTicketPrint;
        private int cJM_ChartFinish;
        /// <summary>
        /// A separate int from RM_RouteID and RT_RouteTimeID; assigning either of those never
        /// updates this one.
        /// </summary>
        private int cRouteIDTimeID;
        /// <summary>
        /// JM_ServiceTaxOrg and JM_ServiceTax are two independent doubles; the class keeps no
        /// relation between them or with JM_IsTaxInclude.
        /// </summary>
        private double cJM_ServiceTaxOrg;
        private int cGST_StateID;
        /// <summary>
        /// With no initializer, GST_RegNo and GST_RegName read null until assigned, unlike every
        /// other string here, which starts as the empty string; callers must null-check them before
        /// string operations.
        /// </summary>
        private string cGST_RegNo;
        private string cGST_RegName;
        /// <summary>
        /// JM_RoundUp is stored as given; nothing here applies it to JM_PayableAmount.
        /// </summary>
        private double cJM_RoundUp;
        private double cJM_ServiceTax;
        private bool cJM_IsTaxInclude;
        /// <summary>
        /// PROP_CurBookingVars exposes properties with the same names, but the two are separate
        /// types, so values move between them only by explicit assignment.
        /// </summary>
        private int cJM_BookedBy_CM_CompanyID;

        /// <summary>
        /// Set or GET for cMainArragementID
        /// </summary>
        public int MainArragementID
        {
            get { return cMainArragementID; }
            set { cMainArragementID = value; }
        }


        /// <summary>
        /// Set or GET for cRTM_FromCityID
        /// </summary>
        public int RTM_FromCityID
        {
            get { return cRTM_FromCityID; }
            set { cRTM_FromCityID = value; }
        }

        /// <summary>
        /// Set or GET for cRTM_ToCityID
        /// </summary>
        public int RTM_ToCityID
        {
            get { return cRTM_ToCityID; }
            set { cRTM_ToCityID = value; }
        }

        public int RM_RouteID
        {
            get { return cRM_RouteID; }
            set { cRM_RouteID = value; }
        }

        public int RT_RouteTimeID
        {
            get { return cRT_RouteTimeID; }
            set { cRT_RouteTimeID = value; }
        }


        public int CM_CompanyID
        {
            get { return cCM_CompanyID; }
            set { cCM_CompanyID = value; }
        }

        public int CAM_CompanyAgentID
        {
            get { return cCAM_CompanyAgentID; }
            set { cCAM_CompanyAgentID = value; }
        }

        public DateTime JM_JourneyStartDate
        {
            get { return cJM_JourneyStartDate; }
            set { cJM_JourneyStartDate = value; }
        }

        public string JM_JourneyStartTime
        {
            get { return cJM_JourneyStartTime; }
            set { cJM_JourneyStartTime = value; }
        }

        public string JM_JourneyCityTime
        {
            get { return cJM_JourneyCityTime; }
            set { cJM_JourneyCityTime = value; }
        }

        public int BTM_BookingTypeID
        {
            get { return cBTM_BookingTypeID; }
            set { cBTM_BookingTypeID = value; }
        }

        public int CAM_IsOnline
        {
            get { return cCAM_IsOnline; }
            set { cCAM_IsOnline = value; }
        }

        public double JM_PayableAmount
        {
            get { return cJM_PayableAmount; }
            set { cJM_PayableAmount = value; }
        }

        public int JM_PNRNO
        {
            get { return cJM_PNRNO; }
            set { cJM_PNRNO = value; }
        }

        public int ABI_AgentCityID
        {
            get { return cABI_AgentCityID; }
            set { cABI_AgentCityID = value; }
        }

        public int AM_AgentID
        {
            get { return cAM_AgentID; }
            set { cAM_AgentID = value; }
        }

        public string ABI_AgentTicketNo
        {
            get { return cABI_AgentTicketNo; }
            set { cABI_AgentTicketNo = value; }
        }

        public int ABI_NetRate
        {
            get { return cABI_NetRate; }
            set { cABI_NetRate = value; }
        }

        public string PH_CardID
        {
            get { return cPH_CardID; }
            set { cPH_CardID = value; }
        }

        public int PH_TransStatus
        {
            get { return cPH_TransStatus; }
            set { cPH_TransStatus = value; }
        }

        public string PH_CardHolderName
        {
            get { return cPH_CardHolderName; }
            set { cPH_CardHolderName = value; }
        }

        public int PM_PickupID
        {
            get { return cPM_PickupID; }
            set { cPM_PickupID = value; }
        }

        public int DM_DropID
        {
            get { return cDM_DropID; }
            set { cDM_DropID = value; }
        }

        public double RM_ACSeatRate
        {
            get { return cRM_ACSeatRate; }
            set { cRM_ACSeatRate = value; }
        }

        public double RM_ACSleeperRate
        {
            get { return cRM_ACSleeperRate; }
            set { cRM_ACSleeperRate = value; }
        }

        public double RM_ACSlumberRate
        {
            get { return cRM_ACSlumberRate; }
            set { cRM_ACSlumberRate = value; }
        }

        public double RM_NonACSeatRate
        {
            get { return cRM_NonACSeatRate; }
            set { cRM_NonACSeatRate = value; }
        }

        public double RM_NonACSleeperRate
        {
            get { return cRM_NonACSleeperRate; }
            set { cRM_NonACSleeperRate = value; }
        }

        public double RM_NonACSlumberRate
        {
            get { return cRM_NonACSlumberRate; }
            set { cRM_NonACSlumberRate = value; }
        }

        public int RM_ACSeatQuantity
        {
            get { return cRM_ACSeatQuantity; }
            set { cRM_ACSeatQuantity = value; }
        }

        public int RM_ACSleeperQuantity
        {
            get { return cRM_ACSleeperQuantity; }
            set { cRM_ACSleeperQuantity = value; }
        }

        public int RM_ACSlumberQuantity
        {
            get { return cRM_ACSlumberQuantity; }
            set { cRM_ACSlumberQuantity = value; }
        }

        public int RM_NonACSeatQuantity
        {
            get { return cRM_NonACSeatQuantity; }
            set { cRM_NonACSeatQuantity = value; }
        }

        public int RM_NonACSleeperQuantity
        {
            get { return cRM_NonACSleeperQuantity; }
            set { cRM_NonACSleeperQuantity = value; }
        }

        public int RM_NonACSlumberQuantity
        {
            get { return cRM_NonACSlumberQuantity; }
            set { cRM_NonACSlumberQuantity = value; }
        }

        public int BM_BranchID
        {
            get { return cBM_BranchID; }
            set { cBM_BranchID = value; }
        }

        public int UM_UserID
        {
            get { return cUM_UserID; }
            set { cUM_UserID = value; }
        }

        public string JM_Phone1
        {
            get { return cJM_Phone1; }
            set { cJM_Phone1 = value; }
        }

        public string JM_Phone2
        {
            get { return cJM_Phone2; }
            set { cJM_Phone2 = value; }
        }

        public string JM_PassengerName
        {
            get { return cJM_PassengerName; }
            set { cJM_PassengerName = value; }
        }

        public int JM_TotalPassengers
        {
            get { return cJM_TotalPassengers; }
            set { cJM_TotalPassengers = value; }
        }

        public string JM_EmailID
        {
            get { return cJM_EmailID; }
            set { cJM_EmailID = value; }
        }

        public string JM_Remarks
        {
            get { return cJM_Remarks; }
            set { cJM_Remarks = value; }
        }

        public int JM_IsTicketPrint
        {
            get { return cJM_IsTicketPrint; }
            set { cJM_IsTicketPrint = value; }
        }

        public int JM_ChartFinish
        {
            get { return cJM_ChartFinish; }
            set { cJM_ChartFinish = value; }
        }

        public int RouteIDTimeID
        {
            get { return cRouteIDTimeID; }
            set { cRouteIDTimeID = value; }
        }


        public double JM_ServiceTaxOrg
        {
            get { return cJM_ServiceTaxOrg; }
            set { cJM_ServiceTaxOrg = value; }
        }

        public int GST_StateID
        {
            get { return cGST_StateID; }
            set { cGST_StateID = value; }
        }

        public string GST_RegNo
        {
            get { return cGST_RegNo; }
            set { cGST_RegNo = value; }
        }

        public string GST_RegName
        {
            get { return cGST_RegName; }
            set { cGST_RegName = value; }
        }

        public double JM_RoundUp
        {
            get { return cJM_RoundUp; }
            set { cJM_RoundUp = value; }
        }

        public double JM_ServiceTax
        {
            get { return cJM_ServiceTax; }
            set { cJM_ServiceTax = value; }
        }

        /// <summary>
        /// A real bool, so unlike the int flags it can only be true or false; it defaults to false.
        /// </summary>
        public bool JM_IsTaxInclude
        {
            get { return cJM_IsTaxInclude; }
            set { cJM_IsTaxInclude = value; }
        }

        public int JM_BookedBy_CM_CompanyID
        {
            get { return cJM_BookedBy_CM_CompanyID; }
            set { cJM_BookedBy_CM_CompanyID = value; }
        }

        
    }
}
