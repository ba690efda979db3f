namespace TelsaRio.Class
{
    public static class EnumSMS
    {
        /// <summary>
        /// Message kinds of an SMS request (PROP_SMS.SMSType).
        /// </summary>
        public static class SMSType
        {
            public const int gvcEnumTransOTP = 0;
        }
    }
}
