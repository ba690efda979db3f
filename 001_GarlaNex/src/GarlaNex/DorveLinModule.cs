/*
 * Two nested data holders sit inside the DorveLin form: one for service-tax settings (flags,
 * percentages, a round-up value and tax amounts) and one for the details of a booking, held as
 * text plus a numeric type id. Neither holder has any logic. Each property reads and writes its
 * own backing field with no checks, so values are exactly what callers stored. Two static doubles
 * on the tax holder are the only state shared across instances.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using GarlaNex;

namespace GarlaNex
{
    public partial class DorveLin: Form
    {

        /// <summary>
        /// Settings bag: the AC and non-AC groups each pair an on/off flag, an included flag and a
        /// percentage, while the CM_ members hold separate flags, amounts and the round-up value;
        /// nothing here relates or validates them against each other.
        /// </summary>
        public class ITS_ServiceTax
        {
            private bool _IS_ACBusServiceTax;
            private bool _IS_ACBusServiceTaxIncluded;
            private double _IS_ACBusServiceTaxPer;
            private bool _IS_NonACBusServiceTax;
            private bool _IS_NonACBusServiceTaxIncluded;
            private double _IS_NonACBusServiceTaxPer;
            private bool _CM_IsSTLogin;
            /// <summary>
            /// Kept as an integer, unlike the other amounts; no rounding uses it inside this class,
            /// so its effect depends entirely on the code that reads it.
            /// </summary>
            private int _CM_ServiceTaxRoundUp;
            private double _CM_ACPackageServiceTax;
            private double _CM_NonACPackageServiceTax;
            private double _CM_ACOwnScheduleServiceTax;
            private double _CM_NonACOwnScheduleServiceTax;
            /// <summary>
            /// Static, so there is one value per process rather than one per instance: assigning
            /// ITS_ServiceTax.ACBusServiceTax is seen by every reader, and it starts at 0 until
            /// something sets it.
            /// </summary>
            public static double ACBusServiceTax;
            /// <summary>
            /// Also static and shared like ACBusServiceTax; it is separate from the per-instance
            /// IS_NonACBusServiceTaxPer, so setting one does not change the other.
            /// </summary>
            public static double NonACBusServiceTax;
            private bool _CM_IsSTNonAcLoginAgent;
            public bool IS_ACBusServiceTax { get { return this._IS_ACBusServiceTax; } set { this._IS_ACBusServiceTax = value; } }
            public bool IS_ACBusServiceTaxIncluded { get { return this._IS_ACBusServiceTaxIncluded; } set { this._IS_ACBusServiceTaxIncluded = value; } }
            public double IS_ACBusServiceTaxPer { get { return this._IS_ACBusServiceTaxPer; } set { this._IS_ACBusServiceTaxPer = value; } }
            public bool IS_NonACBusServiceTax { get { return this._IS_NonACBusServiceTax; } set { this._IS_NonACBusServiceTax = value; } }
            public bool IS_NonACBusServiceTaxIncluded { get { return this._IS_NonACBusServiceTaxIncluded; } set { this._IS_NonACBusServiceTaxIncluded = value; } }
            public double IS_NonACBusServiceTaxPer { get { return this._IS_NonACBusServiceTaxPer; } set { this._IS_NonACBusServiceTaxPer = value; } }
            public bool CM_IsSTLogin { get { return _CM_IsSTLogin; } set { _CM_IsSTLogin = value; } }
            public int CM_ServiceTaxRoundUp { get { return _CM_ServiceTaxRoundUp; } set { _CM_ServiceTaxRoundUp = value; } }
            public double CM_ACPackageServiceTax { get { return _CM_ACPackageServiceTax; } set { _CM_ACPackageServiceTax = value; } }
            public double CM_NonACPackageServiceTax { get { return _CM_NonACPackageServiceTax; } set { _CM_NonACPackageServiceTax = value; } }
            public double CM_ACOwnScheduleServiceTax { get { return _CM_ACOwnScheduleServiceTax; } set { _CM_ACOwnScheduleServiceTax = value; } }
            public double CM_NonACOwnScheduleServiceTax { get { return _CM_NonACOwnScheduleServiceTax; } set { _CM_NonACOwnScheduleServiceTax = value; } }
            public bool CM_IsSTNonAcLoginAgent { get { return _CM_IsSTNonAcLoginAgent; } set { _CM_IsSTNonAcLoginAgent = value; } }

        }

        /// <summary>
        /// Booking details are kept as display-ready strings, including dates, times and the
        /// amount, so any arithmetic or date comparison needs parsing first.
        /// </summary>
        public class LastBooking
        {
            private string _MainRouteName = "";
            private string _SubRouteName = "";
            private string _SeatNames = "";
            private string _JDate = "";
            private string _JTime = "";
            private string _TranStatus = "";
            private string _PNRNo = "";
            private string _BType = "";
            /// <summary>
            /// The only non-string member; it starts at 0 when never assigned.
            /// </summary>
            private int _BTypeID;
            private string _PNRAmount = "";
            /// <summary>
            /// Every string field starts as an empty string, through its initializer or here, so
            /// reading a property before assignment yields "" rather than null; setters still
            /// accept null.
            /// </summary>
            public LastBooking()
            {
                _PNRAmount = "";
                _MainRouteName = "";
                _SubRouteName = "";
                _SeatNames = "";
                _JDate = "";
                _JTime = "";
                _TranStatus = "";
                _PNRAmount = "";
                _BType = "";
            }
            public string MainRouteName { get { return _MainRouteName; } set { _MainRouteName = value; } }
            public string SubRouteName { get { return _SubRouteName; } set { _SubRouteName = value; } }
            public string SeatNames { get { return _SeatNames; } set { _SeatNames = value; } }
            public string JDate { get { return _JDate; } set { _JDate = value; } }
            public string JTime { get { return _JTime; } set { _JTime = value; } }
            public string TranStatus { get { return _TranStatus; } set { _TranStatus = value; } }
            public string PNRNo { get { return _PNRNo; } set { _PNRNo = value; } }
            public string BType { get { return _BType; } set { _BType = value; } }
            public int BTypeID { get { return _BTypeID; } set { _BTypeID = value; } }
            public string PNRAmount { get { return _PNRAmount; } set { _PNRAmount = value; } }

        }
    }

}
