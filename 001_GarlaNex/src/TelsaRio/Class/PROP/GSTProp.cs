/*
 * Two plain property holders with no logic: PROP_GST carries a transaction type, state ID and
 * registration number and name, and prop_DIProof carries a transaction type, seat number,
 * IDPRoofID and card number.
 */
namespace TelsaRio.Class.PROP
{
    public class PROP_GST
    {
        private int _GST_TransType;
        private int _GST_StateID;
        private string _GST_RegNo;
        private string _GST_RegName;
        /// <summary>
        /// Leaves every field at its default, so the strings read null and the ints read 0 until a
        /// caller sets them.
        /// </summary>
        public PROP_GST()
        {   }

        public int GST_TransType
        {
            get { return _GST_TransType; }
            set { _GST_TransType = value; }
        }

        public int GST_StateID
        {
            get { return _GST_StateID; }
            set { _GST_StateID = value; }
        }

        public string GST_RegNo
        {
            get { return _GST_RegNo; }
            set { _GST_RegNo = value; }
        }
        public string GST_RegName
        {
            get { return _GST_RegName; }
            set { _GST_RegName = value; }
        }
    }
    public class prop_DIProof
    {
        private int _idptransType;
        private string _SeatNo;
        private string _IDPRoofID;
        private string _CardNumber;

        /// <summary>
        /// Like PROP_GST, nothing is initialized here, so an unset SeatNo, IDPRoofID or CardNumber
        /// returns null rather than an empty string.
        /// </summary>
        public prop_DIProof()
        {   }

        public int idptransType
        {
            get { return _idptransType; }
            set { _idptransType = value; }
        }

        public string SeatNo
        {
            get { return _SeatNo; }
            set { _SeatNo = value; }
        }

        public string IDPRoofID
        {
            get { return _IDPRoofID; }
            set { _IDPRoofID = value; }
        }
        public string CardNumber
        {
            get { return _CardNumber; }
            set { _CardNumber = value; }
        }
    }
}
