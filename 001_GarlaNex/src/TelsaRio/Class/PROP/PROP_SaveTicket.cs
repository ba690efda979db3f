/*
 * Holds every value gathered for one ticket booking as a mutable set of properties that other code
 * fills in and reads back. These cover journey, route, fares per seat class, passenger contact,
 * card payment, agent and tax details. The constructor takes the agent, agent city, branch and
 * user identifiers. It then resets most other reference members to empty strings, the minimum SQL
 * date, fresh arrays, panels and collections, so most string properties start non-null. Every
 * property is a plain pass-through with no validation, so callers keep related fields consistent.
 * The disposal members only call the garbage collector or set a flag; they release none of the
 * held objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using static GarlaNex.AppShared;

namespace TelsaRio.Class.PROP
{
    /// <summary>
    /// Implements IDisposable both publicly and explicitly; which Dispose a caller reaches depends
    /// on whether it calls through the class type or through an IDisposable reference.
    /// </summary>
    public class PROP_SaveTicket : IDisposable
    {
        /// <summary>
        /// Written only by Dispose(bool); the public Dispose() does not update it, and nothing else
        /// reads it.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// The constructor replaces this with another new Guid, and UniqueID has a setter, so two
        /// instances share an identifier only if a caller copies one over.
        /// </summary>
        private Guid uniqueID = Guid.NewGuid();

        private int jM_PNRNO;
        private DateTime jM_JourneyStartDate;
        private DateTime companyDayHourDate;
        private string jM_JourneyStartTime;
        private string jM_JourneyCityTime;
        private int cM_CompanyID;
        private int cAM_CompanyAgentID;
        private string companyCode;
        private string cM_CompanyName;
        /// <summary>
        /// Typed object rather than DateTime so it can hold a boxed SqlDateTime.MinValue as an
        /// unset marker as well as a real date; readers must check the runtime type before casting.
        /// JM_ReportingDate and PH_DateTime follow the same rule.
        /// </summary>
        private object jM_JourneyEndDate;
        private string jM_JourneyEndTime;
        private object jM_ReportingDate;
        private string jM_ReportingTime;
        private int mainArragementID;
        private int rTM_FromCityID;
        private int rTM_ToCityID;
        private int rM_RouteID;
        private int rT_RouteTimeID;
        private int rT_RouteFrequency;
        private int pM_PickupID;
        private int dM_DropID;
        private int bTM_BookingTypeID;
        private string bTM_BookingTypeName;
        private int bM_BranchID;
        private bool isBranchPrepaid;
        private bool isBookingTypePrepaid;
        private int uM_UserID;
        private int jM_TicketStatus;
        private int jM_JourneyStatus;
        private int pM_PaymentMode;
        private double jM_PayableAmount;
        private int jM_TotalPassengers;
        /// <summary>
        /// Each seat class has its own rate and quantity field; no member of this class multiplies
        /// or sums them, so JM_PayableAmount is kept in line with them by the caller.
        /// </summary>
        private double rM_ACSeatRate;
        private double rM_ACSleeperRate;
        private double rM_ACSlumberRate;
        private double rM_NonACSeatRate;
        private double rM_NonACSleeperRate;
        private double rM_NonAcSlumberRate;
        private int rM_ACSeatQuantity;
        private int rM_ACSleeperQuantity;
        private int rM_ACSlumberQuantity;
        private int rM_NonACSeatQuantity;
        private int rM_NonACSleeperQuantity;
        private int rM_NonACSlumberQuantity;
        /// <summary>
        /// Strings given "" here are set to "" again in the constructor; string fields without an
        /// initializer, such as companyCode or jM_JourneyStartTime, depend on the constructor to
        /// avoid being null.
        /// </summary>
        private string jM_PassengerName = "";
        private string jM_Phone1 = "";
        private string jM_Phone2 = "";
        private string jM_EmailID = "";
        private string jM_Remarks = "";
        private string pH_CardHolderName = "";
        private string pH_CardID = "";
        private int pH_CardProvidorID;
        private int pH_TransStatus;
        private string pH_IPAddress = "";
        private double pH_Amount;
        private object pH_DateTime = SqlDateTime.MinValue;
        private int aBM_BranchID;
        private int aBUM_UserID;
        private int aBI_AgentCityID;
        private string aBI_AgentCity = "";
        private int aM_AgentID;
        private string aM_AgentName = "";
        private string aBI_TicketNo = "";
        private int aBI_NetRate;
        private int aBI_TotalSeat;
        private string parameters = "";
        /// <summary>
        /// Starts as TransactionType.Busy, and the constructor does not change it.
        /// </summary>
        private TransactionType tranType = TransactionType.Busy;
        private int jM_ModifyBy;
        private string bookingTypeName = "";
        private string jM_SeatList = "";
        private string jM_PhoneTime = "";
        private string subRouteName = "";
        private int savePrintTicket;
        /// <summary>
        /// The constructor replaces both of these initializer panels with new ones, so the panels
        /// created here are never returned by Pnl_Seats or Pnl_Seats_Multi.
        /// </summary>
        private Panel pnl_Seats = new Panel();
        private Panel pnl_Seats_Multi = new Panel();
        /// <summary>
        /// Holds one element here, but the only constructor swaps in a ten-element array, so every
        /// instance actually exposes indexes 0 to 9.
        /// </summary>
        private string[] prevControlValue = new string[1];
        private bool printStatus = false;
        private int cAM_IsOnline;
        private string pM_PickUpTime = "";
        private PROP_ModifyData modifyData = new PROP_ModifyData();
        private List<PROP_SMS> lstSMS = new List<PROP_SMS>();
        private PROP_SaveResp mSaveResp = new PROP_SaveResp();
        /// <summary>
        /// Two slots here, ten after the constructor runs; code that indexes PNRNoAry sees the
        /// ten-slot array.
        /// </summary>
        private string[] pNRNoAry = new string[2];
        /// <summary>
        /// Three slots both here and after the constructor, so valid indexes are 0 to 2.
        /// </summary>
        private string[] passengerPhoneAry = new string[3];

        /// <summary>
        /// Declared float while the other amounts are double, so assigning a double amount to
        /// JM_OriginalTotalPayable needs an explicit cast and can round the value.
        /// </summary>
        private float jM_OriginalTotalPayable;
        private double JM_Service_Tax;
        private double JM_Round_UP;
        private int jM_MagicBoxCharges;
        private int gST_StateID;
        private string gST_RegNo;
        private int pSI_IsSameDay;
        private string gST_RegName;
        /// <summary>
        /// The explicit 0 matches the default for int, and nothing in this class changes it.
        /// </summary>
        private int jM_BookedBy_CM_CompanyID = 0;
        private string seatFareTypeString;//Multi IND
        /// <summary>
        /// Copies the four identifiers through their properties, then gives the remaining reference
        /// members non-null starting values so that later concatenation or indexing does not meet
        /// null. The order of assignments has no effect because each targets its own member;
        /// pH_CardHolderName and pH_CardID are simply set to "" twice.
        /// </summary>
        public PROP_SaveTicket(int paraAM_AgentID, int paraABI_AgentCityID, int paraABM_BranchID, int paraABUM_UserID)
        {
            AM_AgentID = paraAM_AgentID;
            ABM_BranchID = paraABM_BranchID;
            ABUM_UserID = paraABUM_UserID;
            ABI_AgentCityID = paraABI_AgentCityID;
            // Every new ticket gets this fixed company agent identifier; a caller booking under a
            // different company agent must assign CAM_CompanyAgentID afterwards.
            CAM_CompanyAgentID = 292;
            CM_CompanyName = ""; CompanyCode = ""; JM_SeatList = ""; BookingTypeName = "";
            pH_CardHolderName = ""; pH_CardID = ""; ABI_TicketNo = "";
            JM_JourneyCityTime = ""; JM_JourneyStartTime = "";
            // Boxes SqlDateTime.MinValue into the object-typed date properties, so an unset end or
            // reporting date holds the lowest value a SQL Server datetime accepts rather than
            // null.
            JM_JourneyEndDate = SqlDateTime.MinValue; JM_JourneyEndTime = "";
            JM_ReportingDate = SqlDateTime.MinValue; JM_ReportingTime = ""; jM_PassengerName = ""; jM_Phone1 = ""; jM_Phone2 = ""; JM_PhoneTime = "";
            // Resizes PNRNoAry from two to ten slots, while PassengerPhoneAry is reallocated at
            // its original three.
            jM_EmailID = ""; jM_Remarks = ""; parameters = ""; PNRNoAry = new string[10]; PassengerPhoneAry = new string[3];
            pH_CardHolderName = ""; pH_CardID = ""; pH_IPAddress = ""; pH_DateTime = SqlDateTime.MinValue;
            PM_PickUpTime = "";

            // Allocates a fresh pair of panels for this ticket, replacing the pair made by the
            // field initializers.
            Pnl_Seats = new Panel(); Pnl_Seats_Multi = new Panel();
            // Ten slots for PrevControlValue, replacing the one-slot array from the initializer.
            PrevControlValue = new string[10];

            RouteNameDisplay = ""; SubRouteName = "";
            // Ticket status starts at 1, while JM_JourneyStatus, PM_PaymentMode and every amount
            // stay at 0.
            JM_TicketStatus = 1;
            AM_AgentName = ""; ABI_AgentCity = ""; BTM_BookingTypeName = "";
            // Fresh modify-data object and SMS list per ticket; SaveResp is not reset here and
            // keeps the instance from its field initializer.
            mModifyData = new PROP_ModifyData();
            mSMSData = new List<PROP_SMS>();
            // Overwrites the Guid from the field initializer, so the identifier callers first read
            // is this one.
            UniqueID = Guid.NewGuid();
            JM_MagicBoxCharges = 0;

            FromCityName = ""; ToCityName = "";
        }

        #region IDisposible Members

        /// <summary>
        /// Only sets _disposed, even when it was already true, because the guarded block holds no
        /// cleanup. Being protected and not called by any member of this class, it is reached only
        /// from a derived class.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            _disposed = true;
        } // end of the method Dispose.

        #endregion IDisposible Members end.

        /// <summary>
        /// Forces a full garbage collection and suppresses finalization for this instance. It does
        /// not call Dispose(bool), so _disposed stays false after it. Because IDisposable.Dispose
        /// is implemented explicitly below, a using block or any call through an IDisposable
        /// reference runs that method instead of this one.
        /// </summary>
        public void Dispose()
        {
            GC.Collect();
            GC.SuppressFinalize(this);
        }
        // end of method Dispose 

        public Guid UniqueID { get { return uniqueID; } set { uniqueID = value; } }
        /// <summary>
        /// Each property from here on reads and writes its backing field directly with no checks,
        /// so null, negative or out-of-range values pass through unchanged.
        /// </summary>
        public int JM_PNRNO { get { return jM_PNRNO; } set { jM_PNRNO = value; } }
        public DateTime JM_JourneyStartDate { get { return jM_JourneyStartDate; } set { jM_JourneyStartDate = value; } }
        public DateTime CompanyDayHourDate { get { return companyDayHourDate; } set { companyDayHourDate = value; } }
        public string JM_JourneyStartTime { get { return jM_JourneyStartTime; } set { jM_JourneyStartTime = value; } }
        public string JM_JourneyCityTime { get { return jM_JourneyCityTime; } set { jM_JourneyCityTime = value; } }
        public int CM_CompanyID { get { return cM_CompanyID; } set { cM_CompanyID = value; } }
        public int CAM_CompanyAgentID { get { return cAM_CompanyAgentID; } set { cAM_CompanyAgentID = value; } }
        public string CompanyCode { get { return companyCode; } set { companyCode = value; } }
        public string CM_CompanyName { get { return cM_CompanyName; } set { cM_CompanyName = value; } }
        /// <summary>
        /// Returns whatever object was stored, which may be a DateTime, a boxed SqlDateTime or
        /// another value; the setter places no restriction on the type.
        /// </summary>
        public object JM_JourneyEndDate { get { return jM_JourneyEndDate; } set { jM_JourneyEndDate = value; } }
        public string JM_JourneyEndTime { get { return jM_JourneyEndTime; } set { jM_JourneyEndTime = value; } }
        public object JM_ReportingDate { get { return jM_ReportingDate; } set { jM_ReportingDate = value; } }
        public string JM_ReportingTime { get { return jM_ReportingTime; } set { jM_ReportingTime = value; } }
        public int MainArragementID { get { return mainArragementID; } set { mainArragementID = value; } }
        public int RTM_FromCityID { get { return rTM_FromCityID; } set { rTM_FromCityID = value; } }
        public int RTM_ToCityID { get { return rTM_ToCityID; } set { rTM_ToCityID = value; } }
        public int RM_RouteID { get { return rM_RouteID; } set { rM_RouteID = value; } }
        public int RT_RouteTimeID { get { return rT_RouteTimeID; } set { rT_RouteTimeID = value; } }
        public int RT_RouteFrequency { get { return rT_RouteFrequency; } set { rT_RouteFrequency = value; } }

        public int PM_PickupID { get { return pM_PickupID; } set { pM_PickupID = value; } }
        public int DM_DropID { get { return dM_DropID; } set { dM_DropID = value; } }
        public int BTM_BookingTypeID { get { return bTM_BookingTypeID; } set { bTM_BookingTypeID = value; } }
        public string BTM_BookingTypeName { get { return bTM_BookingTypeName; } set { bTM_BookingTypeName = value; } }
        public int BM_BranchID { get { return bM_BranchID; } set { bM_BranchID = value; } }
        public bool IsBranchPrepaid { get { return isBranchPrepaid; } set { isBranchPrepaid = value; } }
        public bool IsBookingTypePrepaid { get { return isBookingTypePrepaid; } set { isBookingTypePrepaid = value; } }
        public int UM_UserID { get { return uM_UserID; } set { uM_UserID = value; } }
        public int JM_TicketStatus { get { return jM_TicketStatus; } set { jM_TicketStatus = value; } }
        public int JM_JourneyStatus { get { return jM_JourneyStatus; } set { jM_JourneyStatus = value; } }
        public int PM_PaymentMode { get { return pM_PaymentMode; } set { pM_PaymentMode = value; } }
        public double JM_PayableAmount { get { return jM_PayableAmount; } set { jM_PayableAmount = value; } }
        public int JM_TotalPassengers { get { return jM_TotalPassengers; } set { jM_TotalPassengers = value; } }
        public double RM_ACSeatRate { get { return rM_ACSeatRate; } set { rM_ACSeatRate = value; } }
        public double RM_ACSleeperRate { get { return rM_ACSleeperRate; } set { rM_ACSleeperRate = value; } }
        public double RM_ACSlumberRate { get { return rM_ACSlumberRate; } set { rM_ACSlumberRate = value; } }
        public double RM_NonACSeatRate { get { return rM_NonACSeatRate; } set { rM_NonACSeatRate = value; } }
        public double RM_NonACSleeperRate { get { return rM_NonACSleeperRate; } set { rM_NonACSleeperRate = value; } }
        public double RM_NonAcSlumberRate { get { return rM_NonAcSlumberRate; } set { rM_NonAcSlumberRate = value; } }
        public int RM_ACSeatQuantity { get { return rM_ACSeatQuantity; } set { rM_ACSeatQuantity = value; } }
        public int RM_ACSleeperQuantity { get { return rM_ACSleeperQuantity; } set { rM_ACSleeperQuantity = value; } }
        public int RM_ACSlumberQuantity { get { return rM_ACSlumberQuantity; } set { rM_ACSlumberQuantity = value; } }
        public int RM_NonACSeatQuantity { get { return rM_NonACSeatQuantity; } set { rM_NonACSeatQuantity = value; } }
        public int RM_NonACSleeperQuantity { get { return rM_NonACSleeperQuantity; } set { rM_NonACSleeperQuantity = value; } }
        public int RM_NonACSlumberQuantity { get { return rM_NonACSlumberQuantity; } set { rM_NonACSlumberQuantity = value; } }
        public string JM_PassengerName { get { return jM_PassengerName; } set { jM_PassengerName = value; } }
        public string JM_Phone1 { get { return jM_Phone1; } set { jM_Phone1 = value; } }
        public string JM_Phone2 { get { return jM_Phone2; } set { jM_Phone2 = value; } }
        public string JM_EmailID { get { return jM_EmailID; } set { jM_EmailID = value; } }
        public string JM_Remarks { get { return jM_Remarks; } set { jM_Remarks = value; } }
        public string PH_CardHolderName { get { return pH_CardHolderName; } set { pH_CardHolderName = value; } }
        public string PH_CardID { get { return pH_CardID; } set { pH_CardID = value; } }
        public int PH_CardProvidorID { get { return pH_CardProvidorID; } set { pH_CardProvidorID = value; } }
        public int PH_TransStatus { get { return pH_TransStatus; } set { pH_TransStatus = value; } }
        public string PH_IPAddress { get { return pH_IPAddress; } set { pH_IPAddress = value; } }
        public double PH_Amount { get { return pH_Amount; } set { pH_Amount = value; } }
        public object PH_DateTime { get { return pH_DateTime; } set { pH_DateTime = value; } }
        public int ABM_BranchID { get { return aBM_BranchID; } set { aBM_BranchID = value; } }
        public int ABUM_UserID { get { return aBUM_UserID; } set { aBUM_UserID = value; } }
        public int ABI_AgentCityID { get { return aBI_AgentCityID; } set { aBI_AgentCityID = value; } }
        public string ABI_AgentCity { get { return aBI_AgentCity; } set { aBI_AgentCity = value; } }
        public int AM_AgentID { get { return aM_AgentID; } set { aM_AgentID = value; } }
        public string AM_AgentName { get { return aM_AgentName; } set { aM_AgentName = value; } }
        public string ABI_TicketNo { get { return aBI_TicketNo; } set { aBI_TicketNo = value; } }
        public int ABI_NetRate { get { return aBI_NetRate; } set { aBI_NetRate = value; } }
        public int ABI_TotalSeat { get { return aBI_TotalSeat; } set { aBI_TotalSeat = value; } }
        public string Parameters { get { return parameters; } set { parameters = value; } }
        public int JM_ModifyBy { get { return jM_ModifyBy; } set { jM_ModifyBy = value; } }
        public string JM_PhoneTime { get { return jM_PhoneTime; } set { jM_PhoneTime = value; } }
        /// <summary>
        /// Auto-properties without named fields: BookingStatus, MultiBook and ReturnChecked start
        /// at 0, while RouteNameDisplay, FromCityName and ToCityName are set to "" by the
        /// constructor.
        /// </summary>
        public int BookingStatus { get; set; }
        public int MultiBook { get; set; }
        public int ReturnChecked { get; set; }
        public string RouteNameDisplay { get; set; }
        public string FromCityName { get; set; }
        public string ToCityName { get; set; }

        public TransactionType TranType { get { return tranType; } set { tranType = value; } }
        public string BookingTypeName { get { return bookingTypeName; } set { bookingTypeName = value; } }
        public string JM_SeatList { get { return jM_SeatList; } set { jM_SeatList = value; } }
        public string SubRouteName { get { return subRouteName; } set { subRouteName = value; } }
        public int SavePrintTicket { get { return savePrintTicket; } set { savePrintTicket = value; } }
        /// <summary>
        /// The setter swaps the reference only; it leaves the previous panel as it was.
        /// </summary>
        public Panel Pnl_Seats { get { return pnl_Seats; } set { pnl_Seats = value; } }
        public Panel Pnl_Seats_Multi { get { return pnl_Seats_Multi; } set { pnl_Seats_Multi = value; } }
        /// <summary>
        /// Returns the stored array itself, so a caller that changes an element changes the value
        /// this ticket holds.
        /// </summary>
        public string[] PrevControlValue { get { return prevControlValue; } set { prevControlValue = value; } }
        public bool PrintStatus { get { return printStatus; } set { printStatus = value; } }
        public int CAM_IsOnline { get { return cAM_IsOnline; } set { cAM_IsOnline = value; } }
        public string PM_PickUpTime { get { return pM_PickUpTime; } set { pM_PickUpTime = value; } }
        
        public PROP_ModifyData mModifyData { get { return modifyData; } set { modifyData = value; } }
        /// <summary>
        /// Exposes the list by reference, so adding SMS entries through the getter alters this
        /// ticket's list without a set.
        /// </summary>
        public List<PROP_SMS> mSMSData { get { return lstSMS; } set { lstSMS = value; } }
        public PROP_SaveResp SaveResp { get { return mSaveResp; } set { mSaveResp = value; } }
        public string[] PNRNoAry { get { return pNRNoAry; } set { pNRNoAry = value; } }
        public string[] PassengerPhoneAry { get { return passengerPhoneAry; } set { passengerPhoneAry = value; } }

        /// <summary>
        /// Explicit interface implementation, which a using statement or an IDisposable-typed call
        /// invokes. Its body is empty, so those paths neither collect garbage nor set _disposed.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        public float JM_OriginalTotalPayable { get { return jM_OriginalTotalPayable; } set { jM_OriginalTotalPayable = value; } }
        /// <summary>
        /// JM_ServiceTax and JM_RoundUP wrap fields spelled with extra underscores; both start at
        /// 0.
        /// </summary>
        public double JM_ServiceTax { get { return JM_Service_Tax; } set { JM_Service_Tax = value; } }
        public double JM_RoundUP { get { return JM_Round_UP; } set { JM_Round_UP = value; } }
        public int JM_MagicBoxCharges { get { return jM_MagicBoxCharges; } set { jM_MagicBoxCharges = value; } }
        public int GST_StateID { get { return gST_StateID; } set { gST_StateID = value; } }
        /// <summary>
        /// GST_RegNo and GST_RegName have no initializer and are not set by the constructor, so
        /// they return null until assigned, unlike most other string properties.
        /// </summary>
        public string GST_RegNo { get { return gST_RegNo; } set { gST_RegNo = value; } }
        public int PSI_IsSameDay { get { return pSI_IsSameDay; } set { pSI_IsSameDay = value; } }

        public string GST_RegName { get { return gST_RegName; } set { gST_RegName = value; } }
        /// <summary>
        /// Starts at 0 from its field initializer.
        /// </summary>
        public int JM_BookedBy_CM_CompanyID { get { return jM_BookedBy_CM_CompanyID; } set { jM_BookedBy_CM_CompanyID = value; } }

        /// <summary>
        /// Also null until assigned, since neither the field nor the constructor gives it a value.
        /// </summary>
        public string SeatFareTypeString { get { return seatFareTypeString; } set { seatFareTypeString = value; } }//Multi IND
    }
}
