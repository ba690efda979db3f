/*
 * Decides, before a ticket is saved, whether the agent's company may make or change this booking,
 * using cached booking-type and pickup/drop tables. CheckAgentMemberBalanceAvailable reads the
 * company type, then branches on the transaction type. A Booking modification runs a chain of rule
 * checks that compare the edited booking, the save data and the modify data. An Add checks the
 * permission flag for the chosen booking type. IsExistingPNR and IsSameJourneyDetail feed the
 * Booking chain, and most refusals show a message before returning false.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using TelsaRio.Class.PROP;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region "Private events, methods and functions"

        #region "Private events, methods and functions for [Booking Information]"

        /// <summary>
        /// Returns true when the save may go ahead. The early returns fire in code order, so the
        /// first failing rule decides which message the user sees. A false permission flag alone
        /// does not return early; it reaches the combined balance message near the end. A
        /// transaction type other than Booking or Add passes once the cached permission table is
        /// non-empty.
        /// </summary>
        private bool CheckAgentMemberBalanceAvailable(PROP_SaveTicket oSave, PROP_ModifyData oModify)
        {
            bool bReturn = true;

            // Any exception, including a cached DataSet with fewer tables than the indexes used
            // below, lands in the catch and yields false with a generic message.
            try
            {
                DataTable dtTemp = new DataTable();
                DataTable dtOther = new DataTable();


                // Table index 2 is read whenever the DataSet has any table at all, so a DataSet
                // with only one or two tables throws here.
                dtOther = ITSCache.ds_RTPickUpDrop.Tables.Count > 0 ? ITSCache.ds_RTPickUpDrop.Tables[2].Copy() : new DataTable();


                if (ITSCache.ds_BookingType.Tables.Count > 0)
                {
                    dtTemp = ITSCache.ds_BookingType.Tables[5].Copy();
                }

                // An empty permission table means no rule can be checked, so the save is refused
                // at once.
                if (dtTemp.Rows.Count == 0)
                {
                    ITSMessageBox.Show(EnumBusResource.MESSAGE_FLR.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    return false;
                }

                string sNegativeBal = "";
                string sCompanyType = "";

                if (dtOther.Rows.Count > 0)
                {
                    // Reducing the rows to distinct company ID and type pairs collapses repeated
                    // pickup/drop rows, so one row remains per company before filtering.
                    dtOther = dtOther.DefaultView.ToTable(true, EnumCommon.CM_CompanyID.ToString(), EnumCMD.CM_CompanyType.ToString());
                    // The enum name supplies the column name, so company 42 gives the filter
                    // "CM_CompanyID = 42".
                    dtOther.DefaultView.RowFilter = EnumCommon.CM_CompanyID + " = " + oSave.CM_CompanyID;
                    dtOther = dtOther.DefaultView.ToTable();

                    if (dtOther.Rows.Count > 0)
                    {
                        // When the company is not in the table, sCompanyType stays empty and no
                        // company type is added to the messages below.
                        sCompanyType = AppShared.SafeString(dtOther.Rows[0][EnumCMD.CM_CompanyType.ToString()]);
                    }
                }

                if (EnumBusTransactionType.Booking == oSave.TranType)
                {
                    // The permission row is looked up for the company that made the original
                    // booking and its original booking type, not for the values being saved.
                    dtTemp.DefaultView.RowFilter = EnumCommon.CM_CompanyID + " = " + EditedBooking.JM_BookedBy_CM_CompanyID + " And " + EnumBookingType.BTM_BookingTypeID + " = " + EditedBooking.BTM_BookingTypeID;
                    dtTemp = dtTemp.DefaultView.ToTable();

                    if (dtTemp.Rows.Count == 0)
                    {
                        ITSMessageBox.Show(EnumBusResource.MESSAGE_FLR.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        return false;
                    }

                    // The PNR must still return booking rows for this agent; otherwise the change
                    // is refused.
                    bool bPNR = IsExistingPNR(oSave.JM_PNRNO.ToString());
                    if (!bPNR)
                    {
                        ITSMessageBox.Show(EnumBusResource.MESSAGE_PNR_NOT_FOUND.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        return false;
                    }

                    // Computed once here because several later rules depend on whether the journey
                    // is unchanged.
                    bool same_Company = IsSameJourneyDetail(oModify);

                    if (EditedBooking.BTM_BookingTypeID == (int)EnumBookingTypeID.Normal)
                    {
                        // With company type "X", the suffix "|[Company Type=X" is appended to the
                        // negative-balance text shown if permission fails.
                        sNegativeBal = EnumBusResource.MESSAGE_NEGATIVE_BAL.ToString() + (sCompanyType != "" ? "|[Company Type=" + sCompanyType : "");

                        // For a Normal original booking, both the original company's flag and the
                        // flag for the new company and booking type must allow booking.
                        bReturn = AppShared.ConvertToBoolean(dtTemp.Rows[0][EnumBookingType.BTM_AllowBooking.ToString()]);

                        if (bReturn == true)
                        {
                            // Table index 1 is read here, not index 5 as above, and it replaces
                            // dtTemp for the rest of this branch.
                            dtTemp = ITSCache.ds_BookingType.Tables[1].Copy();
                            dtTemp.DefaultView.RowFilter = EnumCommon.CM_CompanyID + " = " + oSave.CM_CompanyID + " And " + EnumBookingType.BTM_BookingTypeID + " = " + oSave.BTM_BookingTypeID;
                            dtTemp = dtTemp.DefaultView.ToTable();
                            // A new company and type pair with no permission row is refused
                            // outright instead of falling through to the balance message.
                            if (dtTemp.Rows.Count == 0)
                            {
                                ITSMessageBox.Show(EnumBusResource.MESSAGE_INVALID_COMPANY.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                return false;
                            }
                            bReturn = AppShared.ConvertToBoolean(dtTemp.Rows[0][EnumBookingType.BTM_AllowBooking.ToString()]);
                        }
                    }

                    if (EditedBooking.BTM_BookingTypeID == (int)EnumBookingTypeID.Company_OnBehalf)
                    {
                        // An on-behalf original booking needs the on-behalf flag; its refusal gets
                        // its own message, not the balance message.
                        bReturn = AppShared.ConvertToBoolean(dtTemp.Rows[0][EnumBookingType.BTM_AllowOnBehalf.ToString()]);
                        if (!bReturn)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_NOT_ALLOWED.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                            return false;
                        }
                    }

                    // The company may change only when the modified booking is not Normal and the
                    // journey is not the same one.
                    if (oSave.CM_CompanyID != oModify.CM_CompanyID)
                    {
                        if (oModify.BTM_BookingTypeID == (int)EnumBookingTypeID.Normal || same_Company)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_BOOKING_CHANGE_COMPANY.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                            return false;
                        }
                    }

                    // Wallet on-behalf bookings must keep their booking type.
                    if (oModify.BTM_BookingTypeID == (int)EnumBookingTypeID.Wallet_OnBehalf)
                    {
                        if (oSave.BTM_BookingTypeID != oModify.BTM_BookingTypeID)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_BOOKING_TYPE_NOT_SAME.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                            return false;
                        }
                    }

                    // A change of the from city or of the to city is refused for Counter bookings,
                    // and for Offline bookings on the same journey.
                    if (EditedBooking.RTM_FromCityID != oSave.RTM_FromCityID || EditedBooking.RTM_ToCityID != oSave.RTM_ToCityID)
                    {
                        if (oSave.BTM_BookingTypeID == (int)EnumBookingType.Counter || (oSave.BTM_BookingTypeID == (int)EnumBookingType.OfflineBooking && same_Company == true))
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_FROM_TO_NOT_SAME.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                            return false;
                        }
                    }

                    // The passenger count may not change on the same journey or for wallet
                    // on-behalf bookings.
                    if (oSave.JM_TotalPassengers != oModify.JM_TotalPassengers)
                    {
                        if (same_Company || oModify.BTM_BookingTypeID == (int)EnumBookingTypeID.Wallet_OnBehalf)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_NO_PASSENGERS.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                            return false;
                        }
                    }

                    // Either checked box blocks the save in this flow.
                    if (chkFetchAllPaxDetail.Checked || c567a9aad4bfe4e6372726f4d96b38fa0.Checked)
                    {
                        ITSMessageBox.Show(EnumBusResource.MESSAGE_OFL_CANCELLATION_RETURN.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                        return false;
                    }
                }
                else if (EnumBusTransactionType.Add == oSave.TranType)
                {
                    dtTemp.DefaultView.RowFilter = EnumCommon.CM_CompanyID + " = " + oSave.CM_CompanyID + " And " + EnumBookingType.BTM_BookingTypeID + " = " + oSave.BTM_BookingTypeID;
                    dtTemp = dtTemp.DefaultView.ToTable();

                    // A missing permission row shows a type-specific message only for Counter and
                    // Offline; other types return false silently.
                    if (dtTemp.Rows.Count == 0)
                    {
                        if (oSave.BTM_BookingTypeID == (int)EnumBookingType.Counter)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_INVALID_COMPANY.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        }
                        if (oSave.BTM_BookingTypeID == (int)EnumBookingType.OfflineBooking)
                        {
                            ITSMessageBox.Show(EnumBusResource.MESSAGE_OFFLINE_NO_FLR.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        }
                        return false;
                    }

                    // Each type reads its own permission flag and sets its own balance text for
                    // the final message.
                    if (oSave.BTM_BookingTypeID == (int)EnumBusBookType.OnBehalf)
                    {
                        sNegativeBal = EnumBusResource.MESSAGE_ONBEHALF_BAL.ToString() + (sCompanyType != "" ? "|[Company Type=" + sCompanyType : "");
                        bReturn = AppShared.ConvertToBoolean(dtTemp.Rows[0][EnumBookingType.BTM_AllowOnBehalf.ToString()]);
                    }
                    else if (oSave.BTM_BookingTypeID == (int)EnumBusBookType.Counter)
                    {
                        sNegativeBal = EnumBusResource.MESSAGE_COUNTER_BAL.ToString() + (sCompanyType != "" ? "|[Company Type=" + sCompanyType : "");
                        bReturn = AppShared.ConvertToBoolean(dtTemp.Rows[0][EnumBookingType.BTM_AllowBooking.ToString()]);
                    }
                    else if (oSave.BTM_BookingTypeID == (int)EnumBusBookType.Offline)
                    {
                        // Offline adds need no permission flag once their row exists.
                        bReturn = true;
                    }
                }

                if (!bReturn)
                {
                    // The message is the standard opening, the type-specific balance text (empty
                    // if none was set) and the standard ending joined together.
                    ITSMessageBox.Show(EnumBusResource.MESSAGE_MEMBER_VALID_BAL.ToString() + sNegativeBal + EnumBusResource.MESSAGE_MEMBER_VALID_BAL_END.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    return bReturn;
                }
            }
            catch (Exception ex)
            {
                bReturn = false;
                ITSMessageBox.Show(EnumBusResource.MESSAGE_CHECK_AGENT_MEM_BAL.ToString(), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(ex.ToString());
            }
            return bReturn;
        }

        /// <summary>
        /// True when the PNR has booking rows visible to this agent.
        /// </summary>
        private bool IsExistingPNR(string strPNRNo)
        {
            // The PNR string is converted to an integer before the lookup, and the result is
            // scoped to the current agent.
            return ITSBGW.FetchAllBookingDataByPNRNO(AppShared.ConvertToInt32(strPNRNo), AppShared.Agent_ID).Rows.Count > 0;
        }

        /// <summary>
        /// True when the booking being changed is on the service now selected: same route, route
        /// time and journey date.
        /// </summary>
        private bool IsSameJourneyDetail(PROP_ModifyData oModify)
        {
            PROP_CurBookingVars cv = GetSelectedRouteDetails();
            // Only the date part of the start dates is compared, so a difference in time of day
            // still counts as the same journey.
            return cv.RM_RouteID == oModify.RM_RouteID && cv.RT_RouteTimeID == oModify.RT_RouteTimeID && cv.JM_JourneyStartDate.Date == oModify.JM_JourneyStartDate.Date;
        }
        #endregion

        #endregion
    }
}
