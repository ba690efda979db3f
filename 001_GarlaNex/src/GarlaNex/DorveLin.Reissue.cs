/*
 * Moves an existing agent PNR to the boarding station now picked in the from-city list by saving
 * it again through the booking gateway. SaveTicket loads the PNR's rows and checks that the
 * booking belongs to the logged-in agent and passes ValidateRecord. It then compares the PNR's
 * boarding city with cmb_fcity.Text. ConnectingCities refuses the move when seats board at
 * different cities. Otherwise, once the agent confirms, row 0's journey data and a pipe-and-comma
 * parameter string built from every row go into one InsertBooking call. The fields keep the seat,
 * city and screen-state values for the rest of the form, and ResetValues clears the entry panels
 * between steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using TelsaRio.Class;
using TelsaRio.Class.PROP;
using CrystalDecisions.CrystalReports.Engine;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Filled only on the issue path where the company setting hides the ID proof window. Each
        /// row overwrites IDPRoofID and CardNumber with the running text, so after the loop both
        /// hold the accumulated text up to the last row. CardNumber's text is one card field longer
        /// than IDPRoofID's.
        /// </summary>
        TelsaRio.Class.PROP.prop_DIProof IdProofDetail = new TelsaRio.Class.PROP.prop_DIProof();
        /// <summary>
        /// Set true at the end of the switch path, after the confirmation question, whichever
        /// answer was given. Early returns leave it unchanged.
        /// </summary>
        bool IsBoardingChanged;
        /// <summary>
        /// Set true on every exit of SaveTicket except the ValidateRecord failure, including the
        /// error exits.
        /// </summary>
        bool IsPNRLoad;
        /// <summary>
        /// Set true after the invalid-PNR exits, a refused connecting journey, the insert attempt
        /// and the outer exception. The same-station exit, a No answer and a validation failure
        /// leave it as it was.
        /// </summary>
        bool IsSeatVacant;
        /// <summary>
        /// Seat names of the PNR rows in row order, split from a pipe-separated list whose trailing
        /// pipe was removed.
        /// </summary>
        string[] arrCurrentStationSeats;
        /// <summary>
        /// Built from journeySeats1, which holds only the first row's boarding city, so this array
        /// has one element unless that name contains a pipe.
        /// </summary>
        string[] arrpublicFromCity;
        /// <summary>
        /// Holds each row's boarding city, with the original station replaced by the newly selected
        /// one. For example, rows boarding at A with new city B give ["B","B"].
        /// </summary>
        string[] arrseatnos;
        /// <summary>
        /// Set true when the comparison after the insert finds a changed arrangement or departure
        /// time, just before the arrangement is reloaded. Nothing here clears it.
        /// </summary>
        bool boolFlag;
        /// <summary>
        /// The re-save loop strips "(P)", "(D)" and commas from this value in place, so after a
        /// confirmed switch it holds the cleaned name.
        /// </summary>
        string public_from_city;
        string public_from_city1;
        #endregion

        /// <summary>
        /// Reports every outcome through message boxes and focus changes rather than a return
        /// value. The gateway insert is called only after ownership, ValidateRecord, a single
        /// boarding city and the agent's Yes have all passed. Every exception ends up in the error
        /// log instead of reaching the caller.
        /// </summary>
        void SaveTicket(int pnrNo)
        {
            // Summary filled in as the switch proceeds and shown at the end through
            // ShowLastBooking.
            LastBooking PNRBook = new LastBooking();
            try
            {
                // Each returned row carries one seat, and journey-level columns are always read
                // from row 0. The logged-in agent's ID is passed along with the PNR.
                DataTable dtPNRSeats = ITSBGW.FetchAllBookingDataByPNRNO(pnrNo, AppShared.Agent_ID);
                // Starts from the logged-in agent's IDs; company, journey and route fields are
                // then copied from row 0 before validation.
                PROP_SaveTicket AddTicket = new PROP_SaveTicket(AppShared.Agent_ID, AppShared.Agent_CityID,
                                AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                if (dtPNRSeats.Rows.Count > 0)
                {
                    txtPNRNo.Focus();
                    // Both the ticket and the form are marked Issue. The ID-proof code below
                    // branches on AddTicket.TranType, and nothing later in this method changes it.
                    AddTicket.TranType = AppShared.TransactionType.Issue;
                    this.TranType = AppShared.TransactionType.Issue;
                    AddTicket.CAM_CompanyAgentID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.CAM_CompanyAgentID]);
                    AddTicket.CM_CompanyID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.CM_CompanyID]);
                    AddTicket.JM_JourneyStartDate = Convert.ToDateTime(dtPNRSeats.Rows[0][IFC.JM_JourneyStartDate]);
                    AddTicket.JM_JourneyStartTime = dtPNRSeats.Rows[0][IFC.JM_JourneyStartTime].ToString();
                    AddTicket.RM_RouteID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_RouteID]);
                    AddTicket.RT_RouteTimeID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RT_RouteTimeID]);
                    AddTicket.JM_BookedBy_CM_CompanyID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.JM_BookedBy_CM_CompanyID]);

                    string StrMsg = "";
                    // ValidateRecord sees only the company, journey and route fields set above. On
                    // failure, GenerateDataFromXML rebuilds the screen and no flag is changed.
                    if (!ValidateRecord(AddTicket, out StrMsg))
                    {
                        // Message is the "PNR" heading plus, when ValidateRecord returned text, a
                        // blank line and that text.
                        string strmsg = "PNR \r\n" + (StrMsg != "" ? "\r\n" + StrMsg : "");
                        ITSMessageBox.Show(strmsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        GenerateDataFromXML();
                        return;
                    }

                    int IsAgentBooking = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.JM_IsAgentBooking]);
                    // Only agent bookings may be switched. A refused non-agent booking also
                    // re-enables the controls through ToogleControlsHabilty(true).
                    if (IsAgentBooking != (int)YesNo.Yes)
                    {
                        ITSMessageBox.Show("Invalid PNR NO.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        cmb_tocity.Focus();
                        IsPNRLoad = true;
                        ToogleControlsHabilty(true);
                        IsSeatVacant = true;
                        return;
                    }
                    else
                    {
                        // An agent booking made by a different agent gets the same message, but
                        // the controls are not re-enabled.
                        if (AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.AM_AgentID]) != AppShared.Agent_ID)
                        {
                            ITSMessageBox.Show("Invalid PNR NO.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            IsPNRLoad = true;
                            IsSeatVacant = true;
                            cmb_tocity.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    // An empty result means the PNR was not found for this agent, so the screen is
                    // rebuilt and nothing is saved.
                    ITSMessageBox.Show("INVALID PNR NO.......", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    cmb_tocity.Focus();
                    IsSeatVacant = true;
                    GenerateDataFromXML();
                    IsPNRLoad = true;
                    return;
                }

                // Row 0 is known to exist from here on, because the empty case has already
                // returned.
                AddTicket.RTM_FromCityID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RTM_FromCityID]);
                AddTicket.RTM_ToCityID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RTM_ToCityID]);
                // the PNR's boarding station and the one now chosen in the from-city list
                public_from_city = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.FC_CityName]);
                public_from_city1 = cmb_fcity.Text;

                // The switch only happens when the two texts differ exactly. Identical text goes
                // to the "same as current one" branch at the end.
                if (public_from_city != public_from_city1)
                {
                    // Display form of the old station for the confirmation question, with "(P)",
                    // "(D)" and commas removed. For example, "X(P)," becomes "X".
                    string Str_From = public_from_city.Replace("(P)", "");
                    Str_From = Str_From.Replace("(D)", "");
                    Str_From = Str_From.Replace(",", "");
                    if (dtPNRSeats.Rows.Count > 0)
                    {
                        string Str_R = "";
                        double PayableAmt = 0;
                        string journeySeats = "";
                        string journeySeats1 = "";
                        string strSeats = "";
                        // One pass gathers per-row data. Str_R collects the raw boarding cities,
                        // PayableAmt sums the seat fares, strSeats collects the seat names, and
                        // journeySeats lists the cities with the old station swapped for the new
                        // one. For example, two seats boarding at A with fares 400 and 450 and new
                        // city B give Str_R "A|A|", PayableAmt 850 and journeySeats "B|B|".
                        for (int i = 0; i < dtPNRSeats.Rows.Count; i++)
                        {
                            Str_R += AppShared.SafeString(dtPNRSeats.Rows[i][IFC.FC_CityName]) + "|";
                            PayableAmt = PayableAmt + AppShared.ConvertToDouble(dtPNRSeats.Rows[i][IFC.SeatFare]);
                            strSeats = strSeats + AppShared.SafeString(dtPNRSeats.Rows[i][IFC.SM_SeatName]) + "|";
                            // The row's city is compared with the unstripped first-row name, so
                            // every row boarding at the original station takes the newly selected
                            // name.
                            if (AppShared.SafeString(dtPNRSeats.Rows[i][IFC.FC_CityName]) != public_from_city)
                            {
                                journeySeats = journeySeats + AppShared.SafeString(dtPNRSeats.Rows[i][IFC.FC_CityName]) + "|";
                            }
                            else
                            {
                                journeySeats = journeySeats + public_from_city1 + "|";
                            }
                            // Gets the same value on every pass.
                            journeySeats1 = public_from_city;
                        }

                        if (journeySeats.EndsWith("|"))
                        {
                            // The trimmed list is also stored in AppShared.journeySeats1, but only
                            // inside this branch.
                            AppShared.journeySeats1 = journeySeats = journeySeats.Remove(journeySeats.Length - 1);
                        }
                        this.arrseatnos = journeySeats.Split('|');
                        this.arrpublicFromCity = journeySeats1.Split('|');

                        if (strSeats.EndsWith("|"))
                        {
                            strSeats = strSeats.Remove(strSeats.Length - 1);
                        }
                        this.arrCurrentStationSeats = strSeats.Split('|');

                        // Must run before the confirmation question. A PNR whose seats board at
                        // more than one station is refused here, and the arrays just built stay
                        // set.
                        if (ConnectingCities(Str_R))
                            return;

                        // The second button is the default, so pressing Enter answers No. A No
                        // skips the save but still runs the refresh after this block.
                        if (ITSMessageBox.Show("Are you sure about switching current boarding station\n from " +
                            Str_From + "\n to " + public_from_city1 + "?"
                            , AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo,
                            ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Yes)
                        {
                            AddTicket.JM_JourneyStatus = 1;
                            // DoEvents lets the form repaint after the dialog closes. The
                            // following ResetValues clears both passenger and fare panels, so
                            // every value sent from here on comes from dtPNRSeats, not from the
                            // screen.
                            Application.DoEvents();
                            ResetValues(true, true);
                            AddTicket.PM_PickupID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.PM_PickupID]);

                            // The booking type decides which agent, net rate and card fields are
                            // copied below; other types copy none of them.
                            AddTicket.BTM_BookingTypeID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.BTM_BookingTypeID]);
                            if (AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.Hotel_Agent || AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.Hotel_Agent)
                            {
                                AddTicket.ABI_AgentCityID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.AM_AgentCityID]);
                                AddTicket.AM_AgentID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.AM_AgentID]);
                                if (AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.Hotel_Agent)
                                {
                                    AddTicket.ABI_NetRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.ABI_NetRate]);
                                    AddTicket.ABI_TicketNo = dtPNRSeats.Rows[0][IFC.ABI_TicketNo].ToString();
                                }
                            }

                            if (AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.CreditCard)
                            {
                                AddTicket.ABI_AgentCityID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.AM_AgentCityID]);
                                AddTicket.AM_AgentID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.AM_AgentID]);
                                AddTicket.PH_CardID = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.PH_CardID]);
                                AddTicket.PH_CardProvidorID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.PH_CardProvidorID]);
                                AddTicket.PH_CardHolderName = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.PH_CardHolderName]);
                            }

                            // End, reporting and payment times go out as SqlDateTime.MinValue and
                            // empty strings rather than being copied from the PNR.
                            AddTicket.JM_JourneyEndDate = SqlDateTime.MinValue;
                            AddTicket.JM_JourneyEndTime = "";
                            AddTicket.JM_ReportingDate = SqlDateTime.MinValue;
                            AddTicket.JM_ReportingTime = "";
                            AddTicket.PH_DateTime = SqlDateTime.MinValue;

                            // Company is read again from row 0, giving the same value that was
                            // validated above.
                            AddTicket.CM_CompanyID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.CM_CompanyID]);
                            AddTicket.BM_BranchID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.BM_BranchID]);
                            AddTicket.UM_UserID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.UM_UserID]);
                            AddTicket.DM_DropID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.DM_DropID]);
                            // JM_PayableAmount keeps the stored journey total. The summary's
                            // amount is later replaced by the seat-fare sum.
                            AddTicket.JM_PayableAmount = AppShared.ConvertToDouble(dtPNRSeats.Rows[0][IFC.JM_PayableAmount]);
                            AddTicket.JM_ServiceTax = AppShared.ConvertToDouble(dtPNRSeats.Rows[0][IFC.JM_ServiceTax]);
                            AddTicket.JM_RoundUP = AppShared.ConvertToDouble(dtPNRSeats.Rows[0][IFC.JM_RoundUP]);
                            AddTicket.RM_ACSeatRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSeatRate]);
                            AddTicket.RM_ACSlumberRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSlumberRate]);
                            AddTicket.RM_ACSleeperRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSleeperRate]);
                            AddTicket.RM_NonACSeatRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonACSeatRate]);
                            AddTicket.RM_NonACSleeperRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonACSleeperRate]);
                            AddTicket.RM_NonAcSlumberRate = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonAcSlumberRate]);
                            AddTicket.RM_ACSeatQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSeatQuantity]);
                            AddTicket.RM_ACSleeperQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSleeperQuantity]);
                            AddTicket.RM_ACSlumberQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_ACSlumberQuantity]);
                            AddTicket.RM_NonACSeatQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonACSeatQuantity]);
                            AddTicket.RM_NonACSleeperQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonACSleeperQuantity]);
                            AddTicket.RM_NonACSlumberQuantity = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.RM_NonACSlumberQuantity]);
                            AddTicket.JM_Phone1 = dtPNRSeats.Rows[0][IFC.JM_Phone1].ToString();
                            AddTicket.JM_Phone2 = dtPNRSeats.Rows[0][IFC.JM_Phone2].ToString();
                            AddTicket.JM_PassengerName = dtPNRSeats.Rows[0][IFC.JM_PassengerName].ToString();
                            AddTicket.JM_Remarks = dtPNRSeats.Rows[0][IFC.JM_Remarks].ToString();
                            AddTicket.JM_EmailID = dtPNRSeats.Rows[0][IFC.JM_EmailID].ToString();
                            AddTicket.JM_TotalPassengers = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.JM_TotalPassengers]);
                            // Starts empty and gains one comma-terminated group per seat row.
                            AddTicket.Parameters = "";
                            AddTicket.JM_PNRNO = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.JM_PNRNO]);

                            // Each seat group holds the boarding city (old station replaced by the
                            // new one), seat name, fare, the two row ids and the literal C, all
                            // pipe-separated. When OS_AllowToFetchAllPaxDetail is on, an empty
                            // field precedes the seat name, seat ID and quantity follow it, and
                            // "|" plus the seat category follows "C|". Example with the setting
                            // off: seat S1 at the old station, fare 400, ids r and s, new city B
                            // gives "B|S1|400|r|s|C|,".
                            for (int j = 0; j < dtPNRSeats.Rows.Count; j++)
                            {
                                // The stripping repeats on every pass, but only the first pass
                                // changes the name.
                                public_from_city = public_from_city.Replace("(P)", "");
                                public_from_city = public_from_city.Replace("(D)", "");
                                public_from_city = public_from_city.Replace(",", "");
                                string FareFromName = "";

                                // Only a row whose stored city equals the stripped name gets the
                                // new station; any other row is sent with its own stored name.
                                if (dtPNRSeats.Rows[j][IFC.FC_CityName].ToString() == public_from_city)
                                {
                                    FareFromName = public_from_city1;
                                }
                                else
                                {
                                    FareFromName = dtPNRSeats.Rows[j][IFC.FC_CityName].ToString();
                                }

                                AddTicket.Parameters = AddTicket.Parameters + FareFromName + "|" +
                                (OnlineSetting.OS_AllowToFetchAllPaxDetail ? DBNull.Value + "|" : "") +
                                dtPNRSeats.Rows[j][IFC.SM_SeatName].ToString() + "|";

                                if (OnlineSetting.OS_AllowToFetchAllPaxDetail)
                                {
                                    AddTicket.Parameters = AddTicket.Parameters + AppShared.SafeString(dtPNRSeats.Rows[j][IFC.SM_SeatID]) + "|";
                                    AddTicket.Parameters = AddTicket.Parameters + AppShared.SafeString(dtPNRSeats.Rows[j][IFC.JM_SeatQty]) + "|";
                                }
                                AddTicket.Parameters = AddTicket.Parameters + dtPNRSeats.Rows[j][IFC.SeatFare].ToString() + "|";
                                AddTicket.Parameters = AddTicket.Parameters + dtPNRSeats.Rows[j][IFC.twwsrid].ToString() + "|";
                                AddTicket.Parameters = AddTicket.Parameters + dtPNRSeats.Rows[j][IFC.twwserid].ToString() + "|C|";
                                if (OnlineSetting.OS_AllowToFetchAllPaxDetail)
                                {
                                    AddTicket.Parameters = AddTicket.Parameters + "|" + AppShared.ConvertToInt32(dtPNRSeats.Rows[j][IFC.SM_SeatCategory]);
                                }
                                // The comma after the last group is removed further down, before
                                // the insert.
                                AddTicket.Parameters += ",";
                            }
                            // Defaults to No when no cached company setting applies.
                            int _IsShowIDPRoofWindow = (int)YesNo.No;

                            if (ITSCache.ds_AgentUserRights.Tables.Count > 0)
                            {
                                DataTable dtBranchSetting = new DataTable();
                                dtBranchSetting = ITSCache.ds_AgentUserRights.Tables[DMT.COMPANY_SETTING];
                                if (dtBranchSetting.Rows.Count > 0)
                                {
                                    // RowFilter is set on the cached table's DefaultView and stays
                                    // on that view after this method. ToTable copies only the
                                    // matching rows.
                                    dtBranchSetting.DefaultView.RowFilter = CC.CM_CompanyID + "=" + AddTicket.CM_CompanyID.ToString();
                                    dtBranchSetting = dtBranchSetting.DefaultView.ToTable();
                                }

                                // If the cached table was empty or no row matched, the default No
                                // stays.
                                if (dtBranchSetting.Rows.Count > 0)
                                {
                                    _IsShowIDPRoofWindow =
                                        AppShared.ConvertToInt32(dtBranchSetting.Rows[0][CC.IsShowIDPROOFWindow]);
                                }
                            }

                            // With the window off, ID-proof ids and card numbers come straight
                            // from the PNR rows into AppShared.idps as one "id|card," group per
                            // row. For example, rows (p1,c1) and (p2,c2) give "p1|c1,p2|c2,", with
                            // the trailing comma kept.
                            if (_IsShowIDPRoofWindow == (int)YesNo.No && AddTicket.TranType == AppShared.TransactionType.Issue)
                            {
                                string ID = "";
                                for (int i = 0; i < dtPNRSeats.Rows.Count; i++)
                                {
                                    string iddr = AppShared.SafeString(dtPNRSeats.Rows[i][IFC.IDPRoofID]);
                                    IdProofDetail.IDPRoofID = ID = ID + iddr + "|";
                                    string cardnumber = AppShared.SafeString(dtPNRSeats.Rows[i][IFC.CardNumber]);
                                    IdProofDetail.CardNumber = ID = ID + cardnumber + "|";
                                    // Always true here because a pipe was just appended. Removing
                                    // it leaves the card number directly before the comma.
                                    if (ID.EndsWith("|"))
                                    {
                                        ID = ID.Remove(ID.Length - 1);
                                    }
                                    ID = ID + ",";
                                }
                                AppShared.idps = ID;
                            }
                            else if (_IsShowIDPRoofWindow == (int)YesNo.Yes)
                            {
                                if (AddTicket.TranType == AppShared.TransactionType.Cancel)
                                {
                                    string ID = "";
                                    for (int i = 0; i < dtPNRSeats.Rows.Count; i++)
                                    {
                                        string iddr = AppShared.SafeString(dtPNRSeats.Rows[i][IFC.IDPRoofID]);
                                        IdProofDetail.IDPRoofID = ID = ID + iddr + "|";
                                        string cardnumber = AppShared.SafeString(dtPNRSeats.Rows[i][IFC.CardNumber]);
                                        IdProofDetail.CardNumber = ID = ID + cardnumber + "|";
                                        if (ID.EndsWith("|"))
                                        {
                                            ID = ID.Remove(ID.Length - 1);
                                        }
                                        ID = ID + ",";
                                    }
                                    AppShared.idps = ID;
                                }
                            }
                            // MultiBook follows the same setting that chose the longer Parameters
                            // layout, so the two stay in step.
                            AddTicket.MultiBook = OnlineSetting.OS_AllowToFetchAllPaxDetail == true ? (int)YesNo.Yes : (int)YesNo.No;
                            AddTicket.FromCityName = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.JM_FromCityAlias]);
                            AddTicket.ToCityName = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.JM_ToCityAlias]);
                            AddTicket.RouteNameDisplay = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.JM_RouteNameDisplay]);
                            AddTicket.JM_JourneyCityTime = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.JM_JourneyCityTime]);
                            // LastBooking summary for ShowLastBooking. SubRouteName is the
                            // upper-cased city aliases joined by a hyphen, and JDate is formatted
                            // day/month/year.
                            PNRBook.MainRouteName = AppShared.SafeString(dtPNRSeats.Rows[0][IFC.JM_RouteNameDisplay]);
                            PNRBook.SubRouteName = AddTicket.FromCityName.ToUpper() + "-" + AddTicket.ToCityName.ToUpper();
                            PNRBook.PNRAmount = AddTicket.JM_PayableAmount.ToString("0.00");
                            PNRBook.PNRNo = pnrNo.ToString();
                            PNRBook.JDate = AddTicket.JM_JourneyStartDate.ToString("dd/MM/yyyy");
                            PNRBook.JTime = AddTicket.JM_JourneyCityTime;
                            PNRBook.BTypeID = AddTicket.BTM_BookingTypeID;
                            PNRBook.TranStatus = "Old PNR Detail";
                            // Receives Str_R, the pipe-separated boarding cities with their
                            // trailing pipe, not the seat names.
                            PNRBook.SeatNames = Str_R;
                            // Overwrites the stored total set a few lines above with the sum of
                            // seat fares from the row loop, formatted with two decimals.
                            PNRBook.PNRAmount = PayableAmt.ToString("0.00");
                            // Drops the comma after the last seat group before the ticket is sent.
                            if (AddTicket.Parameters.EndsWith(","))
                            {
                                AddTicket.Parameters = AddTicket.Parameters.ToString().Remove(AddTicket.Parameters.Length - 1);
                            }

                            // Modifier is the branch user, while branch and user ids come from the
                            // agent's session values.
                            AddTicket.JM_ModifyBy = AppShared.Branch_User_Id;
                            AddTicket.MainArragementID = AppShared.ConvertToInt32(dtPNRSeats.Rows[0][IFC.MainArragementID]);
                            AddTicket.ABM_BranchID = AppShared.AgentBranchID;
                            AddTicket.ABUM_UserID = AppShared.AgentBranchUserID;

                            // The ID proof dialog runs in its own try, so a failure there shows
                            // its message and the insert still goes ahead.
                            try
                            {
                                prop_DIProof frm = new prop_DIProof();
                                if (_IsShowIDPRoofWindow == (int)YesNo.Yes)
                                {
                                    if (AddTicket.TranType == AppShared.TransactionType.Issue)
                                    {
                                        frm.IDPRoofID = "";
                                        frm.SeatNo = "";
                                        frm.CardNumber = "";
                                        // The dialog is skipped for credit card, PRC, hotel agent,
                                        // department and credit-only bookings.
                                        if ((AddTicket.BTM_BookingTypeID !=
                                            (int)ITSBusPOS.AgentType.CreditCard) && (AddTicket.BTM_BookingTypeID != (int)ITSBusPOS.AgentType.PRC) && (AddTicket.BTM_BookingTypeID != (int)ITSBusPOS.AgentType.Hotel_Agent) && (AddTicket.BTM_BookingTypeID != (int)ITSBusPOS.AgentType.Department) && (AddTicket.BTM_BookingTypeID != (int)ITSBusPOS.AgentType.CreditOnly))
                                        {
                                            // All three fields get the seat-row count as text
                                            // before frm is passed by ref to frmFetchIdProof.
                                            frm.IDPRoofID = dtPNRSeats.Rows.Count.ToString();
                                            frm.SeatNo = dtPNRSeats.Rows.Count.ToString();
                                            frm.CardNumber = dtPNRSeats.Rows.Count.ToString();
                                            frmFetchIdProof show_frm = new frmFetchIdProof(ref frm);
                                            show_frm.ShowDialog();
                                        }
                                    }

                                    else if (_IsShowIDPRoofWindow == (int)YesNo.Yes)
                                    {
                                        if (AddTicket.TranType == AppShared.TransactionType.Cancel)
                                        {
                                            frm.IDPRoofID = "";
                                            frm.SeatNo = "";
                                            frm.CardNumber = "";
                                            if (!(AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.Customer || AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.Replaster || AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.OnlindOnly || AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.EasyBooking || AddTicket.BTM_BookingTypeID == (int)ITSBusPOS.AgentType.MobileUser))
                                            {
                                                frm.IDPRoofID = dtPNRSeats.Rows.Count.ToString();
                                                frm.SeatNo = dtPNRSeats.Rows.Count.ToString();
                                                frm.CardNumber = dtPNRSeats.Rows.Count.ToString();
                                                frmFetchIdProof show_frm = new frmFetchIdProof(ref frm);
                                                show_frm.ShowDialog();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                            try
                            {
                                // A single gateway call saves the re-issued booking. The two
                                // global flags after it compare AddTicket with CurrentTicket.
                                String ReturnStatus = ITSBGW.InsertBooking(AddTicket);
                                AppShared.IsTimeChanged = AddTicket.JM_JourneyStartTime != CurrentTicket.JM_JourneyStartTime;
                                AppShared.IsArrangementChanged = CurrentTicket.MainArragementID == AddTicket.MainArragementID ? false : true;

                                // In this case the method returns here, skipping the summary, the
                                // final reset and the GenerateDataFromXML refresh.
                                if (AppShared.IsRouteTimeInActive == true)
                                {
                                    ITSMessageBox.Show("Current time is not availble in this arrangement,  kindly select a new time!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                                    IsPNRLoad = true;
                                    IsSeatVacant = true;
                                    ResetValues(true, true);
                                    cmb_tocity.Focus();
                                    return;
                                }

                                // Arrangement and time changes each show a message, mark the chart
                                // load pending and reload the arrangement. Both can run after a
                                // single save.
                                if (AppShared.IsArrangementChanged)
                                {
                                    ITSMessageBox.Show("Arrangemnet for this service is changed,  Please select seats again!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                                    boolFlag = true;
                                    ResetValues(true, true);
                                    isChartLoadPending = true;
                                    LoadArrangement();
                                }

                                if (AppShared.IsTimeChanged)
                                {
                                    ITSMessageBox.Show("Departure time for this service is changed,  Please select seats again!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                                    boolFlag = true;
                                    isChartLoadPending = true;
                                    LoadArrangement();
                                }

                                if (AppShared.IsRouteTimeInActive == false)
                                {
                                    int IsInsert = 0;
                                    // A non-numeric, non-blank reply is shown as the message. A
                                    // numeric or blank reply shows the fixed "Error Processing
                                    // Request" text.
                                    Boolean IsNumeric = int.TryParse(ReturnStatus, out IsInsert);
                                    if (IsNumeric == false && ReturnStatus.Trim() != "")
                                    {
                                        ITSMessageBox.Show(ReturnStatus, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Question);
                                    }
                                    else
                                    {
                                        ITSMessageBox.Show("Error Processing Request", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Question);
                                    }
                                }
                                // Seat colors are refreshed after the reply has been handled.
                                ApplyColorCode();
                                IsSeatVacant = true;
                                IsPNRLoad = true;
                            }
                            catch (Exception ex)
                            {
                                // Logs only ex.Message, unlike the outer handler, which logs the
                                // whole exception.
                                AppShared.ErrorLog("DorveLin.SaveTicket :: " + ex.Message);
                                ITSMessageBox.Show("Error Processing", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Question);
                            }
                            // Runs after the insert whether it succeeded or threw, then shows the
                            // PNR summary.
                            ResetValues(true, true);
                            IsSeatVacant = true;
                            cmb_tocity.Focus();
                            ShowLastBooking(PNRBook);
                        }
                    }
                    // Reached after the confirmation question whichever answer was given. It
                    // rebuilds the screen data and marks the boarding switch.
                    GenerateDataFromXML();
                    IsBoardingChanged = true;
                    IsPNRLoad = true;
                }
                else
                {
                    // Reached when the selected station text matches the PNR's boarding city
                    // exactly.
                    ITSMessageBox.Show("Central station is same as current one!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                    cmb_tocity.Focus();
                    IsPNRLoad = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled further in is logged with ex.ToString(), which
                // includes the stack trace; the user sees no message.
                cmb_tocity.Focus();
                IsPNRLoad = true;
                IsSeatVacant = true;
                AppShared.ErrorLog("DorveLin.SaveTicket :: " + ex.ToString());
            }
        }

        /// <summary>
        /// True when the seats of the PNR board at more than one city (a connecting journey): such
        /// a booking cannot be moved to one boarding station, so the agent is told and the screen
        /// is left ready for another PNR. strCities is the pipe-separated boarding city per seat.
        /// </summary>
        private bool ConnectingCities(string strCities)
        {
            // TrimEnd drops the trailing pipe so no empty last item appears. "A|A|B|" gives
            // ["A","A","B"]; B differs from A, so the message lists "A, A, B" and true is
            // returned. An empty string gives one empty item and false.
            string[] arrCities = strCities.TrimEnd('|').Split('|');
            foreach (string strCity in arrCities)
            {
                // Exact string comparison with the first seat's city; the first differing city
                // ends the loop.
                if (strCity != arrCities[0])
                {
                    ITSMessageBox.Show("Seats of this PNR board at different stations (" + strCities.TrimEnd('|').Replace("|", ", ") + "), boarding station can't be switched", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                    // Leaves the same screen state as the other refusals in SaveTicket.
                    cmb_tocity.Focus();
                    IsPNRLoad = true;
                    IsSeatVacant = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the booking entry: blnPassenger empties the contact fields and the seat rows,
        /// blnFare empties the fare summary.
        /// </summary>
        private void ResetValues(bool blnPassenger, bool blnFare)
        {
            // The two parts are independent; SaveTicket always passes true for both.
            if (blnPassenger)
            {
                resetControls();
                resetPassengerPanel();
            }
            if (blnFare)
            {
                ResetValue();
            }
        }
    }
}
