/*
 * Groups the fixed values of the booking insert into nested static classes: transaction-type
 * aliases, stored-procedure defaults and limits, a date format and a search mode. The const
 * members are copied into their callers at compile time, so changing one means rebuilding those
 * callers.
 */
using System;
using System.Data.SqlTypes;

namespace GalveVex
{
    /// <summary>
    /// Values that InsertBooking (BusAgentGateway.InsertBooking.cs) sends or compares.
    /// </summary>
    public static class AppConstants
    {
        public static class TranState
        {
            public const AppShared.TransactionType INSERT = AppShared.TransactionType.Insert;
            public const AppShared.TransactionType MODIFY = AppShared.TransactionType.Update;
        }

        public static class SP_PARAM
        {
            public const int AMOUNT = 0;
            /// <summary>
            /// This is static readonly, not const, because SqlDateTime.MinValue.Value is a property
            /// read at run time. It is the earliest value a SQL datetime accepts, which is later
            /// than DateTime.MinValue.
            /// </summary>
            public static readonly DateTime DATETIME_MIN = SqlDateTime.MinValue.Value;
            public const int STRING = 500;
            public const string ERROR_MSG = "Booking could not be saved. Please try again.";
            public const int CHECK_SP_TIMEOUT = 90;
            public const int SP_TIMEOUT_INCREMENT = 30;
        }

        public static class DateString
        {
            /// <summary>
            /// Produces a two-digit day, the culture's abbreviated month name and a four-digit
            /// year, joined by dashes.
            /// </summary>
            public const string DDMMMYYYY = "dd-MMM-yyyy";
        }

        public static class SEARCH_PARAM
        {
            public const int ONEWAY = 0;
        }
    }
}
