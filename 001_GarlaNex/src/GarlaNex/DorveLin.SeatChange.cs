/*
 * Confirms a seat change on an existing PNR from the seat check boxes shown in flowLayoutPanel1.
 * The Yes handler splits ticked boxes (seats being replaced) from unticked ones (seats to book)
 * and loads the PNR's booking rows. It maps each seat to a default arrangement ID, prices the
 * seats, and runs the change-rights, booking cut-off and journey-city checks. Only then does it
 * make one cancel-and-insert call. The fields carry the seat lists and focus flags between the
 * handler and its helpers. Most early exits go through ResetSeatConfirmation,
 * AssignArrangementFromLayout or both, and a successful change also refreshes the ticket list and
 * last-booking panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelsaRio.Class.PROP;
using System.Web;
using System.Web.Security;
using System.Net.Mail;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Mime;


namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Names of the unticked seats, which are the seats to be booked, split from strSelectCheck
        /// in btnYes_Click and compared by length in CFS_ASSIGN_SEAT.
        /// </summary>
        string[] aryArrangementNo;
        /// <summary>
        /// Default arrangement IDs found for the seats in aryArrangementNo, one per seat that has a
        /// matching row in the PNR data, so a shorter array means some seat had no row.
        /// </summary>
        string[] aryAssignArrangementNo;
        /// <summary>
        /// Cleared together with a focus move to the to-city box after a failed save.
        /// </summary>
        bool isFromcityfocus;
        /// <summary>
        /// Set true when only the destination city differs from the PNR, and again after a failed
        /// save.
        /// </summary>
        bool isTocityfocus;
        /// <summary>
        /// Names of the ticked seats, which the confirmation message says will be replaced.
        /// </summary>
        string[] strArrangementNoNotAvailable;
        #endregion

        #region Book Tickets
        /// <summary>
        /// Confirms a seat change on an existing PNR: validates the ticked seats, checks change
        /// rights and booking cut-off, makes sure the journey cities match, asks the agent, then
        /// cancels the old seats and books the new ones in one call. The outer catch shows and logs
        /// every exception, so a failure part way leaves the form as it stood.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            string strMessage = "";

            // Summary for ShowLastBooking at the end; its PNRNo is overwritten by the text the
            // save call returns.
            LastBooking oBooking = new LastBooking();

            try
            {
                btnYes.Focus();
                PROP_SaveTicket oPropTicket = new PROP_SaveTicket(AppShared.Agent_ID, AppShared.Agent_CityID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);

                // TranType is BOOK_NEW on both the ticket and the form, and the print condition
                // further down tests it, so that condition always passes while the route time is
                // active.
                oPropTicket.TranType = AppShared.TransactionType.BOOK_NEW;
                this.TranType = AppShared.TransactionType.BOOK_NEW;

                string strSelectCheck = "";
                string strNotAvaliableCheck = "";
                int iAll = 0;
                int iNotAvaliableCheck = 0;
                // Each check box is one seat of the PNR. Example: boxes A1, A2, A3 with only A2
                // ticked give strNotAvaliableCheck "A2," and strSelectCheck "A1,A3,", with iAll 3
                // and iNotAvaliableCheck 1.
                foreach (Control ct in flowLayoutPanel1.Controls)
                {
                    if (ct is CheckBox)
                    {
                        iAll = iAll + 1;
                        if ((ct as CheckBox).Checked == true)
                        {
                            iNotAvaliableCheck = iNotAvaliableCheck + 1;
                            strNotAvaliableCheck = strNotAvaliableCheck + ct.Text + ",";
                        }
                        else
                        {
                            strSelectCheck = strSelectCheck + ct.Text + ",";
                        }
                    }
                }

                // Trailing commas are trimmed so the later Split calls and the IN list do not get
                // an empty seat name.
                if (strSelectCheck.EndsWith(","))
                    strSelectCheck = strSelectCheck.Remove(strSelectCheck.Length - 1);
                if (strNotAvaliableCheck.EndsWith(","))
                    strNotAvaliableCheck = strNotAvaliableCheck.Remove(strNotAvaliableCheck.Length - 1);

                // Every seat ticked leaves nothing to book, so the change stops and the ticks are
                // cleared.
                if (iNotAvaliableCheck == iAll)
                {
                    ITSMessageBox.Show(AppShared._NOT_AVAILABLE_ALL_SEAT, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    ResetSeatConfirmation();

                    return;
                }

                // No seat ticked means nothing is replaced; the confirmation stays as it is.
                if (iNotAvaliableCheck == 0)
                {
                    ITSMessageBox.Show(AppShared._SELECT_ATLEAST_ONE_SEAT, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    return;
                }

                // DoEvents lets the form repaint before the blocking fetch by PNR.
                System.Windows.Forms.Application.DoEvents();
                oPropTicket.JM_PNRNO = AppShared.ConvertToInt32(lblPNRNo.Text);
                DataTable dt = ITSBGW.FetchAllBookingDataByPNRNO(oPropTicket.JM_PNRNO, AppShared.Agent_ID);

                System.Windows.Forms.Application.DoEvents();
                // No rows means the PNR is not found for this agent; the chart is recoloured but
                // the confirmation is left open.
                if (dt.Rows.Count == 0)
                {
                    ITSMessageBox.Show(AppShared._PNR_NO_NOT_AVAILABLE, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    ApplyColorCode();

                    System.Windows.Forms.Application.DoEvents();
                    return;

                }

                aryArrangementNo = strSelectCheck.Split(',');
                strArrangementNoNotAvailable = strNotAvaliableCheck.Split(',');

                string strAssignArrangementNo = "";
                DataTable dtCloned = new DataTable();
                // Each seat is filtered on a fresh copy of dt so the previous RowFilter does not
                // carry over. The first matching row's BAM_DefaultArrangementID is taken, and a
                // seat with no row adds nothing, which leaves the list shorter.
                foreach (string strtest in aryArrangementNo)
                {
                    dtCloned = dt.Copy();

                    if (dtCloned.Rows.Count > 0)
                        dtCloned.DefaultView.RowFilter = " SM_SeatName = '" + strtest + "'";

                    dtCloned = dtCloned.DefaultView.ToTable();

                    if (dtCloned.Rows.Count > 0)
                        strAssignArrangementNo = strAssignArrangementNo + AppShared.SafeString(dtCloned.Rows[0]["BAM_DefaultArrangementID"]) + ",";
                }

                if (strAssignArrangementNo.EndsWith(","))
                    strAssignArrangementNo = strAssignArrangementNo.Remove(strAssignArrangementNo.Length - 1);

                aryAssignArrangementNo = strAssignArrangementNo.Split(',');

                // A seat without an arrangement row stops the change; the helper has already shown
                // the message and reset the confirmation.
                if (CFS_ASSIGN_SEAT("CFS"))
                {
                    return;
                }

                // Route, city, time and contact values are taken from the first row only, so they
                // are read as shared by the whole PNR.
                oPropTicket.RTM_FromCityID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.FromCityID]);
                oPropTicket.RTM_ToCityID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.ToCityID]);
                oPropTicket.RM_RouteID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.RouteID]);
                oPropTicket.PM_PickupID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.PickupID]);
                oPropTicket.RT_RouteTimeID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.RouteTimeID]);
                oPropTicket.JM_JourneyCityTime = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_JourneyCityTime]);
                oPropTicket.JM_JourneyStartTime = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_JourneyStartTime]);
                oPropTicket.JM_Phone1 = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_Phone1]);
                oPropTicket.JM_EmailID = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_EmailID]);
                oPropTicket.CM_CompanyName = AppShared.CompanyName;
                oPropTicket.PassengerPhoneAry[0] = oPropTicket.JM_Phone1;
                oPropTicket.JM_JourneyStartDate = AppShared.ConvertToDateTime(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_JourneyStartDate]);
                string strOfficeText = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.RM_RouteName].ToString());
                oPropTicket.FromCityName = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.FromCityName]);
                oPropTicket.ToCityName = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.ToCityName]);
                oPropTicket.RouteNameDisplay = AppShared.SafeString(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.RM_RouteName]);
                oPropTicket.JM_PayableAmount = AppShared.ConvertToDouble(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_PayableAmount]);
                oPropTicket.BTM_BookingTypeID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.BTM_BookingTypeID]);
                oPropTicket.JM_BookedBy_CM_CompanyID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.JM_BookedBy_CM_CompanyID]);

                oBooking.MainRouteName = oPropTicket.RouteNameDisplay;
                oBooking.SubRouteName = oPropTicket.FromCityName.ToUpper() + " - " + oPropTicket.ToCityName.ToUpper();

                oBooking.PNRAmount = oPropTicket.JM_PayableAmount.ToString("N2");
                oBooking.PNRNo = oPropTicket.JM_PNRNO.ToString();
                oBooking.JDate = oPropTicket.JM_JourneyStartDate.ToString(AppShared.DateFormat);
                oBooking.JTime = oPropTicket.JM_JourneyCityTime;
                oBooking.BTypeID = oPropTicket.BTM_BookingTypeID;
                oBooking.TranStatus = "Sucesss";
                oBooking.SeatNames = strSelectCheck;

                // PNRAmount is blanked here, so if the pricing block throws it stays empty instead
                // of showing the payable amount set above.
                oBooking.PNRAmount = "";
                double cnt = 0.00;
                try
                {
                    // dbTicket is the bare fare of the seats to book, and cnt is the amount passed
                    // to the rights check and the save call. Any exception in this block is
                    // swallowed, so cnt keeps whatever was summed before the failure.
                    DataTable dt1 = dt.Copy();
                    double dbTicket = 0;
                    string strSelectRow = strSelectCheck;
                    strSelectRow = strSelectRow.Replace(",", "','");
                    strSelectRow = "'" + strSelectRow + "'";
                    // The filter keeps rows whose seat is in the quoted list (for example
                    // 'A1','A3') and whose JM_JourneyStatus is 0 or 1.
                    dt1.DefaultView.RowFilter = FETCH_ALL_BOOKING_DATA_COL.SM_SeatName + " in (" + strSelectRow + ") and ( JM_JourneyStatus = 0 or JM_JourneyStatus = 1 )";
                    dt1 = dt1.DefaultView.ToTable();
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        dbTicket = dbTicket + AppShared.ConvertToDouble(dt1.Rows[i][FETCH_ALL_BOOKING_DATA_COL.Fare]);
                    }
                    cnt = 0.00;
                    dt1 = dt.Copy();
                    dt1.DefaultView.RowFilter = FETCH_ALL_BOOKING_DATA_COL.SM_SeatName + " in (" + strSelectRow + ") and ( JM_JourneyStatus = 0 or JM_JourneyStatus = 1 )";
                    dt1 = dt1.DefaultView.ToTable();
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        cnt = cnt + AppShared.ConvertToDouble(dt1.Rows[i][FETCH_ALL_BOOKING_DATA_COL.Fare]);
                        // Status-0 rows add extra-service fare and discount fare on top of the
                        // fare; status-1 rows add the fare only. Example: A1 fare 500 status 0
                        // with extra 50 and discount 20, plus A3 fare 500 status 1, give dbTicket
                        // 1000 and cnt 1070.
                        if (AppShared.ConvertToInt32(dt1.Rows[i][FETCH_ALL_BOOKING_DATA_COL.JM_JourneyStatus]) == 0)
                        {
                            cnt = cnt + AppShared.ConvertToDouble(dt1.Rows[i][FETCH_ALL_BOOKING_DATA_COL.PM_ExtraServiceFare]) + AppShared.ConvertToDouble(dt1.Rows[i][FETCH_ALL_BOOKING_DATA_COL.JM_DiscountFare]);
                        }
                    }

                    // The last-booking summary shows the bare fare, not cnt.
                    oBooking.PNRAmount = dbTicket.ToString("N2");
                }
                catch { }

                // Company, agent and user IDs needed by the two rights checks and the ticket
                // refresh.
                oPropTicket.UM_UserID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.UM_UserID]);
                oPropTicket.CAM_CompanyAgentID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.CAM_CompanyAgentID]);
                oPropTicket.CM_CompanyID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.CM_CompanyID]);
                oPropTicket.MainArragementID = AppShared.ConvertToInt32(dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.MainArragementID]);

                string strCheckTNameDisplay = "";
                // A missing from-city, to-city or route name stops the change, and the message
                // lists which ones are missing.
                if (CHECK_SPECIAL_NAME_DISPLAY(oPropTicket, out strCheckTNameDisplay))
                {
                    strMessage = AppShared._SEAT_NAME_DISPLAY_LENGTH_ALLOWED + (strCheckTNameDisplay != "" ? "\n" + strCheckTNameDisplay : AppShared._EMPTY);
                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    ResetSeatConfirmation();

                    return;
                }

                int iErrorID = 0;

                iErrorID = 1;

                double iTicketForbidenMinPNR = 0;
                double iTicketForbidenMinPNRCompany = 0;
                double iTicketForbidenMinUser = 0;
                string Query = "";

                // Checks whether this PNR may still be cancelled for the amount cnt. Query comes
                // back as text that is added to the final Yes/No confirmation message.
                bool bIsValidBooking = ITSBGW.HaveRightForCANCELBFMin(oPropTicket.CM_CompanyID, oPropTicket.JM_PNRNO, AppShared.Agent_ID, oPropTicket.CAM_CompanyAgentID, cnt, out iErrorID,
                    out iTicketForbidenMinPNR, out iTicketForbidenMinPNRCompany, out iTicketForbidenMinUser, out Query);
                if (!bIsValidBooking)
                {
                    // iErrorID 0 reads as no right at all and any other value as too late; only
                    // codes above 1000 add a reason from ErrorMessage. Example: code 1 gives "can
                    // not be changed now" with no reason line.
                    string strErrorText = ErrorMessage(iErrorID);
                    strMessage = "Sorry, "
                    + (iErrorID == 0 ? "you have no right to change this ticket." : "this ticket can not be changed now.")
                    + "\n" + AppShared._JOURNEY_TIME + " : " + oPropTicket.JM_JourneyCityTime
                    + "\n" + AppShared._ROUTE + " : " + strOfficeText
                    + "\n"
                    + (iErrorID > 1000 ? "\nReason : " + strErrorText : "");

                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);

                    ResetSeatConfirmation();

                    return;
                }

                strMessage = "";

                iErrorID = 0;

                // Booking cut-off check for the new seats, with the journey date formatted
                // yyyy-MM-dd together with the city time, route time, route, pickup and booking
                // type.
                bIsValidBooking = ITSBGW.HaveRightForBOOKINGAFMin(oPropTicket.CM_CompanyID, AppShared.Agent_ID, oPropTicket.CAM_CompanyAgentID, oPropTicket.JM_JourneyStartDate.ToString("yyyy-MM-dd"),
                    oPropTicket.JM_JourneyCityTime, oPropTicket.RT_RouteTimeID, oPropTicket.RM_RouteID, oPropTicket.PM_PickupID, oPropTicket.BTM_BookingTypeID, out iErrorID, oPropTicket.JM_BookedBy_CM_CompanyID);
                if (!bIsValidBooking)
                {
                    string strErrorText = ErrorMessage(iErrorID);
                    strMessage = "Sorry, "
                    + (iErrorID == 0 ? "you have no right to change this ticket." : "this ticket can not be changed now.")
                    + "\nBooking time for this journey is over."
                    + (iErrorID > 1000 ? "\nReason : " + strErrorText : "");

                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);

                    ResetSeatConfirmation();

                    return;
                }
                int fromcity = 0;
                int Tocity = 0;

                fromcity = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
                Tocity = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);
                // The city combos must match the PNR's journey. If they differ, the agent corrects
                // them and presses Yes again, because this path returns without saving.
                if (oPropTicket.RTM_FromCityID != fromcity || oPropTicket.RTM_ToCityID != Tocity)
                {
                    string Depart = dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.FromCityName].ToString();
                    string ToCity = dt.Rows[0][FETCH_ALL_BOOKING_DATA_COL.ToCityName].ToString();
                    // Shown as information only, although worded as a question; no answer is read.
                    ITSMessageBox.Show("Journey cities will be replaced from " + Depart.ToUpper() + " to " + ToCity.ToUpper() + ". Do you want to continue booking?", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    if (oPropTicket.RTM_FromCityID != fromcity)
                        cmb_fcity.Focus();
                    else if (oPropTicket.RTM_ToCityID != Tocity)
                    {
                        // When only the destination differs the flag is set, but focus still goes
                        // to the from-city box.
                        isTocityfocus = true;
                        cmb_fcity.Focus();
                    }
                    else
                        cmb_fcity.Focus();
                    // The confirmation is kept visible with its ticks so the agent can retry after
                    // changing the cities.
                    showTicketDiv(true);

                    return;
                }
                System.Windows.Forms.Application.DoEvents();
                btnYes.Focus();
                // The default button is No (Button2), so pressing Enter does not confirm the
                // change.
                ITSMessageBox.DialogResult result = ITSMessageBox.Show("Seat No : - " + strNotAvaliableCheck + " will be replaced by seat No : - " + strSelectCheck + "\n" + Query + "\nDo you really want to book these seats?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question);
                System.Windows.Forms.Application.DoEvents();

                if (result == ITSMessageBox.DialogResult.No)
                {
                    ResetSeatConfirmation();
                    return;
                }

                btnYes.Focus();
                System.Windows.Forms.Application.DoEvents();
                string Result = "";
                // One call cancels and rebooks on the server, given the PNR, the seats to book,
                // the start time, the arrangement and the amount cnt. Result carries the text
                // returned either way.
                bool bresult = ITSBGW.CancelAndInsertNewTicket(oPropTicket.JM_PNRNO, strSelectCheck, oPropTicket.JM_JourneyStartTime, oPropTicket.MainArragementID, cnt, out Result);
                oBooking.PNRNo = Result;
                // On failure the confirmation is reset and focus moves to the to-city box.
                if (!bresult)
                {
                    ITSMessageBox.Show("Sorry, Data mismatched. Try Again...", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    ResetSeatConfirmation();
                    isFromcityfocus = false;
                    isTocityfocus = true;
                    cmb_tocity.Focus();
                    return;
                }

                // The response flags are read from the AppShared values as they stand after the
                // save call.
                oPropTicket.SaveResp.Status = Result;
                oPropTicket.SaveResp.CheckBAM_ArrangementID = AppShared.IsArrangementChanged;
                oPropTicket.SaveResp.CheckRT_TimeChange = AppShared.IsTimeChanged;
                oPropTicket.SaveResp.RouteTimeStatus = AppShared.IsRouteTimeInActive;
                oPropTicket.SaveResp.PrintStatus = AppShared.PrintTicket;
                oPropTicket.SaveResp.IsSuccess = true;

                // An extended operation time in the returned status redraws the chart and resets
                // without a success message.
                if (oPropTicket.SaveResp.Status.Contains(AppShared._AN_OPERATION_TIME_EXTENDED))
                {
                    AssignArrangementFromLayout(false);
                    ResetSeatConfirmation();
                    return;
                }

                // An arrangement change or a time change redraws the chart and returns without
                // resetting the confirmation.
                if (oPropTicket.SaveResp.CheckBAM_ArrangementID)
                {
                    strMessage = AppShared._ARRANGEMENT_CHANGE_DISPLAY;
                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    AssignArrangementFromLayout(false);
                    return;
                }

                if (oPropTicket.SaveResp.CheckRT_TimeChange)
                {
                    strMessage = AppShared._BOOKING_TIME_CHANGE_DISPLAY;
                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    AssignArrangementFromLayout(false);

                    return;
                }

                // Printing stays off unless the agent agrees to print below.
                oPropTicket.PrintStatus = false;
                int ivalue = 0;
                bool isNumericPNR = false;
                // Result is split on spaces, and each token is expected to be a PNR number.
                oPropTicket.PNRNoAry = Result.Split(' ');

                if (!chkNotAllowToPrint.Checked)
                {
                    // Only checked when printing is allowed and the company rights lack
                    // OS_AllowToFetchAllPaxDetail. A token that is not an integer marks the save
                    // unsuccessful: "1234 5678" passes, but "1234 Failed" fails, which skips the
                    // markup dialog and the ticket refresh.
                    if (!AppShared.SetUserRights(oPropTicket.CM_CompanyID).OS_AllowToFetchAllPaxDetail && oPropTicket.PNRNoAry != null)
                    {
                        foreach (string str in oPropTicket.PNRNoAry)
                        {
                            isNumericPNR = int.TryParse(str, out ivalue);

                            if (!isNumericPNR)
                            {
                                oPropTicket.SaveResp.IsSuccess = false;
                                break;
                            }
                        }
                    }
                }

                // RouteTimeStatus true means the route time is inactive, and that path goes to the
                // else branch and stops.
                if (!oPropTicket.SaveResp.RouteTimeStatus)
                {
                    if (oPropTicket.SaveResp.PrintStatus || oPropTicket.TranType == AppShared.TransactionType.BOOK_NEW)
                    {
                        // Only online and API booking types are asked about printing; other types
                        // go on with printing off.
                        if (oPropTicket.BTM_BookingTypeID == AppShared.BookingType_ONLINE_ID || oPropTicket.BTM_BookingTypeID == AppShared.BookingType_API_ID)
                        {
                            strMessage = "Do you want to print ticket?";

                            if (ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Yes)
                            {
                                oPropTicket.PrintStatus = true;
                            }
                        }
                    }
                }
                else
                {
                    strMessage = AppShared._MSG_OPERATION_TIME_CHANGED;
                    ITSMessageBox.Show(strMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    AssignArrangementFromLayout(false);
                    ResetSeatConfirmation();
                    return;
                }

                btnYes.Focus();
                // The chart is redrawn with colours before any markup dialog so the new seats
                // already show.
                AssignArrangementFromLayout(false, true);
                System.Windows.Forms.Application.DoEvents();

                // The markup dialog opens only when the agent chose to print and every returned
                // PNR token was numeric.
                if (oPropTicket.PrintStatus)
                {
                    if (oPropTicket.SaveResp.IsSuccess)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        ITSMarkUp oMarkUp = new ITSMarkUp();
                        oMarkUp.ShowDialog();
                        System.Windows.Forms.Application.DoEvents();
                    }
                }

                // On success the trip's ticket list is refreshed and Status is cleared, so the
                // message below becomes "Booking Success".
                if (oPropTicket.SaveResp.IsSuccess)
                {
                    oPropTicket.TranType = AppShared.TransactionType.BOOK_NEW;
                    this.Update_TktDetails(oPropTicket);
                }
                if (oPropTicket.SaveResp.IsSuccess)
                {
                    oPropTicket.SaveResp.Status = "";
                }

                // When the save is not marked successful, Status still holds Result, so the
                // server's own text is shown instead.
                if (oPropTicket.SaveResp.Status.Trim() == "")
                {
                    Result = "Booking Success";
                }

                ITSMessageBox.Show(Result, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                System.Windows.Forms.Application.DoEvents();

                ShowLastBooking(oBooking);

                ResetSeatConfirmation();
                // The seat boxes are removed after the reset so the next PNR starts with an empty
                // confirmation panel.
                flowLayoutPanel1.Controls.Clear();
                ApplyColorCode();

                System.Windows.Forms.Application.DoEvents();

            }
            catch (Exception ex)
            {
                // Any exception is shown to the agent and written to the error log, and no reset
                // or redraw is done.
                ITSMessageBox.Show(ex.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(ex.ToString());
            }
        }
        #endregion

        #region Seat change helpers
        /// <summary>
        /// True (the change stops) when a kept seat has no arrangement row in the PNR, so the
        /// seats to book cannot be assigned; the agent is told and the confirmation is reset.
        /// </summary>
        private bool CFS_ASSIGN_SEAT(string p_Mode)
        {
            // Equal lengths mean every seat to book found an arrangement row. Example: seats {A1,
            // A3} with IDs {"12"} give lengths 2 and 1, a mismatch.
            if (aryAssignArrangementNo.Length == aryArrangementNo.Length)
            {
                return false;
            }
            // Uses the same wording as a failed save, then clears the ticks and hides the
            // confirmation.
            ITSMessageBox.Show("Sorry, Data mismatched. Try Again...", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
            ResetSeatConfirmation();
            return true;
        }

        /// <summary>
        /// True when a name the ticket displays (from city, to city, route) is missing;
        /// p_Detail names the missing ones.
        /// </summary>
        private bool CHECK_SPECIAL_NAME_DISPLAY(PROP_SaveTicket p_Ticket, out string p_Detail)
        {
            // Each empty or blank name adds its label, and the trim drops the last space. Example:
            // a missing from city and route give "From City Route" and a true result.
            p_Detail = "";
            if (AppShared.SafeString(p_Ticket.FromCityName).Trim() == "") p_Detail += "From City ";
            if (AppShared.SafeString(p_Ticket.ToCityName).Trim() == "") p_Detail += "To City ";
            if (AppShared.SafeString(p_Ticket.RouteNameDisplay).Trim() == "") p_Detail += "Route ";
            p_Detail = p_Detail.Trim();
            return p_Detail != "";
        }

        /// <summary>
        /// Shows or hides the seat-change confirmation (PNR, seat check boxes and Yes button).
        /// </summary>
        private void showTicketDiv(bool p_Show)
        {
            // The PNR label, seat boxes and Yes button are always shown or hidden together.
            lblPNRNo.Visible = p_Show;
            flowLayoutPanel1.Visible = p_Show;
            btnYes.Visible = p_Show;
            if (p_Show)
            {
                // The button is brought forward after the panel so it lies above the panel when
                // they overlap.
                flowLayoutPanel1.BringToFront();
                btnYes.BringToFront();
            }
        }

        /// <summary>
        /// Clears the ticks of the seat-change confirmation and hides it.
        /// </summary>
        private void ResetSeatConfirmation()
        {
            // Ticks are cleared before hiding so a later showTicketDiv(true) does not bring back
            // old choices.
            foreach (Control ct in flowLayoutPanel1.Controls)
            {
                if (ct is CheckBox)
                {
                    (ct as CheckBox).Checked = false;
                }
            }
            showTicketDiv(false);
        }

        /// <summary>
        /// Redraws the seat chart of the current service from its arrangement; p_ShowDragSeat
        /// shows the dragged-seat copy, p_ApplyColors recolours the seats afterwards.
        /// </summary>
        private void AssignArrangementFromLayout(bool p_ShowDragSeat, bool p_ApplyColors = false)
        {
            // Draws from selectedRouteVars.MainArragementID, the service on screen, not the
            // arrangement read from the PNR.
            BusArrangement(pnlSeatChart1, pnlSeatChart2, selectedRouteVars.MainArragementID, true);
            setAllMenu(true, p_ShowDragSeat);
            // Only the successful save path asks for recolouring here; the other callers leave
            // colours as drawn.
            if (p_ApplyColors)
            {
                ApplyColorCode();
            }
        }

        /// <summary>
        /// After a saved change: refreshes the trip's ticket list for the ticket's booking type
        /// and the agent's collection.
        /// </summary>
        private void Update_TktDetails(PROP_SaveTicket p_Ticket)
        {
            // The journey date is formatted dd-MMM-yyyy here, unlike the yyyy-MM-dd passed to the
            // cut-off check, so each backend call gets its own format.
            DataTable dtTickets = ITSBGW.FetchTicketDetailsByBookingType(p_Ticket.CM_CompanyID, p_Ticket.JM_JourneyStartDate.ToString("dd-MMM-yyyy"), p_Ticket.RM_RouteID, p_Ticket.RT_RouteTimeID,
                p_Ticket.MainArragementID, AppShared.Agent_ID, p_Ticket.RTM_FromCityID, p_Ticket.BTM_BookingTypeID, p_Ticket.PSI_IsSameDay);
            // The fetched tickets are displayed first, then the agent's collection is updated.
            ShowBookings(dtTickets);
            User_Collection();
        }
        #endregion
    }
}
