/*
 * Bundles company, agent, route, journey and report values into one mutable object, together with
 * a reference to an AppShared.AgentRights instance. Every property is a plain get/set over its own
 * private field, with no validation, no derived values and no change notification, so a reader
 * gets back exactly what was last assigned. Until assigned, integers read 0, booleans false,
 * strings the empty string, both DateTime values DateTime.MinValue and CurrentAgentRIGHTS null. A
 * 0 or empty value therefore cannot be told apart from one that was explicitly set to 0 or empty.
 */
using System;
using System.Windows.Forms;
using TelsaRio.Class.PROP;
using static GarlaNex.AppShared;

namespace GarlaNex
{
    public class PROP_CurBookingVars
    {
        private int cReportID;
        /// <summary>
        /// Strings start as the empty string rather than null, so callers can use string methods on
        /// them without a null check unless someone later assigns null.
        /// </summary>
        private string cReportName = "";        
        private int cCM_CompanyID;
        private int cCompanyAgentID;

        private int cMainArragementID;

        private int cRTM_FromCityID;
        private int cRTM_ToCityID;
        private int cRM_RouteID;        
        /// <summary>
        /// new DateTime() is DateTime.MinValue, the same value default(DateTime) gives; the
        /// initializer only makes that explicit.
        /// </summary>
        private DateTime cJM_JourneyStartDate = new DateTime();
        /// <summary>
        /// Journey times are kept as free text that is neither parsed nor tied to
        /// JM_JourneyStartDate, so their format and consistency with the date depend entirely on
        /// whoever sets them.
        /// </summary>
        private string cJM_JourneyStartTime = "";
        private string cJM_JourneyCityTime = "";
        /// <summary>
        /// An int, not a bool, so any integer is accepted; nothing here limits it to 0 or 1.
        /// </summary>
        private int cRTM_ISSameDay;
        private int cRT_RouteTimeID;
        private string cRouteNameDisplay = "";
        private string cCompanyCode = "";
        private string cCompanyName = "";
        private DateTime cCompanyDayHourDate = new DateTime();
        /// <summary>
        /// The only reference-type field with no non-null default, so CurrentAgentRIGHTS returns
        /// null until assigned and readers must check before using it.
        /// </summary>
        private AppShared.AgentRights cCurrentAgentRIGHTS = null;
        private int cRT_BusCategoryID;
        private bool cRT_IsServiceTax;
        private int cRT_RouteType;
        /// <summary>
        /// Stored separately from CM_CompanyID; setting one never changes the other.
        /// </summary>
        private int cJM_BookedBy_CM_CompanyID;
        private int cFromCityStateID;
        private string cBusMapUrl = "";

       

        #region Properties

        public int ReportID
        {
            get { return cReportID; }
            set { cReportID = value; }
        }

        public string ReportName
        {
            get { return cReportName; }
            set { cReportName = value; }
        }
    
        public int CM_CompanyID
        {
            get { return cCM_CompanyID; }
            set { cCM_CompanyID = value; }
        }

        public int CompanyAgentID
        {
            get { return cCompanyAgentID; }
            set { cCompanyAgentID = value; }
        }

        public int MainArragementID
        {
            get { return cMainArragementID; }
            set { cMainArragementID = value; }
        }

        public int RTM_FromCityID
        {
            get { return cRTM_FromCityID; }
            set { cRTM_FromCityID = value; }
        }

        public int RTM_ToCityID
        {
            get { return cRTM_ToCityID; }
            set { cRTM_ToCityID = value; }
        }

        public int RM_RouteID
        {
            get { return  cRM_RouteID; }
            set { cRM_RouteID = value; }
        }

        public int RTM_ISSameDay
        {
            get { return cRTM_ISSameDay; }
            set { cRTM_ISSameDay = value; }
        }

        public int RT_RouteTimeID
        {
            get { return cRT_RouteTimeID; }
            set { cRT_RouteTimeID = value; }
        }

        /// <summary>
        /// DateTime is a struct, so the getter hands out a copy; changing the returned value does
        /// not alter the stored one, and only the setter can.
        /// </summary>
        public DateTime JM_JourneyStartDate
        {
            get { return cJM_JourneyStartDate; }
            set { cJM_JourneyStartDate = value; }
        }

        public DateTime CompanyDayHourDate
        {
            get { return cCompanyDayHourDate; }
            set { cCompanyDayHourDate = value; }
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

        public string RouteNameDisplay
        {
            get { return cRouteNameDisplay; }
            set { cRouteNameDisplay = value; }
        }

        public string CompanyCode
        {
            get { return cCompanyCode; }
            set { cCompanyCode = value; }
        }

        public string CompanyName
        {
            get { return cCompanyName; }
            set { cCompanyName = value; }
        }


        public AppShared.AgentRights CurrentAgentRIGHTS
        {
            get { return cCurrentAgentRIGHTS; }
            set { cCurrentAgentRIGHTS = value; }
        }

        public int RT_BusCategoryID
        {
            get { return cRT_BusCategoryID; }
            set { cRT_BusCategoryID = value; }
        }

        public bool RT_IsServiceTax
        {
            get { return cRT_IsServiceTax; }
            set { cRT_IsServiceTax = value; }
        }

        public int RT_RouteType
        {
            get { return cRT_RouteType; }
            set { cRT_RouteType = value; }
        }

        public int JM_BookedBy_CM_CompanyID
        {
            get { return cJM_BookedBy_CM_CompanyID; }
            set { cJM_BookedBy_CM_CompanyID = value; }
        }

        public int FromCityStateID
        {
            get { return cFromCityStateID; }
            set { cFromCityStateID = value; }           
        }

        public string BusMapUrl
        {
            get { return cBusMapUrl; }
            set { cBusMapUrl = value; }
        }

        #endregion
    }
}
