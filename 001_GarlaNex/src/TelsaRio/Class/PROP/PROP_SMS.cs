/*
 * Gathers message-related values into one mutable object: the customer, the company and PNR it
 * concerns, pickup and booking-type values in previous and current pairs, user name and password,
 * mobile number, GSM and message text, a URL, agent rights and status flags. Each property is a
 * direct get/set over its backing field, with no validation or rule linking one field to another.
 * The constructor is the only place defaults are set, so code reading this object can rely on most
 * strings being empty instead of null. The using static directive brings members of
 * GarlaNex.AppShared into scope for this file.
 */
using static GarlaNex.AppShared;

namespace TelsaRio.Class.PROP
{
    public class PROP_SMS
    {
        private TransactionType _TranType;
        private int _SMSType;
        private int _PNRNO;
        private int _CM_CompanyID;
        private string _CM_CompanyName;
        private string _CustomerName;
        private string _CustomerEmail;
        /// <summary>
        /// The _Cur and _Prev pairs for pickup and booking type are stored independently. Nothing
        /// here compares them or copies one into the other, so a caller must set both.
        /// </summary>
        private int _PickUpID_Cur;
        private int _PickUpID_Prev;
        private int _BookingTypeID_Prev;
        private int _BookingTypeID_Cur;
        private string _UserName;
        /// <summary>
        /// Each _QS field is a separate value from its plain counterpart (UserName, Password,
        /// MobileNo, GSM, Message), and setting one never updates the other.
        /// </summary>
        private string _UserName_QS;
        private string _Password;
        private string _Password_QS;
        private string _MobileNo;
        private string _MobileNo_QS;
        private string _GSM_QS;
        private string _GSM;
        private string _Message_QS;
        private string _Message;
        private string _URL;
        /// <summary>
        /// _RIGHTS, _TranType, _PrintStatus and _Status get no constructor value, so they start at
        /// their type's default; for _PrintStatus and _Status that is false and 0.
        /// </summary>
        private AgentRights _RIGHTS;
        private bool _PrintStatus;
        private int _Status;

        /// <summary>
        /// Sets every string field to an empty string except _CM_CompanyName, which stays null.
        /// Code reading CM_CompanyName must allow for null, while the other strings can be compared
        /// with "" directly.
        /// </summary>
        public PROP_SMS()
        {
            _CustomerName = "";
            _CustomerEmail = "";
            _MobileNo = "";
            _GSM = "";
            _Message = "";
            _Password = "";
            _UserName = "";
            _MobileNo_QS = "";
            _GSM_QS = "";
            _Message_QS = "";
            _Password_QS = "";
            _UserName_QS = "";
            // SMSType defaults to the gvcEnumTransOTP constant from EnumSMS.SMSType, so an object
            // whose SMSType is never assigned carries that value rather than 0.
            _SMSType = TelsaRio.Class.EnumSMS.SMSType.gvcEnumTransOTP;
            _URL = "";
        }

        public TransactionType TranType
        {
            get { return _TranType; }
            set { _TranType = value; }
        }

        public int SMSType
        {
            get { return _SMSType; }
            set { _SMSType = value; }
        }

        public int PNRNO
        {
            get { return _PNRNO; }
            set { _PNRNO = value; }
        }

        public int CM_CompanyID
        {
            get { return _CM_CompanyID; }
            set { _CM_CompanyID = value; }
        }

        public string CM_CompanyName
        {
            get { return _CM_CompanyName; }
            set { _CM_CompanyName = value; }
        }

        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }

        public string CustomerEmail
        {
            get { return _CustomerEmail; }
            set { _CustomerEmail = value; }
        }

        public int PickUpID_Cur
        {
            get { return _PickUpID_Cur; }
            set { _PickUpID_Cur = value; }
        }

        public int PickUpID_Prev
        {
            get { return _PickUpID_Prev; }
            set { _PickUpID_Prev = value; }
        }

        public int BookingTypeID_Prev
        {
            get { return _BookingTypeID_Prev; }
            set { _BookingTypeID_Prev = value; }
        }

        public int BookingTypeID_Cur
        {
            get { return _BookingTypeID_Cur; }
            set { _BookingTypeID_Cur = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string UserName_QS
        {
            get { return _UserName_QS; }
            set { _UserName_QS = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string Password_QS
        {
            get { return _Password_QS; }
            set { _Password_QS = value; }
        }

        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }

        public string MobileNo_QS
        {
            get { return _MobileNo_QS; }
            set { _MobileNo_QS = value; }
        }

        public string GSM_QS
        {
            get { return _GSM_QS; }
            set { _GSM_QS = value; }
        }

        public string GSM
        {
            get { return _GSM; }
            set { _GSM = value; }
        }

        public string Message_QS
        {
            get { return _Message_QS; }
            set { _Message_QS = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }
        public AgentRights RIGHTS
        {
            get { return _RIGHTS; }
            set { _RIGHTS = value; }
        }

        public bool PrintStatus
        {
            get { return _PrintStatus; }
            set { _PrintStatus = value; }
        }

        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        
    }
}
