/*
 * Names the stored procedures the gateway wrapper calls, one string constant per procedure name.
 */
namespace GalveVex
{
    /// <summary>
    /// Procedure names of the gateway wrapper calls (ITSBG.Wrapper.cs).
    /// </summary>
    public static class ITSBGC
    {
        public const string QuerySPSelHomePageText = "SP_Sel_HomePageText";
        public const string QueryGetSeatNumberByPaymentMode = "SP_GetSeatNumberByPaymentMode";
        public const string QueryInsertIntoLogError = "SP_InsertIntoLogError";
        /// <summary>
        /// This is an alias of QueryInsertIntoLogError, so both names reach the same procedure.
        /// Changing that one value changes both.
        /// </summary>
        public const string QueryInsDBConnectErrLog = QueryInsertIntoLogError;
        public const string QueryInsertTracertLog = "SP_InsertTracertLog";
        public const string QueryPutPhoneTktOnHoldN = "SP_PutPhoneTicketOnHold_N";
        public const string QueryPutPhoneTktOnHold = "SP_PutPhoneTicketOnHold";
        public const string QueryHaveRightForCANCEL = "SP_HaveRightForCANCELBFMin";
        public const string QueryHaveRightForMODIFY = "SP_HaveRightForMODIFYBFMin";
        public const string QueryHaveRightForBOKNG = "SP_HaveRightForBOOKINGAFMin";
    }
}
