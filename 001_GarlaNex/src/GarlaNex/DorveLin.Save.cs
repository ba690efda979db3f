/*
 * Handles the Save click of the booking form. It validates the entry in stages: the route and
 * contact, then rights, then the seats against a freshly fetched booking chart, then fares and
 * quantities. It then builds a PROP_SaveTicket whose Parameters string carries one '^'-separated
 * entry per passenger, hands it to ITSBGW.InsertBooking, and reads the comma-separated PNR numbers
 * it returns. After that it prints, sends SMS and resets the form. The seat helpers share
 * _dtBookingDTable, which checkSeatConflict refreshes and GetSeatBooking reads, so availability
 * checks see the chart as it stood at the last conflict check. The parallel arrays
 * act_journey_seats, dbpnr_ary and amt_ary are matched by index when each seat's PNR slot and
 * amount are looked up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using TelsaRio.Class;
using TelsaRio.Class.PROP;

namespace GarlaNex
{
    /// <summary>
    /// ITSBook
    /// </summary>
    public partial class DorveLin : Form
    {
        #region Fields
        // The booking being changed, as DoBooking loads it.
        TelsaRio.Class.PROP.PROP_ModifyData BookingHistory_edit { get { return BookingRequest; } set { BookingRequest = value; } }
        /// <summary>
        /// Passenger summary of the current submit, "name|phone|count|route time text", written by
        /// pax_info and emptied once a submit finishes.
        /// </summary>
        string LogInfo;
        /// <summary>
        /// Fare type per selected seat, parallel to act_journey_seats; the Save path of multi-seat
        /// mode rebuilds it from the rows of pnl_multiSeat.
        /// </summary>
        string[] act_journey_fareTypes;
        string[] act_journey_seats;
        int catOfPax;
        /// <summary>
        /// Reset to 0.0 at the end of every submit that reaches the post-save cleanup.
        /// </summary>
        double cnt_PnrUpdate;
        bool ctrlRoundTrip;
        string ctrl_PNRNoAry_RoundTrip;
        string ctrl_passengerPhoneAry_RoundTrip;
        /// <summary>
        /// Cleared on every exit path that hands the form back for a new entry.
        /// </summary>
        bool ctrlnextline;
        // Rights of the selected service's company.
        AppShared.AgentRights currentbook
        {
            get { return SelectedCompanyRights; }
        }
        /// <summary>
        /// Membership cards found by fetchData; an empty table means the membership ID is rejected
        /// for booking type 2.
        /// </summary>
        DataTable dt_Cards = new DataTable();
        /// <summary>
        /// Only its first row is read, as the GST defaults shown in the GST dialog.
        /// </summary>
        DataTable dt_GST = new DataTable();
        /// <summary>
        /// Its rows are cleared after every submit that reaches the cleanup, together with the
        /// round-trip strings.
        /// </summary>
        DataTable fareSeatList = new DataTable();
        string fareSeatList_RoundTrip;
        // The bus inputs and layout are blocked while a booking is handled (blockbuses).
        bool isBookingBlocked
        {
            get { return !pnl_RightBusLayout.Enabled; }
        }
        // Save's state from the chart load's rights, as it stood when the submit began.
        bool blnSaveAllowed = true;
        bool isChanged;
        bool isRoundTrip;
        /// <summary>
        /// Set to false on most exits that send focus back to the to-city box.
        /// </summary>
        bool ispopulate;
        string membershipName;
        string seatList_RoundTrip;
        /// <summary>
        /// Parsed with int.Parse in the single-passenger path of booking type 1, so it must hold
        /// digits there.
        /// </summary>
        string strNewID;
        bool thd_fetchRoundTrip;
        double totTicketFare;
        /// <summary>
        /// Decides between new booking and update; becomes Save after a successful submit and Load
        /// after a same-passenger submit.
        /// </summary>
        AppShared.TransactionType TranType;
        // Per selected seat, parallel to act_journey_seats: the PNR slot and the amount string
        // (4 characters of fare, then 4 of range).
        string[] dbpnr_ary;
        string[] amt_ary;
        // Seats of the PNR being updated; they count as free for that update.
        string[] edit_journey_seats;
        /// <summary>
        /// Remembers the same-passenger tick so issamepax knows to clear the seat rows after the
        /// box itself is unticked.
        /// </summary>
        bool lastSamePax;
        // Fare type of every seat row, "type|type|", sent as @SeatFareString.
        System.Text.StringBuilder seatFareType = new System.Text.StringBuilder();
        /// <summary>
        /// Caption shown beside Save when the server reports a changed arrangement or route time.
        /// </summary>
        const string c_Searching = "Searching";
        #endregion

        private void btn_save_Click(object sender, EventArgs e)
        {          
            // Captured before any check turns the button off, so isSearch(false) can later give
            // Save back only if the chart's rights allowed it when the submit began.
            blnSaveAllowed = btn_save.Enabled;
            PROP_SaveTicket o_ST = new PROP_SaveTicket(AppShared.Agent_ID, AppShared.Agent_CityID, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
            o_ST.TranType = TranType;
            o_ST.BTM_BookingTypeID = AppShared.ConvertToInt32(cmb_btype.SelectedValue);
            o_ST.JM_TotalPassengers = AppShared.ConvertToInt32(txt_pax_tot.Text);
            o_ST.ABM_BranchID = AppShared.AgentBranchID;
            o_ST.ABUM_UserID = AppShared.AgentBranchUserID;
            // Fetch-all-details mode books the remaining seats one by one; otherwise the mode is
            // Default.
            o_ST.MultiBook = currentbook.OS_AllowToFetchAllPaxDetail ? (int)MultiBookPassenger.RemainingSingle : (int)MultiBookPassenger.Default;
            // A ticked multi-book box overrides both modes, so SingleBookAllowed wins whatever the
            // company right says.
            o_ST.MultiBook = pb_multbook.Checked ? (int)MultiBookPassenger.SingleBookAllowed : o_ST.MultiBook;

            pnl_JourneyTime.Focus();
            DorveLin.LastBooking LB = new DorveLin.LastBooking();
            string AMsg = "";
            // A route time whose text carries the bell icon is blocked, and nothing is built for
            // it.
            if (AppShared.SafeString(cmb_RouteTimeCount.Text).Contains(AppShared.BellIcon)) 
            {
                AMsg = "Family Number has been blocked, So you can't Book Tickets";
                ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                cmbJourneyDate.Focus();
                return;
            }

            // Only SingleBookAllowed is stopped here; the other modes reach the general zero-seat
            // check further down, after the rights checks.
            if (o_ST.JM_TotalPassengers == 0)
            {
                if (o_ST.MultiBook == (int)MultiBookPassenger.SingleBookAllowed)
                {
                    AMsg = "Seats Required";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    txt_pax_tot.Focus();
                    return;
                }
            }

            // Round-trip PNR and phone strings start empty on every submit.
            ctrl_PNRNoAry_RoundTrip = "";
            ctrl_passengerPhoneAry_RoundTrip = "";
            o_ST.PassengerPhoneAry = new string[1];
            ctrlnextline = false;
            pnl_JourneyTime.Focus();

            // Only an update carries the PNR it changes; a new booking gets its PNR numbers from
            // InsertBooking's reply.
            if (o_ST.TranType == AppShared.TransactionType.Update)
            {
                o_ST.JM_PNRNO = BookingHistory_edit.JM_PNRNO;
            }

            o_ST.PM_PickupID = AppShared.ConvertToInt32(cmb_Route.SelectedValue);
            o_ST.DM_DropID = AppShared.ConvertToInt32(cmb_Drop.SelectedValue);

            // Company, route, time and arrangement all come from the currently selected service
            // row, so they match what the seat chart shows.
            PROP_CurBookingVars CBV = GetSelectedRouteDetails();
            o_ST.CM_CompanyID = CBV.CM_CompanyID;
            o_ST.BM_BranchID = AppShared.Branch_Id;
            o_ST.UM_UserID = AppShared.Branch_User_Id;
            o_ST.AM_AgentID = AppShared.Agent_ID;
            o_ST.CAM_CompanyAgentID = CBV.CompanyAgentID;
            o_ST.CompanyCode = CBV.CompanyCode;
            o_ST.CM_CompanyName = CBV.CompanyName;
            o_ST.JM_JourneyCityTime = CBV.JM_JourneyCityTime;
            o_ST.JM_JourneyStartDate = CBV.JM_JourneyStartDate;
            o_ST.CompanyDayHourDate = CBV.CompanyDayHourDate;
            o_ST.JM_JourneyStartTime = CBV.JM_JourneyStartTime;

            o_ST.RM_RouteID = CBV.RM_RouteID;
            o_ST.RT_RouteTimeID = CBV.RT_RouteTimeID;
            o_ST.RTM_FromCityID = CBV.RTM_FromCityID;
            o_ST.RTM_ToCityID = CBV.RTM_ToCityID;
            o_ST.RouteNameDisplay = CBV.RouteNameDisplay;
            o_ST.MainArragementID = CBV.MainArragementID;
            o_ST.PSI_IsSameDay = CBV.RTM_ISSameDay;
            o_ST.JM_ModifyBy = AppShared.Branch_User_Id;
            o_ST.JM_BookedBy_CM_CompanyID = CBV.JM_BookedBy_CM_CompanyID;

            TextBox TBPhone1;
            TextBox TBName;
            
            // Picks the boxes that hold the lead passenger's phone and name. In fetch-all mode
            // these are the first multi-seat row's boxes, found by name anywhere inside the panel.
            // If a box is not found, a new empty TextBox stands in, so its text reads as "" and
            // the later required-field checks apply.
            if (!pb_multbook.Checked)
            {              
                if (currentbook.OS_AllowToFetchAllPaxDetail)
                {
                    Panel activeSeats = pnl_multiSeat;
                    Control[] tbPhone1 = activeSeats.Controls.Find("txt_phone1_temp",true);
                    Control[] tbName = activeSeats.Controls.Find("txt_name_1_temp", true);
                    TBPhone1 = new TextBox();
                    TBName = new TextBox();
                    if (tbPhone1.Length>0)
                    {
                        TBPhone1 = (TextBox)tbPhone1[0];
                    }
                    if (tbName.Length > 0)
                    {
                        TBName = (TextBox)tbName[0];
                    }
                }
                else
                {
                    TBPhone1 = txt_Phone1;
                    TBName = txt_Name;
                }
            }
            else
            {
                TBPhone1 = txt_Phone1;
                TBName = txt_Name;
            }
            // Phone 1, phone 2 and name pass through the same replacement of '-' characters before
            // they are stored.
            o_ST.JM_Phone1 = AppShared.SafeString(TBPhone1.Text.Replace('-', char.MinValue));
            o_ST.JM_Phone2 = AppShared.SafeString(txt_Phone2.Text.Replace('-', char.MinValue));
            o_ST.JM_PassengerName = AppShared.SafeString(TBName.Text.Replace('-', char.MinValue));
            o_ST.JM_EmailID = AppShared.SafeString(txt_lemail.Text);
            o_ST.JM_Remarks = AppShared.SafeString(txt_Remarks.Text);
            // Booking type 2 requires a membership card; fetchData fills dt_Cards and
            // membershipName for the typed ID before the card holder name is copied.
            if (cmb_btype.SelectedValue.ToString() == "2")
            {
                fetchData(txt_membershipID.Text.Trim());
                if (dt_Cards.Rows.Count == 0)
                {
                    ITSMessageBox.Show("Invalid Membership ID", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    txt_membershipID.Focus();
                    txt_membershipID.SelectionStart = 0;
                    txt_membershipID.SelectionLength = txt_membershipID.Text.Length;
                    txt_membershipID.Focus();
                    // The save icon's border marks the refused submit.
                    p_view.BorderStyle = BorderStyle.Fixed3D;
                    return;
                }

                o_ST.PH_CardHolderName = membershipName.Trim();
                o_ST.PH_CardID = AppShared.SafeString(txt_membershipID.Text);
            }

            // Shows whichever seat panel matches the booking mode before the checks run.
            isMultipleSeats(false);

            string MailMsg = "";
            // The journey's from and to cities must form a stage the company runs on this route
            // time; otherwise the stage is named in the message.
            if (!fct_fetchMailCities(o_ST, out MailMsg))
            {
                ITSMessageBox.Show("Company " + AppShared.CompanyCode + " does not have mailing details for " + (MailMsg != "" ? " the following Stage.\n" + MailMsg : ""), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                return;
            }

            string messageCheck = "";
            // The helper returns true when the member-balance and booking-type check refuses the
            // booking, and that clears the contact entry.
            if (bypassRightValidation(o_ST, out messageCheck)) 
            {
                string aMsg = "You don't have right to allow this Booking" + (messageCheck != "" ? "\n" + messageCheck : "");
                ITSMessageBox.Show(aMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                resetControls();
                return; 
            }

            // While the bus layout panel is disabled a booking is already being handled, so this
            // submit stops without a message.
            if (isBookingBlocked)
            {
                isMultipleSeats(false);
                ispopulate = false;
                ctrlnextline = false;
                cmb_tocity.Focus();
                return;
            }

            // An update first needs the server's modify right for the PNR being changed.
            if (o_ST.TranType == AppShared.TransactionType.Update)
            {
                if (!isPNRModifiable(BookingHistory_edit.JM_PNRNO.ToString()))
                {
                    AMsg = "PNR can't be Updated";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    resetControls();
                    return;
                }
            }

            // Runs for both new bookings and updates; when it refuses, the contact entry is
            // cleared and the submit stops.
            if (!modifyRightsNotExceccded(o_ST, BookingHistory_edit))
            {
                resetControls();
                return;
            }

            // Filled by the server call with the minutes allowed after departure. 0 means no
            // booking at all, and the message then says "Book".
            int allowedMinutes = 0;
            if (o_ST.TranType == AppShared.TransactionType.Save)
            {
                string rightMsg = "";
                allowedMinutes = 0;
                // Only new bookings ask for the booking-after-departure right; updates were
                // checked by the modify right above.
                bool haveRight = ITSBGW.HaveRightForBOOKINGAFMin(o_ST.CM_CompanyID, AppShared.Agent_ID, o_ST.CAM_CompanyAgentID, o_ST.JM_JourneyStartDate.ToString("yyyy-MM-dd"), o_ST.JM_JourneyCityTime, o_ST.RT_RouteTimeID, o_ST.RM_RouteID, o_ST.PM_PickupID, o_ST.BTM_BookingTypeID, out allowedMinutes, o_ST.JM_BookedBy_CM_CompanyID);
                if (!haveRight)
                {
                    string timeText = getRightTimeText(allowedMinutes);
                    // With allowedMinutes 90 the message reads "You don't have right to Book After
                    // Departure for this Journey, Allowed Time : 01:30 Hrs".
                    rightMsg = "You don't have right to " + (allowedMinutes == 0 ? "Book" : "Book After Departure") + " for this Journey" + (allowedMinutes > 0 ? ", Allowed Time : " + timeText : "");
                    ITSMessageBox.Show(rightMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    enablePaxPanel(false, false);
                    isMultipleSeats(false);
                    txt_pax_tot.Focus();
                    return;
                }
            }

            // Multi-book and fetch-all mode keep one row per passenger in pnl_multiSeat; otherwise
            // the seat rows are in pnl_currentBookingSeats.
            Panel seatPanel = pb_multbook.Checked || currentbook.OS_AllowToFetchAllPaxDetail ? pnl_multiSeat : pnl_currentBookingSeats;
            // First conflict check. It fetches the chart's bookings again into _dtBookingDTable,
            // which getSeatStatus and isSeatUnavailable read later.
            if (checkSeatConflict(seatPanel))
            {
                isMultipleSeats(false);
                isSearch(false);
                ApplyColorCode();
                return;
            }

            o_ST.PrintStatus = false;

            // Phone 2 alone is enough. In multi-book modes each passenger row's phone is checked
            // later instead.
            if (o_ST.JM_Phone1 == "")
            {
                if (o_ST.JM_Phone2 == "" && o_ST.MultiBook == (int)MultiBookPassenger.Default)
                {
                    AMsg = "Contact Number Required";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    txt_Phone1.Focus();
                    return;
                }
            }

            // Catches zero seats in every mode, including those not stopped at the start.
            if (o_ST.JM_TotalPassengers == 0)
            {
                AMsg = "Seats Required";
                ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isMultipleSeats(false);
                isSearch(false);
                txt_pax_tot.Focus();
                txt_pax_tot.Tag = "";
                return;
            }
            
            // A missing lead name is only an error in Default mode; multi-book rows have their own
            // name checks later.
            if (o_ST.JM_PassengerName == "")
            {
                if ((o_ST.MultiBook == (int)MultiBookPassenger.Default))
                {
                    AMsg = "Passenger Name Required";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    txt_Name.Focus();
                    return;    
                }
            }

            // Single-book multiple seats means at least two seats: with 1 passenger the rule
            // fails.
            if (o_ST.JM_TotalPassengers < 2 && (o_ST.MultiBook == (int)MultiBookPassenger.SingleBookAllowed))
            {
                AMsg = "Booking Rule Not Fulfilled for Single Book Multiple Seats, Minimum 2 Seats Allowed";
                ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isMultipleSeats(false);
                isSearch(false);
                txt_pax_tot.Focus();
                return;
            }
            

            // The pickup combo's value is the boarding point; 0 or less means none was chosen.
            if (o_ST.PM_PickupID <= 0)
            {
                AMsg = "Select your Station/BoardingPoint";
                ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                isMultipleSeats(false);
                ispopulate = false;
                ctrlnextline = false;
                cmb_tocity.Focus();
                isSearch(false);
                return;
            }

            // Extra amount per seat class, set only when the agent accepts the collected amount
            // below.
            double extraFare = 0.0;

            o_ST.JM_MagicBoxCharges = 0;
            try
            {
                // Records the passenger details of this submit in LogInfo.
                pax_info("");

                if (btn_collect.Visible == true)
                {
                    // The collected-amount prompt applies to new bookings of type 3 or 4. It also
                    // applies to updates that change a type 1 booking to another type. The amount
                    // comes from the collect button's Tag.
                    if ((o_ST.TranType == AppShared.TransactionType.Save) && ((o_ST.BTM_BookingTypeID == 3) || (o_ST.BTM_BookingTypeID == 4)) || (o_ST.TranType == AppShared.TransactionType.Update) && (BookingHistory_edit.BTM_BookingTypeID == 1) && (o_ST.BTM_BookingTypeID != 1))
                    {
                        AMsg = "Actual Collected Amount will be " + AppShared.ConvertToDouble(btn_collect.Tag.ToString()) + "\r\nContinue ?";
                        if (ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Yes)
                        {
                            // Accepting resets the magic-box charge and takes the collected amount
                            // as extraFare; answering No leaves extraFare at 0.
                            o_ST.JM_MagicBoxCharges = 0;
                            isChanged = false;
                            extraFare = AppShared.ConvertToDouble(btn_collect.Tag.ToString());
                        }

                    }
                }


                // With GST unticked, the ticket gets the empty defaults of a new PROP_GST.
                PROP_GST propObj = new PROP_GST();
                if (chkGST.Checked)
                {
                    if (dt_GST.Rows.Count > 0)
                    {
                        propObj.GST_RegName = dt_GST.Rows[0]["GST_RegName"].ToString().Trim();
                        propObj.GST_RegNo = dt_GST.Rows[0]["GST_RegNo"].ToString().Trim();
                        propObj.GST_StateID = AppShared.ConvertToInt32(dt_GST.Rows[0]["GST_StateID"].ToString().Trim());
                    }
                    // For an update, the GST details of the booking being changed replace those of
                    // dt_GST.
                    if (o_ST.TranType == AppShared.TransactionType.Update)
                    {
                        propObj.GST_RegName = AppShared.SafeString(BookingHistory_edit.GST_RegName);
                        propObj.GST_RegNo = AppShared.SafeString(BookingHistory_edit.GST_RegNo);
                        propObj.GST_StateID = AppShared.ConvertToInt32(BookingHistory_edit.GST_StateID);
                    }
                    // The dialog edits propObj through the ref parameter, and its values are
                    // copied to the ticket after it closes.
                    frmFetchGSTDetail objfrm = new frmFetchGSTDetail(ref propObj);
                    objfrm.ShowDialog();
                }
                o_ST.GST_RegName = propObj.GST_RegName;
                o_ST.GST_RegNo = propObj.GST_RegNo;
                o_ST.GST_StateID = propObj.GST_StateID;
                // Builds seatFareType from every fare combo of the seat panel; one empty combo
                // makes the whole check fail.
                bool blnValid = validateFare();
                isChanged = false;
                if (!blnValid)
                {
                    AMsg = "Fare Type Required";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    return;
                }

                try
                {
                    // Sent as the seat fare type string, e.g. "Seater|Sleeper|" for two rows.
                    o_ST.SeatFareTypeString = seatFareType.ToString();
                }
                catch (Exception)
                {
                }

                bool blnItemFound = true;
                bool AgeFound = true;
                Control pnlCtrl = null;
                // Walks the seat panel in control order. The first empty seat box stops the walk,
                // and so does the first empty age box when the company requires ages. pnlCtrl
                // keeps the box to focus.
                foreach (Control ctrl in seatPanel.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        if (AppShared.SafeString(((TextBox)ctrl).Tag) == "Seat No")
                        {
                            blnItemFound = ((TextBox)ctrl).Text == "" ? false : true;
                            if (blnItemFound)
                            {
                                continue;
                            }
                            pnlCtrl = ctrl;
                            break;
                        }
                        else if (currentbook.OS_AgeRequired)
                        {
                            if (AppShared.SafeString(((TextBox)ctrl).Tag) == "Age")
                            {
                                AgeFound = ((TextBox)ctrl).Text == "" ? false : true;
                                if (!AgeFound)
                                {
                                    pnlCtrl = ctrl;
                                    break;
                                }
                            }
                        }

                    }
                }



                if (!blnItemFound)
                {
                    AMsg = "Seat Details are Manadatory";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    if (pnlCtrl != null)
                    {
                        pnlCtrl.Focus();
                    }
                    return;
                }

                if (!AgeFound)
                {
                    AMsg = "Passenger Age are Manadatory";
                    ITSMessageBox.Show(AMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    if (pnlCtrl != null)
                    {
                        pnlCtrl.Focus();
                    }
                    return;
                }

                // Second conflict check after the collected-amount and GST dialogs, which wait for
                // the agent. It catches seats taken while they were open.
                if (checkSeatConflict(seatPanel))
                {
                    isMultipleSeats(false);
                    ApplyColorCode();
                    return;
                }

                // Stops at the first selected seat that is booked (1) or held (2); getSeatStatus
                // reads the bookings just fetched.
                int seatStatus = 0;
                for (int check = 0; check < act_journey_seats.Length; check++)
                {
                    seatStatus = getSeatStatus(act_journey_seats[check]);
                    if (seatStatus == 1 || seatStatus == 2)
                    {
                        break;
                    }
                }
                if (seatStatus > 0)
                {
                    isMultipleSeats(false);
                    ApplyColorCode();
                    return;
                }

                blnItemFound = true;
                // Same panel choice as before, this time expressed through MultiBook:
                // SingleBookAllowed and RemainingSingle use the multi-seat rows.
                seatPanel = (o_ST.MultiBook == (int)MultiBookPassenger.SingleBookAllowed || o_ST.MultiBook == (int)MultiBookPassenger.RemainingSingle) ? pnl_multiSeat : pnl_currentBookingSeats;
                Control ctrlMulti = null;
                foreach (Control ctrl in seatPanel.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        if (AppShared.SafeString(((TextBox)ctrl).Tag) == "Seat No")
                        {
                            blnItemFound = ((TextBox)ctrl).Text == "" ? false : true;

                            if (!blnItemFound)
                            {
                                ctrlMulti = ctrl; break;
                            }
                        }
                    }
                }

                if (!blnItemFound)
                {
                    ITSMessageBox.Show("Seat Details Mandatory", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    if (ctrlMulti != null)
                    {
                        ctrlMulti.Focus();
                    }
                    return;
                }

                // Collects every selected seat that has a booking row, joined by '|', e.g. seats
                // A1 and A2 give "A1|A2 Seat(s) not Available".
                string unavailableSeats = "";
                for (int check = 0; check < act_journey_seats.Length; check++)
                {
                    if (isSeatUnavailable(act_journey_seats[check], null))
                    {
                        if (unavailableSeats != "")
                        {
                            unavailableSeats = unavailableSeats + "|" + act_journey_seats[check];
                        }
                        else
                        {
                            unavailableSeats = act_journey_seats[check];
                        }
                    }
                }
                if (unavailableSeats != "")
                {
                    ITSMessageBox.Show(unavailableSeats + " Seat(s) not Available", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    return;
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("btn_save_Click : seat validation " + ex.ToString());
                ITSMessageBox.Show("Something Wrong in Seat Validation", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isMultipleSeats(false);
                isSearch(false);
                cmb_tocity.Focus();
                return;
            }

            try
            {
                // A new booking pays the pay-now amount, and an update pays the PNR amount.
                if (o_ST.TranType == AppShared.TransactionType.Save)
                {
                    o_ST.JM_PayableAmount = AppShared.ConvertToDouble(txt_payNow.Text);
                }
                else
                {
                    o_ST.JM_PayableAmount = AppShared.ConvertToDouble(txtPNRAmount.Text);
                }

                // An update of a type 1 or 2 booking whose tax was included keeps the booking's
                // stored tax. Otherwise tax is the round-up label's text minus its Tag, e.g.
                // 105.50 − 0.50 gives 105.00.
                if (o_ST.TranType == AppShared.TransactionType.Update && (o_ST.BTM_BookingTypeID == 1 || o_ST.BTM_BookingTypeID == 2) && BookingHistory_edit.JM_IsTaxInclude)
                {
                    o_ST.JM_ServiceTax = BookingHistory_edit.JM_ServiceTax;
                }
                else
                {
                    o_ST.JM_ServiceTax = AppShared.ConvertToDouble(lblRoundUp.Text) - AppShared.ConvertToDouble(lblRoundUp.Tag);
                }
                o_ST.JM_RoundUP = AppShared.ConvertToDouble(lblRoundUp.Tag);
                // float.Parse throws on empty or non-numeric text, and that lands in this block's
                // catch with the "Multi Book" message.
                o_ST.JM_OriginalTotalPayable = float.Parse(txt_originalTotal.Text);
                o_ST.RM_ACSeatRate = AppShared.ConvertToDouble(txt_ACSeatRate.Text);
                o_ST.RM_ACSleeperRate = AppShared.ConvertToDouble(txt_ACSleeperRate.Text);
                o_ST.RM_ACSlumberRate = AppShared.ConvertToDouble(txt_ACSlumberRate.Text);
                o_ST.RM_NonACSeatRate = AppShared.ConvertToDouble(txt_NonACSeatRate.Text);
                o_ST.RM_NonACSleeperRate = AppShared.ConvertToDouble(txt_NonACSleeperRate.Text);
                o_ST.RM_NonAcSlumberRate = AppShared.ConvertToDouble(txt_NonACSlumberRate.Text);
                // The accepted collected amount is added to every seat-class rate that is above
                // zero. With extraFare 50, rates 500 and 0 become 550 and 0.
                if (extraFare > 0.0)
                {
                    if (o_ST.RM_ACSeatRate > 0.0)
                    {
                        o_ST.RM_ACSeatRate += extraFare;
                    }
                    if (o_ST.RM_ACSleeperRate > 0.0)
                    {
                        o_ST.RM_ACSleeperRate += extraFare;
                    }
                    if (o_ST.RM_ACSlumberRate > 0.0)
                    {
                        o_ST.RM_ACSlumberRate += extraFare;
                    }
                    if (o_ST.RM_NonACSeatRate > 0.0)
                    {
                        o_ST.RM_NonACSeatRate += extraFare;
                    }
                    if (o_ST.RM_NonACSleeperRate > 0.0)
                    {
                        o_ST.RM_NonACSleeperRate += extraFare;
                    }
                    if (o_ST.RM_NonAcSlumberRate > 0.0)
                    {
                        o_ST.RM_NonAcSlumberRate += extraFare;
                    }
                }
                // Seat counts per class: row 0 is AC and row 1 non-AC; columns 0, 1 and 2 are
                // seat, sleeper and slumber.
                o_ST.RM_ACSeatQuantity = AppShared.ConvertToInt32(txt_SeatCount_0_0.Text);
                o_ST.RM_ACSleeperQuantity = AppShared.ConvertToInt32(txt_SeatCount_0_1.Text);
                o_ST.RM_ACSlumberQuantity = AppShared.ConvertToInt32(txt_SeatCount_0_2.Text);
                o_ST.RM_NonACSeatQuantity = AppShared.ConvertToInt32(txt_SeatCount_1_0.Text);
                o_ST.RM_NonACSleeperQuantity = AppShared.ConvertToInt32(txt_SeatCount_1_1.Text);
                o_ST.RM_NonACSlumberQuantity = AppShared.ConvertToInt32(txt_SeatCount_1_2.Text);

                // A zero payable amount stops the submit. The message points at the fare when
                // every rate is zero, and at the seat quantity otherwise.
                if (o_ST.JM_PayableAmount == 0.0)
                {
                    bool fareFound = true;
                    if (o_ST.RM_ACSeatRate == 0.0 && o_ST.RM_ACSleeperRate == 0.0 && o_ST.RM_ACSlumberRate == 0.0 && o_ST.RM_NonACSeatRate == 0.0 && o_ST.RM_NonACSleeperRate == 0.0 && o_ST.RM_NonAcSlumberRate == 0.0)
                    {
                        fareFound = false;
                    }
                    ITSMessageBox.Show("Payable Amount is Zero, Please check " + (fareFound ? "Seat Quantity" : "Fare") + " and try again", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    Cursor.Current = Cursors.Default;
                    isMultipleSeats(false);
                    ispopulate = false;
                    ctrlnextline = false;
                    cmb_tocity.Focus();
                    return;
                }

                // The six class quantities must add up to the passenger count.
                if (!validateSeatQuantity(o_ST, BookingHistory_edit))
                {
                    isMultipleSeats(false);
                    isSearch(false);
                    ApplyColorCode();
                    return;
                }

                if (!IsValid(o_ST.JM_EmailID))
                {
                    ITSMessageBox.Show("Invalid Email ID", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    isMultipleSeats(false);
                    isSearch(false);
                    txt_lemail.Focus();
                    return;
                }

                // For an update, any selected seat with a booking row stops the submit. Seats of
                // the PNR being changed count as free in GetSeatBooking.
                bool seatBooked = false;
                if (o_ST.TranType == AppShared.TransactionType.Update)
                {
                    if (pnl_currentBookingSeats != null)
                    {
                        bool bookedSeatFound = false;
                        if (act_journey_seats != null)
                        {
                            // Each pass checks all selected seats at once, so the loop ends after
                            // the first pass that finds one.
                            for (int check = 0; check < act_journey_seats.Length; check++)
                            {
                                bookedSeatFound = isSeatAlreadyBooked("Booking");
                                if (bookedSeatFound)
                                {
                                    break;
                                }
                            }
                        }
                        if (bookedSeatFound)
                        {
                            enablePaxPanel(false, false);
                            isMultipleSeats(false);
                            isSearch(false);
                            ispopulate = false;
                            ctrlnextline = false;
                            ApplyColorCode();
                            return;
                        }
                    }
                }
                else if (pnl_currentBookingSeats != null)
                {
                    if (o_ST.TranType == AppShared.TransactionType.Save)
                    {
                        // For a new booking in multi-seat mode, the selected seats are rebuilt
                        // from the rows of pnl_multiSeat in control order before the booked check.
                        // Errors in either step are swallowed here.
                        try
                        {
                            if (pb_multbook.Checked || currentbook.OS_AllowToFetchAllPaxDetail)
                            {
                                try
                                {
                                    // Sized to the passenger count; rows beyond that count would
                                    // overflow, and the inner catch stops the rebuild there.
                                    act_journey_seats = new string[o_ST.JM_TotalPassengers];
                                    act_journey_fareTypes = new string[o_ST.JM_TotalPassengers];
                                    int seatIndex = 0;
                                    foreach (Control ctrl in pnl_multiSeat.Controls)
                                    {
                                        if (ctrl is TextBox)
                                        {
                                            if (AppShared.SafeString(ctrl.Tag) == "Seat No")
                                            {
                                                act_journey_seats[seatIndex] = ctrl.Text;
                                                // The row number is the seat box name without its
                                                // prefix, e.g. "txt_seatNo_temp3" gives "3", which
                                                // finds "cmb_fare_temp3".
                                                string seatIndexText = ctrl.Name.Replace("txt_seatNo_temp", "");
                                                Control[] fareCtrl = pnl_multiSeat.Controls.Find("cmb_fare_temp" + seatIndexText, true);
                                                if (fareCtrl.Length > 0)
                                                {
                                                    act_journey_fareTypes[seatIndex] = (fareCtrl[0] as ComboBox).SelectedItem.ToString();
                                                }
                                                seatIndex++;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                            seatBooked = isSeatAlreadyBooked("Booking");
                            if (seatBooked)
                            {
                                isMultipleSeats(false);
                                ispopulate = false;
                                ctrlnextline = false;
                                enablePaxPanel(false, false);
                                isSearch(false);
                                ApplyColorCode();
                                return;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // Reached only when TranType is neither Save nor Update; here the seats of
                        // the booking being changed are not counted as free.
                        seatBooked = false;
                        if (edit_journey_seats != null && act_journey_seats != null)
                        {
                            for (int check = 0; check < edit_journey_seats.Length; check++)
                            {
                                seatBooked = isSeatAlreadyBooked("Booking");
                                if (seatBooked)
                                {
                                    break;
                                }
                            }
                        }
                        if (seatBooked)
                        {
                            ApplyColorCode();
                            return;
                        }
                    }
                }

                // Fare without round-up for the confirmation, e.g. PNR amount 1050 with round-up
                // 50 shows "Fare : 1000.00".
                double ticketFare = AppShared.ConvertToDouble(txtPNRAmount.Text.ToString()) - AppShared.ConvertToDouble(lblRoundUp.Text.ToString());

                string[] MSG = {"Allow Issue Ticket ",
                        (o_ST.TranType == AppShared.TransactionType.Update) ? "Update" : "Book",
                        " as Fare : ",
                        ticketFare.ToString("0.00"),
                        " (Roundup : ",
                        lblRoundUp.Text.ToString(),
                        ")\nWith Pay Now Amount: ",
                        txtPNRAmount.Text.ToString() };

                // The default button is No, so pressing Enter does not book. Answering No clears
                // the contact entry and gives Save back.
                if (ITSMessageBox.Show(string.Concat(MSG), AppShared.MessageTitle,
                      ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2,
                      ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.No)
                {                    
                    resetControls();
                    return;
                }                
                // Save and the total tab are disabled before the server call, and DoEvents
                // repaints them at once.
                txt_totaltab.Enabled = false;
                btn_save.Enabled = false;
                Application.DoEvents();

                // The end, reporting and payment dates are not taken from the form: they are sent
                // as SqlDateTime.MinValue with empty times.
                o_ST.JM_JourneyEndDate = SqlDateTime.MinValue;
                o_ST.JM_JourneyEndTime = "";
                o_ST.JM_ReportingDate = SqlDateTime.MinValue;
                o_ST.JM_ReportingTime = "";
                o_ST.PH_DateTime = SqlDateTime.MinValue;

                // Booking type 5 carries the seat count and an empty ticket number.
                if (o_ST.BTM_BookingTypeID == 5)
                {
                    o_ST.ABI_TotalSeat = o_ST.JM_TotalPassengers;
                    o_ST.ABI_TicketNo = AppShared.SafeString("");
                }

                catOfPax = AppShared.ConvertToInt32(cmb_Route.SelectedValue);
                o_ST.PH_Amount = AppShared.ConvertToDouble(txt_payNow.Text);

                // LB collects what the last-booking summary and the printed ticket show.
                LB.MainRouteName = o_ST.RouteNameDisplay;
                LB.JDate = o_ST.JM_JourneyStartDate.ToString("dd-MMM-yyyy");
                LB.JTime = o_ST.JM_JourneyCityTime;
                LB.SubRouteName = cmb_fcity.Text.ToUpper() + "-" + cmb_tocity.Text.ToUpper();
                if (o_ST.TranType == AppShared.TransactionType.Save)
                {
                    LB.TranStatus = "Booking Details";
                }
                else if (o_ST.TranType == AppShared.TransactionType.Update)
                {
                    LB.TranStatus = "Update Details";
                }
                LB.BType = cmb_btype.Text.ToUpper();
                LB.BTypeID = o_ST.BTM_BookingTypeID;
                // A single-passenger Default booking checks each fare combo of the seat panel
                // against its one seat. An invalid pair stops the submit, and any exception in
                // this check is swallowed.
                if (o_ST.JM_TotalPassengers == 1)
                {
                    if (o_ST.MultiBook == (int)MultiBookPassenger.Default)
                    {
                        try
                        {
                            foreach (Control ctrl in pnl_currentBookingSeats.Controls)
                            {
                                if (ctrl is ComboBox)
                                {
                                    if (!isFareTypeValid(act_journey_seats[0], ctrl.Text))
                                    {
                                        enablePaxPanel(false, false);
                                        isMultipleSeats(false);
                                        isSearch(false);
                                        p_view.BorderStyle = BorderStyle.Fixed3D;
                                        ApplyColorCode();
                                        return;
                                    }
                                }
                            }


                        }
                        catch { }
                    }
                }


                // Builds Parameters with one entry per passenger row i, 1-based, taken from the
                // controls named with suffix i. Within an entry the fields are joined by '|':
                // seat, an empty slot, fare type, phone, name, PNR slot, fare, range, then '|' and
                // age. Entries are joined by '^'.
                if (pb_multbook.Checked || currentbook.OS_AllowToFetchAllPaxDetail)
                {
                    o_ST.Parameters = "";
                    string seats = "";
                    o_ST.PassengerPhoneAry = new string[o_ST.JM_TotalPassengers];
                    // The PNR array gets at least one element even for zero passengers;
                    // InsertBooking's reply replaces it later.
                    o_ST.PNRNoAry = new string[(o_ST.JM_TotalPassengers == 0) ? 1 : o_ST.JM_TotalPassengers];
                    o_ST.PNRNoAry[0] = "";
                    LB.PNRAmount = txtPNRAmount.Text.ToString();

                    for (int i = 1; i <= o_ST.JM_TotalPassengers; i++)
                    {
                        // A missing seat box skips the seat field. A later use of txt_seatNo.Text
                        // then throws, and the catch below reports it.
                        TextBox txt_seatNo = (TextBox)pnl_multiSeat.Controls["txt_seatNo_temp" + i];
                        if (txt_seatNo != null)
                        {
                            if (txt_seatNo.Text.Trim() == "")
                            {
                                ITSMessageBox.Show("Seat Details Mandatory", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                isMultipleSeats(false);
                                isSearch(false);
                                txt_seatNo.Focus();
                                return;
                            }
                            o_ST.Parameters = o_ST.Parameters + txt_seatNo.Text.ToString().Trim() + '|';
                            seats = seats + txt_seatNo.Text.ToString().Trim() + '|';
                            // Keeps the growing seat list, e.g. "A1|A2|", in AppShared.
                            AppShared.journeySeats1 = seats;
                        }

                        //2. Fare Type - To verify seat filter for availability
                        o_ST.Parameters = o_ST.Parameters + DBNull.Value + '|';
                        ComboBox cmb_Type = (ComboBox)pnl_multiSeat.Controls["cmb_fare_temp" + i];
                        o_ST.Parameters = o_ST.Parameters + cmb_Type.Text.ToString() + '|';

                        //3. Phone Number
                        TextBox txt_phone = (TextBox)pnl_multiSeat.Controls["txt_phone_temp" + i];
                        if (txt_phone != null)
                        {
                            // An empty phone on any row stops the whole submit and focuses that
                            // row's phone box.
                            string phone = txt_phone.Text.Trim().Replace('-', char.MinValue);
                            if (phone == "")
                            {
                                ITSMessageBox.Show("Contact Number Required", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                enablePaxPanel(false, false);
                                isMultipleSeats(false);
                                isSearch(false);
                                txt_phone.Focus();
                                return;
                            }
                            o_ST.Parameters = o_ST.Parameters + phone.Trim() + '|';
                            // Each passenger's phone is also kept in PassengerPhoneAry at index i
                            // − 1.
                            o_ST.PassengerPhoneAry[i - 1] = phone;
                        }

                        //4. Passenger Name
                        TextBox txt_paxName = (TextBox)pnl_multiSeat.Controls["txt_name_1_temp" + i];
                        if (txt_paxName != null)
                        {
                            if (txt_paxName.Text.Trim() == "")
                            {
                                ITSMessageBox.Show("Passenger Name Required", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                enablePaxPanel(false, false);
                                isMultipleSeats(false);
                                isSearch(false);
                                txt_paxName.Focus();
                                return;
                            }
                            o_ST.Parameters = o_ST.Parameters + txt_paxName.Text.ToString().Trim().Replace('-', char.MinValue) + '|';
                        }


                        // The PNR slot and the amount come from the parallel arrays at the index
                        // where act_journey_seats holds this row's seat. If no seat matches, both
                        // stay empty.
                        string pnr_no = "", journey_seat_amt = "";
                        for (int check = 0; check < act_journey_seats.Length; check++)
                        {
                            if (act_journey_seats[check] == txt_seatNo.Text.Trim())
                            {
                                pnr_no = dbpnr_ary[check];
                                journey_seat_amt = amt_ary[check];
                                break;
                            }
                        }
                        o_ST.Parameters = o_ST.Parameters + pnr_no + '|';

                        //6. Seat Fare
                        string seat_fare = "", seat_range = "";
                        // The amount string splits into fare and range: "05000010" gives fare
                        // "0500" and range "0010". A string shorter than 8 characters throws, and
                        // the catch below reports it.
                        seat_fare = journey_seat_amt.Substring(0, 4);
                        seat_range = journey_seat_amt.Substring(4, 4);
                        o_ST.Parameters = o_ST.Parameters + seat_fare + '|' + seat_range + "|";

                        //7. Age
                        TextBox txt_Age = (TextBox)pnl_multiSeat.Controls["txt_age_temp" + i];
                        if (txt_Age != null)
                        {
                            // The age field is preceded by a further '|' and is converted with
                            // ConvertToInt32.
                            o_ST.Parameters = o_ST.Parameters + '|' + AppShared.ConvertToInt32(txt_Age.Text.ToString().Trim()).ToString();
                        }
                        else
                        {
                            o_ST.Parameters += "|";
                        }

                        // '^' separates entries, so none follows the last one. The last row's seat
                        // becomes LB.SeatNames.
                        if (o_ST.JM_TotalPassengers != i)
                        {
                            o_ST.Parameters += "^";
                        }
                        else
                        {
                            LB.SeatNames = AppShared.SafeString(txt_seatNo.Text);
                            LB.PNRAmount = AppShared.ConvertToDouble(txtPNRAmount.Text).ToString("0.00");
                        }
                    }
                }
                else
                {

                    // The single-passenger panel builds entries of seat, fare type, PNR slot, fare
                    // and range, then a last field; every ticket phone is the lead phone 1.
                    o_ST.Parameters = "";
                    string seats = "";
                    o_ST.PassengerPhoneAry = new string[1];
                    o_ST.PNRNoAry = new string[1];
                    o_ST.PNRNoAry[0] = "";
                    o_ST.PassengerPhoneAry[0] = o_ST.JM_Phone1;

                    LB.PNRAmount = txtPNRAmount.Text.ToString();

                    for (int i = 1; i <= o_ST.JM_TotalPassengers; i++)
                    {
                        TextBox txt_seatNo = (TextBox)pnl_currentBookingSeats.Controls["txt_seatNo_temp" + i];
                        // An empty seat box stops the submit. A missing box makes txt_seatNo null
                        // and throws, and the catch below reports it.
                        if (txt_seatNo.Text != "")
                        {
                            if (txt_seatNo.Text != null)
                            {
                                o_ST.Parameters = o_ST.Parameters + txt_seatNo.Text.ToString().Trim() + '|';
                                seats = seats + txt_seatNo.Text + "|";
                            }
                        }
                        else
                        {
                            ITSMessageBox.Show("Seat Details Mandatory", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                            isMultipleSeats(false);
                            isSearch(false);
                            txt_seatNo.Focus();
                            return;
                        }
                        //2. Fare Type
                        ComboBox cmb_Type = (ComboBox)pnl_currentBookingSeats.Controls["cmb_fareType_temp" + i];
                        o_ST.Parameters = o_ST.Parameters + cmb_Type.Text.ToString() + '|';

                        string pnr_no = "";
                        string journey_seat_amt = "";
                        for (int check = 0; check < act_journey_seats.Length; check++)
                        {
                            if (act_journey_seats[check] == txt_seatNo.Text.Trim())
                            {
                                pnr_no = dbpnr_ary[check];
                                // For booking type 1 the PNR slot is sent relative to strNewID:
                                // with dbpnr 105 and strNewID 100 the slot becomes "5". int.Parse
                                // throws on non-numeric text.
                                if (o_ST.BTM_BookingTypeID == 1)
                                {
                                    int val = int.Parse(dbpnr_ary[check]) - int.Parse(strNewID);
                                    pnr_no = val.ToString();
                                }
                                journey_seat_amt = amt_ary[check];
                                break;
                            }
                        }
                        o_ST.Parameters = o_ST.Parameters + pnr_no + '|';

                        string seat_fare = "", seat_range = "";
                        // Takes the same 4 + 4 split as the multi-seat path, here on SafeString of
                        // the amount.
                        seat_fare = AppShared.SafeString(journey_seat_amt).Substring(0, 4);
                        seat_range = AppShared.SafeString(journey_seat_amt).Substring(4, 4);
                        o_ST.Parameters = o_ST.Parameters + seat_fare + '|' + seat_range;

                        // The last field is strNewID for booking type 1 and empty otherwise, e.g.
                        // "A1|Seater|5|0500|0010|100".
                        if (o_ST.BTM_BookingTypeID == 1)
                        {
                            o_ST.Parameters = o_ST.Parameters + '|' + strNewID;
                        }
                        else
                        {
                            o_ST.Parameters += "|";
                        }

                        if (o_ST.JM_TotalPassengers != i)
                        {
                            o_ST.Parameters += "^";
                        }
                    }
                    // The trailing separator is dropped, so "A1|A2|" becomes "A1|A2" for the
                    // last-booking summary.
                    if (seats.EndsWith("|"))
                    {
                        seats = seats.Remove(seats.Length - 1);
                    }
                    LB.SeatNames = AppShared.SafeString(seats);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("btn_save_Click : multibook catch" + ex.Message);
                ITSMessageBox.Show("Something Wrong in Multi Book", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                enablePaxPanel(false, false);
                isMultipleSeats(false);
                isSearch(false);
                cmb_tocity.Focus();
                return;
            }


            try
            {
                // The associate right is read from the sixth table of the cached agent rights,
                // filtered to sales-agent rows of this company. Its first row's flag is used, so 1
                // asks for an ID proof.
                int GotAssociateRight = 0;
                if (ITSCache.ds_AgentUserRights.Tables.Count > 0)
                {
                    DataTable dt_tmp = new DataTable();
                    dt_tmp = ITSCache.ds_AgentUserRights.Tables[5];
                    if (dt_tmp.Rows.Count > 0)
                    {
                        dt_tmp.DefaultView.RowFilter = "AAUR_IsSalesAgent=1 and CM_CompanyID=" + o_ST.CM_CompanyID.ToString();
                        dt_tmp = dt_tmp.DefaultView.ToTable();
                    }
                    if (dt_tmp.Rows.Count > 0)
                    {
                        GotAssociateRight = AppShared.ConvertToInt32(dt_tmp.Rows[0]["AAUR_IsSalesAgent"]);
                    }
                }

                prop_DIProof prop_IdProof = new prop_DIProof();
                // Sales agents enter an ID proof for new bookings and for updates, except for
                // booking types 6 to 10. The dialog fills prop_IdProof through the ref parameter.
                if (GotAssociateRight == 1 && o_ST.TranType == AppShared.TransactionType.Save)
                {
                    prop_IdProof.IDPRoofID = "";
                    prop_IdProof.SeatNo = "";
                    prop_IdProof.CardNumber = "";
                    if (o_ST.BTM_BookingTypeID != 6 && o_ST.BTM_BookingTypeID != 7 && o_ST.BTM_BookingTypeID != 8 && o_ST.BTM_BookingTypeID != 9 && o_ST.BTM_BookingTypeID != 10)
                    {
                        prop_IdProof.IDPRoofID = BookingHistory_edit.JM_TotalPassengers.ToString();
                        prop_IdProof.SeatNo = BookingHistory_edit.JM_TotalPassengers.ToString();
                        prop_IdProof.CardNumber = BookingHistory_edit.JM_TotalPassengers.ToString();

                        frmFetchIdProof frmPNRForm = new frmFetchIdProof(ref prop_IdProof);
                        frmPNRForm.ShowDialog();
                    }
                }
                else if (GotAssociateRight == 1)
                {
                    if (o_ST.TranType == AppShared.TransactionType.Update)
                    {
                        prop_IdProof.IDPRoofID = "";
                        prop_IdProof.SeatNo = "";
                        prop_IdProof.CardNumber = "";
                        if (o_ST.BTM_BookingTypeID != 6 && o_ST.BTM_BookingTypeID != 7 && o_ST.BTM_BookingTypeID != 8 && o_ST.BTM_BookingTypeID != 9 && o_ST.BTM_BookingTypeID != 10)
                        {
                            prop_IdProof.IDPRoofID = BookingHistory_edit.JM_TotalPassengers.ToString();
                            prop_IdProof.SeatNo = BookingHistory_edit.JM_TotalPassengers.ToString();
                            prop_IdProof.CardNumber = BookingHistory_edit.JM_TotalPassengers.ToString();

                            frmFetchIdProof frmPNRForm = new frmFetchIdProof(ref prop_IdProof);
                            frmPNRForm.ShowDialog();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            try
            {
                // The server reply is a status string: comma-separated PNR numbers on success, or
                // message text otherwise. The change and block flags are read from AppShared right
                // after the call.
                o_ST.SaveResp.Status = ITSBGW.InsertBooking(o_ST);
                o_ST.SaveResp.Status = o_ST.SaveResp.Status.Trim();
                o_ST.SaveResp.CheckBAM_ArrangementID = AppShared.IsArrangementChanged;
                o_ST.SaveResp.CheckRT_TimeChange = AppShared.IsTimeChanged;
                o_ST.SaveResp.RouteTimeStatus = AppShared.IsRouteTimeInActive;
                o_ST.SaveResp.PrintStatus = AppShared.PrintTicket;
                o_ST.SaveResp.IsSuccess = true;

                // User collection is recorded for every new booking. For updates it is recorded
                // only when a membership booking (type 2) stays type 2.
                if (TranType == AppShared.TransactionType.Save)
                {
                    User_Collection();
                }
                else if (BookingHistory_edit.BTM_BookingTypeID == 2)
                {
                    if (cmb_btype.SelectedValue.ToString() == "2" && TranType == AppShared.TransactionType.Update)
                    {
                        User_Collection();
                    }
                }

                // Every non-empty comma-separated part must parse as an int. "1201,1202" keeps
                // IsSuccess true, while any text part makes it false and shows the status as the
                // message below. An empty status leaves IsSuccess true.
                if (o_ST.SaveResp.Status != "")
                {
                    o_ST.PNRNoAry = o_ST.SaveResp.Status.Split(new char[] { ',' });
                    foreach (string aStr in o_ST.PNRNoAry)
                    {
                        if (aStr != "")
                        {
                            int n = 0;
                            bool isNumeric = int.TryParse(aStr, out n);
                            if (!isNumeric)
                            {
                                o_ST.SaveResp.IsSuccess = false;
                                break;
                            }
                        }
                    }
                }

                if (o_ST.SaveResp.IsSuccess)
                {
                    if (o_ST.MultiBook == (int)MultiBookPassenger.SingleBookAllowed)
                    {
                        // In single-book multiple-seat mode, the last PNR of the reply becomes the
                        // one shown and printed.
                        LB.PNRNo = AppShared.SafeString(o_ST.PNRNoAry[o_ST.PNRNoAry.Length - 1]);
                    }
                }

            }
            catch (Exception except)
            {
                AppShared.ErrorLog("Passenger Book and update" + except.Message);
                ITSMessageBox.Show("Something Wrong in Passenger Book and Update", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isMultipleSeats(false);
                isSearch(false);
                cmb_tocity.Focus();
                return;
            }

            // This server status stops the submit without a message of its own; the form is handed
            // back.
            if (o_ST.SaveResp.Status.Contains("before your current register date and time"))
            {
                isMultipleSeats(false);
                isSearch(false);
                cmb_tocity.Focus();
                return;
            }

            // The server found the seat arrangement changed since the search; the agent must
            // search again before booking.
            if (o_ST.SaveResp.CheckBAM_ArrangementID)
            {
                ITSMessageBox.Show("Availability has been changed, Please search again", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);                
                isMultipleSeats(false);
                isSearch(false);
                showStatusICO(c_Searching);
                return;
            }

            if (o_ST.SaveResp.CheckRT_TimeChange)
            {
                ITSMessageBox.Show("Route Time has been changed, Please search again", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isMultipleSeats(false);
                isSearch(false);
                showStatusICO(c_Searching);
                return;
            }

            // A reply holding one number sets the PNR directly. "1201,1202" fails TryParse, so the
            // PNR set from the array above stays.
            if ((o_ST.MultiBook == (int)MultiBookPassenger.Default) || (o_ST.MultiBook == (int)MultiBookPassenger.SingleBookAllowed))
            {
                Int32 isNumeric = 0;
                bool isNumber = int.TryParse(o_ST.SaveResp.Status, out isNumeric);
                if (isNumber)
                {
                    LB.PNRNo = AppShared.SafeString(isNumeric);
                }
            }
            

            o_ST.PrintStatus = false;
            // A route time reported inactive blocks the ticket, and the print question is skipped.
            if (!o_ST.SaveResp.RouteTimeStatus)
            {
                // The print question is asked only for booking types 1 and 2, on a successful
                // reply, for new bookings or when the server allows printing.
                if (o_ST.SaveResp.PrintStatus || o_ST.TranType == AppShared.TransactionType.Save)
                {
                    if (o_ST.BTM_BookingTypeID == 1 || o_ST.BTM_BookingTypeID == 2)
                    {
                        if (o_ST.SaveResp.IsSuccess)
                        {
                            if (ITSMessageBox.Show(AppShared.MsgYesPrint, AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Yes)
                            {
                                o_ST.PrintStatus = true;
                            }
                        }
                    }
                }
            }
            else
            {
                ITSMessageBox.Show("Ticket Entry is Blocked", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                cmb_tocity.Focus();
                isMultipleSeats(false);
                enablePaxPanel(false, false);
                isSearch(false);
                return;
            }
            Application.DoEvents();
            if (o_ST.SaveResp.Status != "")
            {
                if (!o_ST.SaveResp.IsSuccess)
                {
                    ITSMessageBox.Show(o_ST.SaveResp.Status, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    isMultipleSeats(false);
                    enablePaxPanel(false, false);
                    isSearch(false);
                    cmbJourneyDate.Focus();
                    return;
                }
            }
            // An update keeps its own PNR number in the summary, whatever the reply held.
            if (o_ST.TranType == AppShared.TransactionType.Update)
            {
                LB.PNRNo = BookingHistory_edit.JM_PNRNO.ToString();
            }
            

            Cursor.Current = Cursors.Default;
            p_view.Image = Properties.Resources.SaveTicket;
            lbl_view.Text = "Save Ticket";

            // Per-submit working state, including the round-trip values and running totals, starts
            // fresh for the next booking.
            LogInfo = "";
            fareSeatList.Rows.Clear();
            fareSeatList_RoundTrip = "";
            seatList_RoundTrip = "";
            ctrlRoundTrip = false;
            thd_fetchRoundTrip = false;
            isRoundTrip = false;
            cnt_PnrUpdate = 0.0;
            totTicketFare = 0.0;
            
            // Same-passenger mode unticks the box, clears only the seat rows, and keeps the
            // contact fields for the next booking; the next TranType is Load.
            if (cb_samepax.Checked)
            {
                lastSamePax = cb_samepax.Checked;
                cb_samepax.Checked = false;
                issamepax();
                isMultipleSeats(false);
                isSearch(false);
                
                printTicket(LB, o_ST.PrintStatus);
                if (o_ST.SaveResp.IsSuccess)
                {
                    SaveSMS(o_ST);
                }
                TranType = AppShared.TransactionType.Load;
                cmb_tocity.Focus();
                ctrlnextline = false;
                ispopulate = false;
            }
            else
            {
                // Every quantity box and the pay-now box return to the total tab's background
                // colour.
                txt_ACSeatQty.BackColor = txt_totaltab.BackColor;
                txt_ACSlumberQty.BackColor = txt_ACSeatQty.BackColor;
                txt_ACSleeperQty.BackColor = txt_ACSeatQty.BackColor;
                txt_NonACSeatQty.BackColor = txt_ACSeatQty.BackColor;
                txt_NonACSlumberQty.BackColor = txt_ACSeatQty.BackColor;
                txt_NonACSleeperQty.BackColor = txt_ACSeatQty.BackColor;
                txt_payNow.BackColor = txt_ACSeatQty.BackColor;
                
                // A successful submit makes the form ready for a new booking before printing and
                // SMS, then clears both the contact entry and the seat rows.
                if (o_ST.SaveResp.IsSuccess)
                {   
                    initialize_AfterSumbit();
                    printTicket(LB, o_ST.PrintStatus);
                    SaveSMS(o_ST);
                    resetControls();
                    resetPassengerPanel();
                    ispopulate = false;
                    ctrlnextline = false;
                    return;
                }

                enablePaxPanel(false, false);
                isSearch(false);
                EnableDisableFareDetails(selectedRouteVars.CurrentAgentRIGHTS.AllowFareChange);
                ApplyColorCode();
            }
        }

        #region "Booking helpers"

        /// <summary>
        /// Shows the passenger panel that holds the seats: the multi-seat rows while asked for or
        /// while multi-book / fetch-all-details mode is on, the single-passenger rows otherwise.
        /// </summary>
        private void isMultipleSeats(bool blnMultiple)
        {
            // The multi-seat panel also shows whenever multi-book or fetch-all mode is on,
            // whatever the argument says.
            pnl_multiSeat.Visible = blnMultiple || pb_multbook.Checked || currentbook.OS_AllowToFetchAllPaxDetail;
            // Exactly one of the two passenger panels is visible at a time.
            pnl_currentBookingSeats.Visible = !pnl_multiSeat.Visible;
        }

        /// <summary>
        /// Busy state of a submit: while on, the wait cursor shows and Save is blocked; off gives
        /// Save back, as the chart's rights left it when the submit began, so the agent can retry.
        /// </summary>
        private void isSearch(bool blnSearch)
        {
            this.Cursor = blnSearch ? Cursors.WaitCursor : Cursors.Default;
            // When the chart's rights turned Save off before the submit began, ending the busy
            // state leaves it off.
            btn_save.Enabled = !blnSearch && blnSaveAllowed;
            txt_totaltab.Enabled = !blnSearch;
        }

        /// <summary>
        /// Opens or locks both passenger panels; blnClear also removes the seat rows.
        /// </summary>
        private void enablePaxPanel(bool blnEnable, bool blnClear)
        {
            pnl_currentBookingSeats.Enabled = blnEnable;
            pnl_multiSeat.Enabled = blnEnable;
            if (blnClear)
            {
                // Clearing removes the seat rows and the selected-seat arrays as well, not only
                // the controls' enabled state.
                resetPassengerPanel();
            }
        }

        /// <summary>
        /// Empties the contact, membership and GST entry and gives Save back.
        /// </summary>
        private void resetControls()
        {
            txt_Phone1.Text = "";
            txt_Phone2.Text = "";
            txt_Name.Text = "";
            txt_lemail.Text = "";
            txt_Remarks.Text = "";
            txt_membershipID.Text = "";
            chkGST.Checked = false;
            // Ends the busy state, so Save comes back when the submit began with it allowed.
            isSearch(false);
        }

        /// <summary>
        /// Removes the seat rows of both passenger panels, the seats held for them and their
        /// seat-class counts.
        /// </summary>
        private void resetPassengerPanel()
        {
            pnl_multiSeat.Controls.Clear();
            pnl_currentBookingSeats.Controls.Clear();
            txt_pax_tot.Text = "";
            // Drops the seats held from the server for the cleared rows.
            arr_allSeatsfromServer = null;
            foreach (Control ctlCount in new Control[] { lbl_SeatCount_0_0, lbl_SeatCount_0_1, lbl_SeatCount_0_2, lbl_SeatCount_1_0, lbl_SeatCount_1_1, lbl_SeatCount_1_2,
                txt_SeatCount_0_0, txt_SeatCount_0_1, txt_SeatCount_0_2, txt_SeatCount_1_0, txt_SeatCount_1_1, txt_SeatCount_1_2 })
            {
                // Every class count label and box shows "0" again, so a later quantity check
                // starts from nothing.
                ctlCount.Text = "0";
            }
            // Empty arrays rather than null, so the loops over Length in the save path still run.
            act_journey_seats = new string[0];
            act_journey_fareTypes = new string[0];
            dbpnr_ary = new string[0];
            amt_ary = new string[0];
        }

        /// <summary>
        /// After a successful submit the next one is a new booking, and the seat chart shows the
        /// seats just booked.
        /// </summary>
        private void initialize_AfterSumbit()
        {
            // The edited booking is replaced by an empty one and its seats are forgotten, so
            // GetSeatBooking no longer treats them as free.
            TranType = AppShared.TransactionType.Save;
            BookingHistory_edit = new TelsaRio.Class.PROP.PROP_ModifyData();
            edit_journey_seats = null;
            ApplyColorCode();
        }

        /// <summary>
        /// Same-passenger mode: the contact details stay on screen for the next booking, only the
        /// seat rows are emptied and the chart shows the seats just booked.
        /// </summary>
        private void issamepax()
        {
            // lastSamePax is set just before the box is unticked, so the seat rows are emptied
            // after a same-passenger submit.
            if (lastSamePax)
            {
                resetPassengerPanel();
            }
            ApplyColorCode();
        }

        /// <summary>
        /// Shows the booking in the last-booking summary and, when the agent asked for it, prints
        /// the ticket of its PNR.
        /// </summary>
        private void printTicket(DorveLin.LastBooking LB, bool blnPrint)
        {
            ShowLastBooking(LB);
            // Only a PNR above zero is printed; the summary is shown either way.
            int nPNRNo = AppShared.ConvertToInt32(LB.PNRNo);
            if (blnPrint && nPNRNo > 0)
            {
                PrintTickets(nPNRNo);
            }
        }

        /// <summary>
        /// Status icon and caption beside Save.
        /// </summary>
        private void showStatusICO(string strStatus)
        {
            p_view.Image = Properties.Resources.Information;
            lbl_view.Text = strStatus;
        }

        /// <summary>
        /// Keeps the passenger details of this submit (prefixed by strInfo) in LogInfo.
        /// </summary>
        private void pax_info(string strInfo)
        {
            LogInfo = strInfo + txt_Name.Text.Trim() + "|" + txt_Phone1.Text.Trim() + "|" + txt_pax_tot.Text.Trim() + "|" + cmb_RouteTimeCount.Text;
        }

        /// <summary>
        /// Fills dt_Cards and membershipName with the membership card of the selected company.
        /// </summary>
        private void fetchData(string strMembershipID)
        {
            string strStatus;
            // The card is looked up for the company of the selected service; membershipName is ""
            // when no card is found.
            dt_Cards = ITSBGW.FetchCompanyCardDetailData(GetSelectedRouteDetails().CM_CompanyID, strMembershipID, out strStatus);
            membershipName = dt_Cards.Rows.Count > 0 ? AppShared.SafeString(dt_Cards.Rows[0]["cardholdername"]) : "";
        }

        /// <summary>
        /// The stage of the journey (from city to to city) must be one of the company's stages on
        /// the selected service; strMailMsg names the stage when it is not.
        /// </summary>
        private bool fct_fetchMailCities(PROP_SaveTicket oSave, out string strMailMsg)
        {
            strMailMsg = "";
            // The filter runs on a copy, so the default view of dtRouteTimes stays as it was.
            DataTable dtStage = dtRouteTimes.Copy();
            dtStage.DefaultView.RowFilter = "CM_CompanyID = " + oSave.CM_CompanyID + " And RT_RouteTimeID = " + oSave.RT_RouteTimeID
                + " And RTM_FromCityID = " + oSave.RTM_FromCityID + " And RTM_ToCityID = " + oSave.RTM_ToCityID;
            if (dtStage.DefaultView.Count == 0)
            {
                strMailMsg = cmb_fcity.Text.ToUpper() + "-" + cmb_tocity.Text.ToUpper();
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the agent may not make this booking: the member-balance and booking-type
        /// permission check refused it (that check shows its own reason).
        /// </summary>
        private bool bypassRightValidation(PROP_SaveTicket oSave, out string strMessage)
        {
            strMessage = "";
            return !CheckAgentMemberBalanceAvailable(oSave, BookingHistory_edit);
        }

        /// <summary>
        /// The server's modify right for the PNR being edited (G5).
        /// </summary>
        private bool isPNRModifiable(string strPNRNo)
        {
            int diffMinutes;
            return ITSBGW.HaveRightForMODIFYBFMin(BookingHistory_edit.CM_CompanyID, AppShared.ConvertToInt32(strPNRNo), AppShared.Agent_ID, BookingHistory_edit.CAM_CompanyAgentID, out diffMinutes);
        }

        /// <summary>
        /// Minutes as "hh:mm Hrs", e.g. 90 gives "01:30 Hrs".
        /// </summary>
        private string getRightTimeText(int nMinutes)
        {
            // 125 minutes give "02:05 Hrs"; both parts are padded to two digits.
            return (nMinutes / 60).ToString("00") + ":" + (nMinutes % 60).ToString("00") + " Hrs";
        }

        /// <summary>
        /// True when a seat row of the panel names a seat twice or a seat that has been booked
        /// meanwhile (the chart's bookings are fetched again first); the seats are named in the
        /// message.
        /// </summary>
        private bool checkSeatConflict(Panel pnlSeats)
        {
            PROP_CurBookingVars ls = GetSelectedRouteDetails();
            // Refreshes _dtBookingDTable for the selected service, so every later availability
            // check of this submit reads this fetch.
            _dtBookingDTable = ITSBGW.FetchBookingData(ls.CM_CompanyID, ls.RTM_FromCityID, ls.RTM_ToCityID, ls.JM_JourneyStartDate.ToString(AppShared.DATE_FORMAT_BY_CODE), ls.JM_JourneyStartTime, ls.RM_RouteID, ls.RT_RouteTimeID, ls.MainArragementID, AppShared.propBkgDisplaySameDayDepature, ls.RTM_ISSameDay, ls.JM_BookedBy_CM_CompanyID);
            List<string> lstSeats = new List<string>();
            string strConflict = "";
            foreach (Control ctrl in pnlSeats.Controls)
            {
                if (ctrl is TextBox && AppShared.SafeString(ctrl.Tag) == "Seat No" && ctrl.Text.Trim() != "")
                {
                    string strSeat = ctrl.Text.Trim();
                    // A seat typed twice is named at its second row, and a booked seat at each row
                    // that names it: A1 booked and typed twice gives "A1|A1".
                    if (lstSeats.Contains(strSeat) || isSeatUnavailable(strSeat, null))
                    {
                        strConflict = strConflict + (strConflict != "" ? "|" : "") + strSeat;
                    }
                    lstSeats.Add(strSeat);
                }
            }
            if (strConflict != "")
            {
                ITSMessageBox.Show(strConflict + " Seat(s) already Selected or Booked", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the fare type of every seat row into seatFareType; false when a row has none.
        /// </summary>
        private bool validateFare()
        {
            bool blnValid = true;
            // Setting Length to 0 empties the builder, so each call starts a new string.
            seatFareType.Length = 0;
            Panel pnlSeats = pb_multbook.Checked || currentbook.OS_AllowToFetchAllPaxDetail ? pnl_multiSeat : pnl_currentBookingSeats;
            foreach (Control ctrl in pnlSeats.Controls)
            {
                if (ctrl is ComboBox)
                {
                    // Appending continues after an empty combo, so seatFareType still has one
                    // entry per combo.
                    blnValid = blnValid && ctrl.Text.Trim() != "";
                    seatFareType.Append(ctrl.Text.Trim() + "|");
                }
            }
            return blnValid;
        }

        /// <summary>
        /// Booking row of the seat in dtBookings, or, when null, in the chart's bookings (fetched by
        /// ApplyColorCode, again by checkSeatConflict without repainting the selection); null when
        /// the seat is free or is a seat of the PNR being updated. The *, RR and SL marks of the booking data are ignored.
        /// </summary>
        private DataRow GetSeatBooking(string strSeatNo, DataTable dtBookings)
        {
            strSeatNo = AppShared.SafeString(strSeatNo).Trim();
            // In an update, seats of the PNR being changed count as free, so the agent can keep
            // them.
            if (TranType == AppShared.TransactionType.Update && edit_journey_seats != null && Array.IndexOf(edit_journey_seats, strSeatNo) >= 0)
            {
                return null;
            }
            // A null table means the bookings last fetched into _dtBookingDTable.
            dtBookings = dtBookings ?? _dtBookingDTable;
            foreach (DataRow dr in dtBookings.Rows)
            {
                // The seat marks are stripped before comparing: "A1*" and "RRA1" both match seat
                // "A1".
                if (AppShared.SafeString(dr["seat_no"]).Replace("*", "").Replace("RR", "").Replace("SL", "").Trim() == strSeatNo)
                {
                    return dr;
                }
            }
            return null;
        }

        /// <summary>
        /// 0 = free, 1 = booked, 2 = held or blocked without confirmation.
        /// </summary>
        private int getSeatStatus(string strSeatNo)
        {
            DataRow dr = GetSeatBooking(strSeatNo, null);
            if (dr == null)
            {
                return 0;
            }
            // Any IsConfirmed value other than 1 counts as held (2).
            return AppShared.ConvertToInt32(dr["IsConfirmed"]) == 1 ? 1 : 2;
        }

        /// <summary>
        /// True when the seat has a booking in dtBookings (the current bookings when null).
        /// </summary>
        private bool isSeatUnavailable(string strSeatNo, DataTable dtBookings)
        {
            return GetSeatBooking(strSeatNo, dtBookings) != null;
        }

        /// <summary>
        /// True, after naming them, when any selected seat is already booked.
        /// </summary>
        private bool isSeatAlreadyBooked(string strSource)
        {
            string strBooked = "";
            if (act_journey_seats != null)
            {
                foreach (string strSeat in act_journey_seats)
                {
                    // Empty entries of the selected-seat array are skipped.
                    if (AppShared.SafeString(strSeat) != "" && isSeatUnavailable(strSeat, null))
                    {
                        strBooked = strBooked + (strBooked != "" ? "|" : "") + strSeat;
                    }
                }
            }
            if (strBooked != "")
            {
                // The message starts with the caller's label, e.g. "Booking : A1|A2 Seat(s)
                // already Booked".
                ITSMessageBox.Show(strSource + " : " + strBooked + " Seat(s) already Booked", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The seat quantities of the six seat classes must add up to the number of passengers.
        /// </summary>
        private bool validateSeatQuantity(PROP_SaveTicket oSave, TelsaRio.Class.PROP.PROP_ModifyData oEdit)
        {
            // For example, 2 AC seats plus 1 non-AC sleeper make 3 and match 3 passengers.
            int nQuantity = oSave.RM_ACSeatQuantity + oSave.RM_ACSleeperQuantity + oSave.RM_ACSlumberQuantity
                + oSave.RM_NonACSeatQuantity + oSave.RM_NonACSleeperQuantity + oSave.RM_NonACSlumberQuantity;
            if (nQuantity != oSave.JM_TotalPassengers)
            {
                ITSMessageBox.Show("Seat Quantity " + nQuantity + " does not match " + oSave.JM_TotalPassengers + " Passenger(s)", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A fare type must be chosen, and a seat listed in the seat-wise fares must have a tariff.
        /// </summary>
        private bool isFareTypeValid(string strSeatNo, string strFareType)
        {
            bool blnValid = strFareType.Trim() != "";
            if (blnValid && ITSCache.dtSeatWiseFare.Columns.Contains("CE_SeatNo"))
            {
                // Quotes in the seat number are doubled for the filter expression, e.g. A'1
                // becomes 'A''1'.
                DataRow[] drSeat = ITSCache.dtSeatWiseFare.Select("CE_SeatNo = '" + AppShared.SafeString(strSeatNo).Replace("'", "''") + "'");
                // A seat not listed is valid. A listed seat is valid only when its first row's
                // total tariff is above 0.
                blnValid = drSeat.Length == 0 || AppShared.ConvertToDouble(drSeat[0]["CE_TotalTariff"]) > 0;
            }
            if (!blnValid)
            {
                ITSMessageBox.Show("Fare Type not valid for Seat " + strSeatNo, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
            }
            return blnValid;
        }
        #endregion
    }
}
