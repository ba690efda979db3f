/*
 * Builds the booking form on load and, on a background worker, sends the e-mails and SMS messages
 * for a queued list of booking items. Each queued PROP_SMS item goes through up to four
 * independent steps in order: a cancel through the gateway, an encrypted e-mail request to a web
 * endpoint, a booking SMS fetched through ITSBGW, and a pick-up SMS built from a gateway lookup by
 * PNR. The booking-type lookup used for the booking SMS reads the shared dtReports table through
 * GetSubBookingType and GetPickUpIDFromGUID. The colour helpers turn stored colour strings into
 * Color values and pick one of three fixed sixteen-colour sets by AppShared.Theme_Id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.Collections.Generic;
using TelsaRio.Class;
using TelsaRio.Class.PROP;

using System.ComponentModel;


namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        private bool GetPickUpIDFromGUID(int p_Value, out int p_BookingTypeID_Cur)
        {
            p_BookingTypeID_Cur = EncodedNumbers.Get(22568);
            bool lb = EncodedNumbers.Get(22572) != 0;

            DataTable lc_dt;
            // The filter is applied to a copy so that dtReports.DefaultView, which other code may
            // bind to, keeps its own RowFilter and row set.
            lc_dt = dtReports.Copy();
            lc_dt.DefaultView.RowFilter = EncodedStrings.Get(41211) + p_Value;
            // ToTable materialises only the rows that pass the filter, so the row count below is
            // the number of matches.
            lc_dt = lc_dt.DefaultView.ToTable();

            // With no match the out value keeps the default assigned on the first line, so callers
            // always receive a value.
            if (lc_dt.Rows.Count > EncodedNumbers.Get(22576))
            {
                p_BookingTypeID_Cur = AppShared.ConvertToInt32(lc_dt.Rows[EncodedNumbers.Get(22580)][EncodedStrings.Get(41234)]);

            }
            // lb is reassigned here, so the value computed before the lookup never reaches the
            // caller.
            lb = (p_BookingTypeID_Cur < EncodedNumbers.Get(22584) ? 1 : 0) == EncodedNumbers.Get(22588);
            return lb;
        }
        private void DorveLin_Load(object sender, EventArgs e)
        {
            GenerateBookingType();
            LoadBookingForm();
        }
        /// <summary>
        /// worker thread used to send SMS & Email for the queued bookings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BackgroundWorker_SMS_EMAIL_PRINT_1_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument must be a List<PROP_SMS>. A wrong type or a null list throws inside the
            // called method and is only written to the error log.
            BackgroundWorker_LaunchQueue_SMS_Email_DoWork(e.Argument);
        }
        private void BackgroundWorker_LaunchQueue_SMS_Email_DoWork(object args)
        {
            try
            {
                // The try encloses the whole loop, so an exception on one item also skips every
                // item after it in the queue.
                List<PROP_SMS> p_SMS_Queue = (List<PROP_SMS>)args;

                PROP_SMS objSMS = new PROP_SMS();
                int p_BookingTypeID_Cur;
                int p_SMSType;

                foreach (PROP_SMS p_SMS in p_SMS_Queue)
                {
                    // CancelPNR catches its own exceptions and returns false, so a failed cancel
                    // does not stop the messages for the same item.
                    if (p_SMS.PrintStatus == true)
                    {
                        CancelPNR(p_SMS.PNRNO);
                    }
                    // An e-mail request is made only for booked tickets whose address passes
                    // validation and whose rights allow e-mail.
                    if (p_SMS.TranType == EnumMessageType.TICKET_BOOKED)
                    {
                        if (AppShared.ValidateEmailAddress(p_SMS.CustomerEmail))
                        {
                            if (p_SMS.RIGHTS.AllowSendEmail == true)
                            {
                                try
                                {
                                    WebClient wc = new WebClient();
                                    wc.Headers.Add(EncodedStrings.Get(3457), EncodedStrings.Get(3496) + AppShared.CurrentGalveVexAssembly);

                                    string p_URL_Base = AppShared.DomainName_Email + EncodedStrings.Get(41257);
                                    // The query text carries the PNR, the company id and name, the
                                    // customer e-mail, and a flag chosen by the current
                                    // AppShared.OnDatabase value. The whole string is encrypted
                                    // before it is placed in the URL.
                                    var p_SMS_Parameter = EncodedStrings.Get(41312) + p_SMS.PNRNO +
                                       EncodedStrings.Get(41325) + p_SMS.CM_CompanyID +
                                       EncodedStrings.Get(41354) + p_SMS.CM_CompanyName.Replace(EncodedStrings.Get(5452), EncodedStrings.Get(26157)) +
                                       EncodedStrings.Get(41387) + p_SMS.CustomerEmail +
                                       EncodedStrings.Get(41402) + (((int)AppShared.OnDatabase == EncodedNumbers.Get(22636)) ? EncodedStrings.Get(5548) : EncodedStrings.Get(5545));

                                    // After encryption, seven successive Replace calls rewrite
                                    // characters of the ciphertext before it is appended to the
                                    // URL. They run in sequence, so a later call also sees any
                                    // text produced by an earlier one, and reordering them can
                                    // change the result.
                                    p_SMS_Parameter = AppShared.EncryptString(p_SMS_Parameter, AppShared.SMS_Key);
                                    //convert the parameter to pass
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5468), EncodedStrings.Get(5471));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5452), EncodedStrings.Get(5478));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5485), EncodedStrings.Get(5488));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5495), EncodedStrings.Get(5498));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5465), EncodedStrings.Get(5505));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5512), EncodedStrings.Get(5515));
                                    p_SMS_Parameter = p_SMS_Parameter.Replace(EncodedStrings.Get(5522), EncodedStrings.Get(5525));
                                    p_URL_Base = p_URL_Base + EncodedStrings.Get(41415) + p_SMS_Parameter;

                                    // The request is sent with an empty body and the response is
                                    // not read. The empty catch discards any network or encryption
                                    // error, so processing moves on to the SMS checks for the same
                                    // item.
                                    String responsebody = wc.UploadString(p_URL_Base, EncodedStrings.Get(5125), "");
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // A booking SMS goes out for every booked ticket. For one other transaction
                    // type it goes out only when the booking type changed from one configured
                    // value to another.
                    if (p_SMS.TranType == EnumMessageType.TICKET_BOOKED ||
                        ((int)p_SMS.TranType == EncodedNumbers.Get(22640) &&
                        p_SMS.BookingTypeID_Prev == EncodedNumbers.Get(22644) &&
                        p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22648)))
                    {
                        objSMS = new PROP_SMS();
                        objSMS.RIGHTS = p_SMS.RIGHTS;
                        objSMS.CM_CompanyName = p_SMS.CM_CompanyName;

                        // The SMS type starts from a default and is replaced when the item's
                        // current booking type matches one of three configured values.
                        p_SMSType = EncodedNumbers.Get(22652);

                        if (p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22656) || p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22660))
                            p_SMSType = EncodedNumbers.Get(22664);
                        else if (p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22668))
                            p_SMSType = EncodedNumbers.Get(22672);

                        // The booking type passed to the gateway comes from the company's row in
                        // dtReports, not from the item's own BookingTypeID_Cur.
                        p_BookingTypeID_Cur = GetSubBookingType(p_SMS.CM_CompanyID);
                        ITSBGW.FetchBookingSMS(p_SMS.CM_CompanyID, p_BookingTypeID_Cur, AppShared.Branch_User_Id, p_SMSType, p_SMS.PNRNO, out objSMS);

                        // The mobile number, SMS type and PNR from the queued item overwrite what
                        // FetchBookingSMS returned, so the message is addressed by the queue
                        // entry.
                        objSMS.MobileNo = p_SMS.MobileNo;
                        objSMS.SMSType = p_SMSType;
                        objSMS.PNRNO = p_SMS.PNRNO;

                        AppShared.SendMessage_Web(objSMS, p_SMS.CM_CompanyID);
                    }

                    // A pick-up SMS is sent for a booked ticket that has a pick-up. For one other
                    // transaction type it is sent when the pick-up changed between two set
                    // pick-ups and the item's rights allow SMS.
                    if ((p_SMS.TranType == EnumMessageType.TICKET_BOOKED && p_SMS.PickUpID_Cur > EncodedNumbers.Get(22676)) ||
                        (p_SMS.PickUpID_Cur != p_SMS.PickUpID_Prev &&
                        (int)p_SMS.TranType == EncodedNumbers.Get(22680) && p_SMS.PickUpID_Prev > EncodedNumbers.Get(22684) && p_SMS.PickUpID_Cur > EncodedNumbers.Get(22688) && p_SMS.RIGHTS.AllowSendSMS == true))
                    {
                        objSMS = new PROP_SMS();

                        // Only the first row of the gateway result is used, both for the
                        // credentials and for the message text and number.
                        DataTable p_dt = ITSBGW.FetchPickUpManSMS(p_SMS.PNRNO);
                        if (p_dt.Rows.Count > EncodedNumbers.Get(22692))
                        {
                            //retrive the gateway info
                            objSMS = ITSBGW.GetSMSCredential(p_dt, objSMS);

                            p_SMSType = EncodedNumbers.Get(22696);
                            if (p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22700) || p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22704))
                                p_SMSType = EncodedNumbers.Get(22708);

                            else if (p_SMS.BookingTypeID_Cur == EncodedNumbers.Get(22712))
                                p_SMSType = EncodedNumbers.Get(22716);

                            // SafeString guards the two cells read from the first row before they
                            // are placed on objSMS.
                            objSMS.Message = AppShared.SafeString(p_dt.Rows[EncodedNumbers.Get(22720)][EncodedStrings.Get(41420)]);
                            objSMS.MobileNo = AppShared.SafeString(p_dt.Rows[EncodedNumbers.Get(22724)][EncodedStrings.Get(41443)]);
                            objSMS.SMSType = p_SMSType;

                            AppShared.SendMessage_Web(objSMS, p_SMS.CM_CompanyID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The whole exception text is logged; the worker then ends without processing the
                // rest of the queue.
                AppShared.ErrorLog(ex.ToString());
            }
        }
        /// <summary>
        /// Removes every occurrence of a marker string from the input and then prefixes a single
        /// one, so input with or without it parses the same way. Null or empty input, or text
        /// ColorConverter rejects, returns new Color(), which equals Color.Empty; rejected text is
        /// also logged.
        /// </summary>
        private Color GetColorFromString(string p_ColorString)
        {
            ColorConverter converter = new ColorConverter();
            Color lc;
            lc = new Color();

            try
            {
                if (AppShared.SafeString(p_ColorString) != "")
                {
                    p_ColorString = p_ColorString.Replace(EncodedStrings.Get(5495), "");
                    lc = ((Color)(converter.ConvertFromString(EncodedStrings.Get(5495) + p_ColorString)));
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(EncodedStrings.Get(41472) + ex.ToString());
            }
            return lc;
        }
        /// <summary>
        /// Three separate Theme_Id checks each set all sixteen colour strings and call
        /// LoadFormTheme. An id matching none of them leaves the form's colours unchanged. The
        /// assignments are not in numeric order, but the call always passes p_Color1 to p_Color16
        /// by position, so changing a colour means editing the variable with that number.
        /// </summary>
        private void Load_Theme()
        {
            string p_Color1 = "";
            string p_Color2 = "";
            string p_Color3 = "";
            string p_Color4 = "";
            string p_Color5 = "";
            string p_Color6 = "";
            string p_Color7 = "";
            string p_Color8 = "";
            string p_Color9 = "";
            string p_Color10 = "";
            string p_Color11 = "";
            string p_Color12 = "";
            string p_Color13 = "";
            string p_Color14 = "";
            string p_Color15 = "";
            string p_Color16 = "";

            try
            {
                // A matching block never passes an empty string, since each block sets all sixteen
                // variables before the call.
                if (AppShared.Theme_Id == EncodedNumbers.Get(22728))
                {

                    p_Color1 = EncodedStrings.Get(41507);
                    p_Color13 = EncodedStrings.Get(31597);
                    p_Color16 = EncodedStrings.Get(31597);
                    p_Color14 = EncodedStrings.Get(31571);
                    p_Color15 = EncodedStrings.Get(41520);
                    p_Color2 = EncodedStrings.Get(41533);
                    p_Color3 = EncodedStrings.Get(41507);
                    p_Color4 = EncodedStrings.Get(31597);
                    p_Color5 = EncodedStrings.Get(41546);
                    p_Color12 = EncodedStrings.Get(31571);
                    p_Color6 = EncodedStrings.Get(41520);
                    p_Color7 = EncodedStrings.Get(31597);
                    p_Color8 = EncodedStrings.Get(41559);
                    p_Color9 = EncodedStrings.Get(31571);
                    p_Color10 = EncodedStrings.Get(31571);
                    p_Color11 = EncodedStrings.Get(31571);

                    LoadFormTheme(p_Color1, p_Color2, p_Color3, p_Color4, p_Color5, p_Color6, p_Color7, p_Color8, p_Color9, p_Color10, p_Color11, p_Color12, p_Color13, p_Color14, p_Color15, p_Color16);
                }
                if (AppShared.Theme_Id == EncodedNumbers.Get(22732))
                {

                    p_Color1 = EncodedStrings.Get(41572);
                    p_Color13 = EncodedStrings.Get(31571);
                    p_Color16 = EncodedStrings.Get(31571);
                    p_Color14 = EncodedStrings.Get(31597);
                    p_Color15 = EncodedStrings.Get(31571);
                    p_Color2 = EncodedStrings.Get(31571);
                    p_Color3 = EncodedStrings.Get(41572);
                    p_Color4 = EncodedStrings.Get(31597);
                    p_Color5 = EncodedStrings.Get(41585);
                    p_Color12 = EncodedStrings.Get(41598);
                    p_Color6 = EncodedStrings.Get(31571);
                    p_Color7 = EncodedStrings.Get(31571);
                    p_Color8 = EncodedStrings.Get(31597);
                    p_Color9 = EncodedStrings.Get(31597);
                    p_Color10 = EncodedStrings.Get(31597);
                    p_Color11 = EncodedStrings.Get(31597);

                    LoadFormTheme(p_Color1, p_Color2, p_Color3, p_Color4, p_Color5, p_Color6, p_Color7, p_Color8, p_Color9, p_Color10, p_Color11, p_Color12, p_Color13, p_Color14, p_Color15, p_Color16);
                }
                if (AppShared.Theme_Id == EncodedNumbers.Get(22736))
                {

                    p_Color1 = EncodedStrings.Get(41611);
                    p_Color13 = EncodedStrings.Get(31571);
                    p_Color16 = EncodedStrings.Get(31571);
                    p_Color14 = EncodedStrings.Get(31597);
                    p_Color15 = EncodedStrings.Get(31571);
                    p_Color2 = EncodedStrings.Get(41624);
                    p_Color3 = EncodedStrings.Get(41611);
                    p_Color4 = EncodedStrings.Get(31571);
                    p_Color5 = EncodedStrings.Get(41611);
                    p_Color12 = EncodedStrings.Get(41611);
                    p_Color6 = EncodedStrings.Get(41637);
                    p_Color7 = EncodedStrings.Get(31571);
                    p_Color8 = EncodedStrings.Get(31571);
                    p_Color9 = EncodedStrings.Get(31571);
                    p_Color10 = EncodedStrings.Get(31571);
                    p_Color11 = EncodedStrings.Get(31571);

                    LoadFormTheme(p_Color1, p_Color2, p_Color3, p_Color4, p_Color5, p_Color6, p_Color7, p_Color8, p_Color9, p_Color10, p_Color11, p_Color12, p_Color13, p_Color14, p_Color15, p_Color16);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from colour parsing are caught and logged inside GetColorFromString.
                // Errors logged here come from this method or from LoadFormTheme, and a theme that
                // fails part-way may leave the form partly restyled.
                AppShared.ErrorLog(EncodedStrings.Get(41650) + ex.ToString());
            }
        }

        /// <summary>
        /// Cancels the given PNR through the gateway (company and booking type read from the booking);
        /// true when the gateway cancelled it.
        /// </summary>
        private bool CancelPNR(int p_PNRNO)
        {
            try
            {
                // The booking is looked up by PNR together with the current agent id. With no row
                // the method returns false without calling the gateway.
                DataTable dt = ITSBGW.FetchAllBookingDataByPNRNO(p_PNRNO, AppShared.Agent_ID);
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                int p_CancelStatus;
                string p_ModifyBranchUser;
                // The company and booking type come from the first row. The two out values are
                // read from the gateway call but not returned, so the caller gets only the bool.
                return ITSBGW.BookingCancel(AppShared.ConvertToInt32(dt.Rows[0]["CM_CompanyID"]), p_PNRNO, AppShared.ConvertToInt32(dt.Rows[0]["BTM_BookingTypeID"]),
                    AppShared.Branch_User_Id, AppShared.Branch_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID, 0, out p_CancelStatus, out p_ModifyBranchUser);
            }
            catch (Exception ex)
            {
                // Any lookup or gateway exception is logged and reported as false, so the queue
                // loop continues with the same item's messages.
                AppShared.ErrorLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Booking type under which the company's messages are fetched: the value of the company's
        /// row in the lookup table, or the default when the company has none.
        /// </summary>
        private int GetSubBookingType(int p_CM_CompanyID)
        {
            int p_BookingTypeID_Cur;
            // The bool result of the lookup is discarded; only the out value matters here, and it
            // falls back to the default when dtReports has no row for the company.
            GetPickUpIDFromGUID(p_CM_CompanyID, out p_BookingTypeID_Cur);
            return p_BookingTypeID_Cur;
        }
    }

    /// <summary>
    /// Message types of the queued SMS/e-mail items, compared with PROP_SMS.TranType.
    /// </summary>
    public static class EnumMessageType
    {
        /// <summary>
        /// TICKET_BOOKED is an alias of TransactionType.Insert, so every TranType comparison
        /// against it is a comparison with Insert.
        /// </summary>
        public const AppShared.TransactionType TICKET_BOOKED = AppShared.TransactionType.Insert;
    }
}
