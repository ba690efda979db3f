/*
 * Decides whether the current user may create, cancel or modify a booking, and shows a message box
 * whenever the answer is no. The company name for the ticket is looked up in the cached company
 * table. Rights are loaded for the booked-by company, and one rights flag is picked from the
 * transaction type and the booking type. Modifications then go through further rules that compare
 * the new ticket with modifyData, the form's EditedBooking and two form checkboxes, using
 * isOnResale. Any exception is logged and the method returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Returns true to let the save go ahead. TranType 0 is a new booking, 1 a cancellation and
        /// 2 a modification, as the rights flags and messages chosen for each show. Any other
        /// TranType value checks no rights and returns true.
        /// </summary>
        private bool modifyRightsNotExceccded(TelsaRio.Class.PROP.PROP_SaveTicket tabSaveTicket, TelsaRio.Class.PROP.PROP_ModifyData modifyData)
        {
            // Starts as true, so a booking type outside the three checked below is allowed unless
            // a later rule returns false.
            bool boolAllowModify = true;
            // Filled only when a rights flag denies the action. It is then used as the end of the
            // refusal message.
            string strErrorMsg = "";
            string strCompanyNameEditing = "";
            System.Data.DataTable dt_companyIDs = new System.Data.DataTable();
            // Works on a copy, so the filtering below leaves the cached table as it is. It is also
            // a copy because DefaultView.ToTable replaces dt_companyIDs.
            dt_companyIDs = ITSCache.ds_RTPickUpDrop.Tables.Count > 0 ? ITSCache.ds_RTPickUpDrop.Tables[Constants.ds_CompanyTable].Copy() : new System.Data.DataTable();
            if (dt_companyIDs.Rows.Count > 0)
            {
                // Keeps only the ID and name columns. With distinct set to false, duplicate rows
                // stay.
                dt_companyIDs = dt_companyIDs.DefaultView.ToTable(false, new string[] { ITSBus.Constant.Default.NCM_CompanyID, ITSBus.Constant.Default.NCM_Name });
                // Builds a filter such as "<ID column>=12" for company 12. If no row matches, the
                // company name stays empty.
                dt_companyIDs.DefaultView.RowFilter = ITSBus.Constant.Default.NCM_CompanyID + "=" + tabSaveTicket.CM_CompanyID;
                dt_companyIDs = dt_companyIDs.DefaultView.ToTable();
                if (dt_companyIDs.Rows.Count > 0)
                {
                    // Takes the first matching row's name. The name is added to the modify and
                    // cancel refusal messages.
                    strCompanyNameEditing = AppShared.SafeString(dt_companyIDs.Rows[0][ITSBus.Constant.Default.NCM_Name]);
                }
            }
            // This default is replaced only for TranType 0, 1 and 2.
            AppShared.AgentRights rights = new AppShared.AgentRights();
            try
            {
                if (tabSaveTicket.TranType == 0)
                {
                    // A new booking takes its rights from the ticket being saved.
                    rights = AppShared.SetUserRights(tabSaveTicket.JM_BookedBy_CM_CompanyID);
                }
                else if ((int)tabSaveTicket.TranType == 1 || (int)tabSaveTicket.TranType == 2)
                {
                    // A cancel or modify takes its rights from the stored booking in modifyData,
                    // not from the edited ticket.
                    rights = AppShared.SetUserRights(modifyData.JM_BookedBy_CM_CompanyID);
                }
                if (tabSaveTicket.TranType == 0) //new booking
                {
                    // Only card, phone and company-account bookings check a rights flag. Each of
                    // these three types sets exactly one flag.
                    if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CardBooking || tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking || tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                    {
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                        {
                            boolAllowModify = rights.CreateAgentTKT;
                        }
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                        {
                            boolAllowModify = rights.CreateAgentPhoneTKT;
                        }
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                        {
                            boolAllowModify = rights.AllowCompanyCardBooking;
                        }
                    }
                }
                else //modify
                {
                    // The rights flag is set first, but each rule below that fails returns false
                    // with its own message. So a rule failure hides a denied rights flag.
                    if ((int)tabSaveTicket.TranType == 2)
                    {
                        if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking || modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking || modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                        {
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                            {
                                boolAllowModify = rights.ModifyAgentTKT;
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                            {
                                boolAllowModify = rights.ModifyAgentPhoneTKT;
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                            {
                                boolAllowModify = rights.AllowModifyCardBooking;
                            }
                        }
                        // Worked out once here and used by the sector and seat checks further
                        // down.
                        bool onResale = isOnResale(modifyData);

                        // Moving a booking to a different company is always refused, whatever the
                        // rights.
                        if ((tabSaveTicket.CM_CompanyID != modifyData.CM_CompanyID))
                        {
                            ITSMessageBox.Show("Not allowed to modify.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                            return false;
                        }
                        if (tabSaveTicket.CM_CompanyID != modifyData.CM_CompanyID) 
                        {
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking || onResale)
                            {
                                ITSMessageBox.Show("Not allowed to modify.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                                return false;
                            }
                        }
                        // A phone booking must stay a phone booking. Other stored types may change
                        // type here.
                        if (modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                        {
                            if (tabSaveTicket.BTM_BookingTypeID != modifyData.BTM_BookingTypeID)
                            {

                                ITSMessageBox.Show("Not allowed to change Booking type.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                                return false;
                            }
                        }
                        // Compares the new ticket's route with the booking loaded on the form.
                        // Note that the type tested is the new ticket's, not the stored one's.
                        // Example: a card booking with onResale true cannot change its from or to
                        // city.
                        if (EditedBooking.RTM_FromCityID != tabSaveTicket.RTM_FromCityID || EditedBooking.RTM_ToCityID != tabSaveTicket.RTM_ToCityID)
                        {
                            if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking || (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CardBooking && onResale == true))
                            {
                                ITSMessageBox.Show("Not allowed to change sectors.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                                return false;
                            }
                        }
                        // A change in passenger count is refused for resale bookings and for
                        // stored phone bookings. Other card and company-account bookings may
                        // change seats.
                        if (tabSaveTicket.JM_TotalPassengers != modifyData.JM_TotalPassengers)
                        {
                            if (onResale || modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                            {
                                ITSMessageBox.Show("Not allowed to change seats.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                                return false;
                            }
                        }
                        // If either checkbox is ticked, the booking counts as blocked and cannot
                        // be changed.
                        if (this.chkFetchAllPaxDetail.Checked || this.c567a9aad4bfe4e6372726f4d96b38fa0.Checked)
                        {
                                ITSMessageBox.Show("Booking is blocked, not allow to modify.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                                return false;
                        }
                    }
                    // Cancellation checks only rights flags. Unlike a modification, no route, seat
                    // or company rules apply.
                    if ((int)tabSaveTicket.TranType == 1)
                    {
                        if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking || modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking || modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                        {
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                            {
                                boolAllowModify = rights.CancelAgentTKT;
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                            {
                                // Cancelling a phone booking needs no rights flag, so it is always
                                // allowed.
                                boolAllowModify = true;;
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                            {
                                boolAllowModify = rights.AllowCardBookingCancel;
                            }
                        }
                    }
                }
                // Only rights-flag refusals reach this point. Rule refusals have already returned
                // with their own message.
                if (!boolAllowModify)
                {
                    if (tabSaveTicket.TranType == 0)
                    {
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                        {
                            strErrorMsg = "You are not authorized to add a card booking";
                        }
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                        {
                            strErrorMsg = "You are not authorized to add a credit booking";
                        }
                        if (tabSaveTicket.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                        {
                            strErrorMsg = "You are not authorized to add a company card booking";
                        }
                    }
                    else
                    {
                        if ((int)tabSaveTicket.TranType == 2)
                        {
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                            {
                                // The company name found earlier is added straight after the text,
                                // with no separator. If nothing was found, the message simply ends
                                // with "!".
                                strErrorMsg = "You are not authorized to modify a card booking" + strCompanyNameEditing + "!";
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                            {
                                strErrorMsg = "You are not authorized to modify a credit booking" + strCompanyNameEditing + "!";
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                            {
                                strErrorMsg = "You are not authorized to modify a company card booking" + strCompanyNameEditing + "!";
                            }
                        }
                        else if ((int)tabSaveTicket.TranType == 1)
                        {
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CardBooking)
                            {
                                strErrorMsg = "You are not authorized to cancel a card booking" + strCompanyNameEditing + "!";
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.PhoneBooking)
                            {
                                // In this branch it changes only the return value. The message
                                // below is still shown.
                                boolAllowModify = true;
                            }
                            if (modifyData.BTM_BookingTypeID == AppShared.BookingType.CompanyAc)
                            {
                                strErrorMsg = "You are not authorized to cancel a company card booking" + strCompanyNameEditing + "!";
                            }
                        }
                    }
                    // The transaction type's string form is inserted into the text. A booking type
                    // not covered above leaves strErrorMsg empty.
                    ITSMessageBox.Show("Sorry, " + tabSaveTicket.TranType + " failed: " + strErrorMsg + ".", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Info);
                }
            }
            catch (Exception eX)
            {
                // Failures in the company lookup inside this block, in the rights lookup or in
                // isOnResale all end here, so the save is refused instead of continuing.
                boolAllowModify = false;
                ITSMessageBox.Show("Sorry, validation operation failed.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(eX.ToString());
            }

            return boolAllowModify;
        }

        /// <summary>
        /// True when the booking was sold on by another company: the booked-by company differs
        /// from the company that runs the service.
        /// </summary>
        private bool isOnResale(TelsaRio.Class.PROP.PROP_ModifyData modifyData)
        {
            // Example: booked-by 7 with company 3 gives true. Booked-by 3 with company 3 gives
            // false. A booked-by ID of 0 or less always gives false.
            return modifyData.JM_BookedBy_CM_CompanyID > 0 && modifyData.JM_BookedBy_CM_CompanyID != modifyData.CM_CompanyID;
        }
    }
}
