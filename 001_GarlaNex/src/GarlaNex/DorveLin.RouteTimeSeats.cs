/*
 * Reacts to a change of departure time on the booking form. It re-reads the chosen from and to
 * cities. When the current-date setting is on, it reloads times for the company date and resets
 * the from city to the agent's city or the first listed one, re-running the city handlers before
 * drawing the first vehicle type's seat chart. BTruck_ShowDetail swaps the two cities to show the
 * reverse trip, but only if vehicle data exists for that pair. The seat helpers move passenger
 * entries between a panel's text boxes and combo boxes and the shared nameList array, then place a
 * picked seat number in the first empty seat box.
 */
#region NameSpaces
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;
using System.Web.Caching;
using System.Linq.Expressions;
#endregion

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Toggled around programmatic city selections in this file; some paths leave it true, so
        /// its value after a call depends on which branch ran.
        /// </summary>
        bool bIsDateChanging;
        /// <summary>
        /// Tables[0] is filtered by cityid and tocityid in BTruck_ShowDetail; with no tables at
        /// all, EnableDisableTwo disables the fare and cash panels.
        /// </summary>
        DataSet dsVehicleTypes = new DataSet();
        /// <summary>
        /// From-city candidates; filtered by cityid to check the agent's city is listed, with its
        /// first row used as the fallback.
        /// </summary>
        DataTable dtAllCities = new DataTable();
        /// <summary>
        /// To-city candidates; the first row supplies nToID whenever the cities are reset.
        /// </summary>
        DataTable dtCities = new DataTable();
        /// <summary>
        /// The first row's vehicletypeid chooses the seat layout drawn by VehicleWiseSeatAndTime.
        /// </summary>
        DataTable dtVehicleTypes = new DataTable();
        /// <summary>
        /// When true, BindSeatNumber keeps the existing nameList instead of rebuilding it from the
        /// panel.
        /// </summary>
        bool hdnEditstatus;
        int nCallTimeID;
        /// <summary>
        /// nFromID and nToID keep city ids between calls; BTruck_ShowDetail declares locals with
        /// the same names, so it never changes these fields.
        /// </summary>
        int nFromID;
        int nToID;
        /// <summary>
        /// Snapshot of the passenger panel built by ClearSeatPrice and replayed into seat boxes by
        /// FillSeatNumber.
        /// </summary>
        string[] nameList;
        #endregion

        private void cmb_RouteTimeCount_SelectedIndexChanged()
        {
            try
            {
                nCallTimeID = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
                cmb_RouteTimeCount.SelectedValue = nCallTimeID;

                // The from city is read only when dtAllCities has more than three rows, and the to
                // city only when dtCities has more than two; otherwise the earlier field values
                // are kept.
                if (dtAllCities.Rows.Count > 3)
                {
                    nFromID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue.ToString());
                }

                if (dtCities.Rows.Count > 2)
                {
                    nToID = AppShared.ConvertToInt32(cmb_tocity.SelectedValue.ToString());
                }

                //Set Date
                string datetime = dtp_date.Value.ToString().Substring(0, 10);
                // Only the first ten characters of each ToString result are compared, so the time
                // of day is ignored when the current culture prints a ten-character date first.
                string servertime = ServerDateTime.ToString().Substring(0, 10);

                // Without this setting, only the seat colours are refreshed.
                if (AppShared.IsSetCurrentDate)
                {
                    if (datetime != servertime)
                    {
                        // Times are reloaded for DateByCompanyHour, not for the date shown in the
                        // picker.
                        fn_GetTimes(DateByCompanyHour);
                        // The from city is already the agent's, so both saved cities are put back
                        // and their handlers run in order. The from handler runs before the to
                        // city is set again, so that choice is applied after the from handler's
                        // work.
                        if (nFromID == AppShared.Agent_CityID)
                        {
                            EnableDisableTwo(dsVehicleTypes);
                            bIsDateChanging = true;
                            cmb_fcity.SelectedValue = nFromID;
                            bIsDateChanging = false;
                            cmb_fcity_SelectedIndexChanged(cmb_fcity, new EventArgs());
                            bIsDateChanging = false;
                            cmb_tocity.SelectedValue = nToID;
                            bIsDateChanging = false;
                            cmb_tocity_SelectedIndexChanged(cmb_fcity, new EventArgs());

                            // A zero id means no vehicle type row, and the seat chart is then left
                            // as it was.
                            int nVehicleTypeId = 0;
                            if (dtVehicleTypes.Rows.Count > 0)
                            {
                                nVehicleTypeId = AppShared.ConvertToInt32(dtVehicleTypes.Rows[0]["vehicletypeid"]);
                            }

                            if (nVehicleTypeId != 0)
                            {
                                // Filtering a copy leaves dtVehicleTypes' own default view
                                // unfiltered for other readers.
                                DataTable dtDetialForVehicleType = dtVehicleTypes.Copy();
                                dtDetialForVehicleType.DefaultView.RowFilter = "vehicletypeid=" + nVehicleTypeId;
                                dtDetialForVehicleType = dtDetialForVehicleType.DefaultView.ToTable();

                                if (dtDetialForVehicleType.Rows.Count > 0)
                                {
                                    VehicleWiseSeatAndTime(dtDetialForVehicleType.Rows[0]);
                                }
                            }
                        }
                        else
                        {
                            // The from city is not the agent's, so it is reset: to the agent's
                            // city if dtAllCities lists it, otherwise to the first listed city.
                            EnableDisableTwo(dsVehicleTypes);
                            DataTable data = dtAllCities.Copy();

                            // With Agent_CityID 7 the filter is "cityid=7", leaving either that
                            // city's row or no rows.
                            data.DefaultView.RowFilter = "cityid=" + AppShared.Agent_CityID;
                            data = data.DefaultView.ToTable();

                            if (data.Rows.Count > 0)
                            {
                                cmb_fcity.SelectedValue = AppShared.Agent_CityID;
                            }
                            else if (dtAllCities.Rows.Count > 0)
                            {
                                cmb_fcity.SelectedValue = AppShared.ConvertToInt32(dtAllCities.Rows[0]["cityid"]);
                            }
                            
                            // The from handler runs before the first row of dtCities is read, so
                            // nToID comes from the list as it stands after that handler.
                            cmb_fcity_SelectedIndexChanged(this, new System.EventArgs());
                            
                            if (dtCities.Rows.Count > 0)
                            {
                                nToID = AppShared.ConvertToInt32(dtCities.Rows[0]["cityid"]);
                            }
                            bIsDateChanging = true;
                            cmb_tocity.SelectedValue = nToID;
                            bIsDateChanging = true;
                            cmb_tocity_SelectedIndexChanged(cmb_fcity, new EventArgs());
                        }

                        // After either reset, the fare, cash and time panels are hidden and
                        // pnlActivePanel points at the fare panel.
                        this.pnlCheaps.Visible = false;
                        this.pnlCashCollected.Visible = false;
                        pnlActivePanel = this.pnlCheaps;
                        this.pnlTime.Visible = false;
                    }
                    else
                    //Does not change the date i.e) (current date means)
                    {
                        // On the current date the cities are reset only when the from city is not
                        // the agent's.
                        if (nFromID != AppShared.Agent_CityID)
                        {
                            EnableDisableTwo(dsVehicleTypes);
                            DataTable data = dtAllCities.Copy();
                            data.DefaultView.RowFilter = "cityid=" + AppShared.Agent_CityID;
                            data = data.DefaultView.ToTable();
                            if (data.Rows.Count > 0)
                            {
                                cmb_fcity.SelectedValue = AppShared.Agent_CityID;
                            }
                            else if (dtAllCities.Rows.Count > 0)
                            {
                                cmb_fcity.SelectedValue = AppShared.ConvertToInt32(dtAllCities.Rows[0]["cityid"]);
                            }
                            
                            cmb_fcity_SelectedIndexChanged(this, new System.EventArgs());
                            if (dtCities.Rows.Count > 0)
                                nToID = AppShared.ConvertToInt32(dtCities.Rows[0]["cityid"]);
                            bIsDateChanging = true;
                            cmb_tocity.SelectedValue = nToID;
                            bIsDateChanging = true;
                            cmb_tocity_SelectedIndexChanged(cmb_fcity, new EventArgs());

                            this.pnlCheaps.Visible = false;
                            this.pnlCashCollected.Visible = false;
                            pnlActivePanel = this.pnlCheaps;
                            this.pnlTime.Visible = false;
                        }
                        // Times and colours are refreshed on every same-date call, even when the
                        // cities were not reset.
                        fn_GetTimes(DateByCompanyHour);
                        ApplyColorCode();
                    }
                }
                else
                {                    
                    ApplyColorCode();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure midway leaves whatever
                // selections were already made.
                AppShared.ErrorLog("Error Postion on cmb_RouteTimeCount_SelectedIndexChanged" + ex.ToString());
            }

        }

        /// <summary>
        /// Swaps the selected from and to cities to show the reverse direction, after checking that
        /// vehicle data exists for the reversed pair.
        /// </summary>
        private void BTruck_ShowDetail()
        {
            int nFromID = 0;
            int nToID = 0;

            try
            {
                nFromID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue.ToString());
                nToID = AppShared.ConvertToInt32(cmb_tocity.SelectedValue.ToString());

                DataTable dtSeats = new DataTable();

                string strFilterscopy = null;
                // With no tables loaded the check is skipped and the swap goes ahead anyway.
                if (dsVehicleTypes.Tables.Count > 0)
                {

                    // The pair is reversed: from 3 and to 9 gives "cityid=9 and tocityid=3".
                    strFilterscopy = "cityid=" + nToID + " and tocityid=" + nFromID;

                    // The filter is set on Tables[0], the rows are read from Tables[0]'s view,
                    // and afterwards Tables[0]'s filter is cleared.
                    dsVehicleTypes.Tables[0].DefaultView.RowFilter = strFilterscopy;
                    dtSeats = dsVehicleTypes.Tables[0].DefaultView.ToTable();
                    dsVehicleTypes.Tables[0].DefaultView.RowFilter = "";

                    // No rows for the reverse pair means colours are refreshed, a warning is
                    // shown, and the cities stay as they were.
                    if (dtSeats.Rows.Count == 0)
                    {
                        ApplyColorCode();
                        ITSMessageBox.Show("No details for this time" + cmb_tocity.Text.ToUpper() + " to " + cmb_fcity.Text.ToUpper() + " . ", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                        return;
                    }
                }

                EnableDisableTwo(dsVehicleTypes);

                // The from combo takes the old to-city and its handler runs first; then the to
                // combo takes the old from-city. bIsDateChanging is true when the to handler runs
                // and stays true afterwards.
                bIsDateChanging = true;
                cmb_fcity.SelectedValue = nToID;
                bIsDateChanging = false;
                cmb_fcity_SelectedIndexChanged(cmb_fcity, new EventArgs());

                bIsDateChanging = false;
                cmb_tocity.SelectedValue = nFromID;
                bIsDateChanging = true;
                cmb_tocity_SelectedIndexChanged(cmb_fcity, new EventArgs());

                // As in the time handler, the first vehicle type row picks the layout.
                int nVehicleTypeId = 0;
                if (dtVehicleTypes.Rows.Count > 0)
                {
                    nVehicleTypeId = AppShared.ConvertToInt32(dtVehicleTypes.Rows[0]["vehicletypeid"]);
                }

                if (nVehicleTypeId != 0)
                {
                    DataTable dtDetialForVehicleType = dtVehicleTypes.Copy();
                    dtDetialForVehicleType.DefaultView.RowFilter = "vehicletypeid=" + nVehicleTypeId;
                    dtDetialForVehicleType = dtDetialForVehicleType.DefaultView.ToTable();

                    if (dtDetialForVehicleType.Rows.Count > 0)
                    {
                        VehicleWiseSeatAndTime(dtDetialForVehicleType.Rows[0]);
                    }

                    // The panels are shown only when a non-zero vehicle type id was found;
                    // otherwise their visibility is not changed.
                    this.pnlCheaps.Visible = true;
                    this.pnlCashCollected.Visible = true;
                    pnlTime.Visible = false;
                }
            }

            catch (Exception ex)
            {
                AppShared.ErrorLog("Error Postion on pnlLegal_MouseMove" + ex.ToString());
            }

        }

        /// <summary>
        /// Snapshots the panel's entries into an array with three slots per seat when full
        /// passenger detail is used, otherwise two (4 seats with the checkbox gives 12 slots).
        /// Controls are read in the order of the panel's Controls collection, and slots past the
        /// last matching control stay null.
        /// </summary>
        private string[] ClearSeatPrice(int nlength, Panel panelcontrol, string strSelectedSeat)
        {

            if (chkBoxAll.Checked == true || OnlineSettings.OS_AllowToFetchAllPaxDetail == true)
            {
                // The three-or-two choice matches BindSeatNumber, which uses pnlmain3 in the
                // three-slot case and pnlmain2 otherwise.
                nlength *= 3;
            }
            else
            {
                nlength *= 2;
            }

            string[] nameList = new string[nlength];

            try
            {
                int nCnt = 0;
                foreach (Control control in panelcontrol.Controls)
                {
                    // The nCnt < nlength guards keep writes inside the array when the panel has
                    // more boxes than slots.
                    if (control is TextBox && nCnt < nlength)
                    {
                        // A text box holding the seat being picked is blanked; other text boxes
                        // have the "@amt", "@sc" and "$" markers removed.
                        if ((control as TextBox).Text == strSelectedSeat)
                        {
                            nameList[nCnt] = "";
                            nCnt = nCnt + 1;
                        }
                        else
                        {
                            nameList[nCnt] = ((TextBox)control).Text;
                            nameList[nCnt] = nameList[nCnt].ToString().Replace("@amt", "");
                            nameList[nCnt] = nameList[nCnt].ToString().Replace("@sc", "");
                            nameList[nCnt] = nameList[nCnt].ToString().Replace("$", "");
                            nCnt = nCnt + 1;
                        }
                    }
                    else if (control is ComboBox && nCnt < nlength)
                    {
                        if (nameList[nCnt] == null)
                        {
                            nameList[nCnt] = "---";
                        }
                        // A combo box slot stores the combo's current text.
                        nameList[nCnt] = ((ComboBox)control).Text;
                        nCnt = nCnt + 1;
                    }
                }

            }
            catch (Exception Ex)
            {
                AppShared.ErrorLog("Error Postion on ClearSeatPrice" + Ex.ToString());
            }

            // The array is returned even after an exception, so it may be only partly filled.
            return nameList;
        }

        /// <summary>
        /// Writes an array back into the panel in Controls order, the reverse of ClearSeatPrice.
        /// Null slots become "" for text boxes and "---" for combo boxes, and these replacements
        /// are also written into the caller's array. Controls past the end of the array are left
        /// unchanged.
        /// </summary>
        private void BindSeatNoValueToControls(string[] arrPaxDetail, Panel panelcontrol)
        {
            try
            {
                int nCnt = 0;

                foreach (Control control in panelcontrol.Controls)
                {
                    if (control is TextBox)
                    {
                        if (nCnt <= arrPaxDetail.Length - 1)
                        {
                            if (arrPaxDetail[nCnt] == null)
                            {
                                arrPaxDetail[nCnt] = "";
                            }
                            ((TextBox)control).Text = arrPaxDetail[nCnt];
                            nCnt = nCnt + 1;
                        }
                    }
                    else if (control is ComboBox)
                    {
                        if (nCnt <= arrPaxDetail.Length - 1)
                        {
                            if (arrPaxDetail[nCnt] == null)
                            {
                                arrPaxDetail[nCnt] = "---";
                            }
                            ((ComboBox)control).Text = arrPaxDetail[nCnt];
                            nCnt = nCnt + 1;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                AppShared.ErrorLog("Error Postion on NewSeatButton_Click" + Ex.ToString());
            }
        }

        /// <summary>
        /// Places a chosen seat number in the passenger panel that matches the detail setting. It
        /// first refreshes nameList unless an edit is in progress.
        /// </summary>
        private void BindSeatNumber(string strSelectedSeat)
        {
            try
            {
                Panel panelcontrol = null;
                int nlength = 0;

                if (chkBoxAll.Checked == true || OnlineSettings.OS_AllowToFetchAllPaxDetail == true)
                {
                    panelcontrol = pnlmain3;
                }
                else
                {
                    panelcontrol = pnlmain2;
                }

                // The seat count in txt_NoOfSeat sets how many slots ClearSeatPrice allocates.
                nlength = AppShared.ConvertToInt32(txt_NoOfSeat.Text.ToString());

                if (hdnEditstatus != true)
                {
                    nameList = ClearSeatPrice(nlength, panelcontrol, strSelectedSeat);
                }

                if (txt_NoOfSeat.Text.ToString() != null)
                {
                    // An empty seat count leaves the panel untouched.
                    if (txt_NoOfSeat.Text.ToString() != "")
                    {
                        FillSeatNumber(panelcontrol, strSelectedSeat);
                    }

                }
                else
                {
                    if (txt_NoOfSeat.Text.ToString() == null)
                    {
                        if (txt_NoOfSeat.Text.ToString() == "")
                        {
                            if (!cmb_RouteTimeCount.Text.ToString().Contains("PASS PRG"))
                            {
                                txt_NoOfSeat.Text = "1";
                                nlength = 1;
                                nameList = ClearSeatPrice(nlength, panelcontrol, "");
                                FillSeatNumber(panelcontrol, strSelectedSeat);
                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                AppShared.ErrorLog("Error Postion on NewSeatButton_Click" + Ex.ToString());
            }
        }

        /// <summary>
        /// The seat number goes into the first text box tagged "seatno" that is still empty, and
        /// that box gets focus.
        /// </summary>
        private void FillSeatNumber(Panel panelcontrol, string strSeatNo)
        {
            try
            {
                TextBox bt = null;


                foreach (Control control in panelcontrol.Controls)
                {
                    if (control is TextBox)
                    {
                        if (AppShared.SafeString(((TextBox)control).Tag) == "seatno" && ((TextBox)control).Text == "")
                        {
                            bt = control as TextBox;
                            break;
                        }
                    }
                }
                if (bt != null)
                {
                    bt.Text = strSeatNo;
                    bt.Focus();
                }
                else
                {
                    // When no empty seat box is found, the seat boxes are refilled from nameList.
                    // nCnt advances for every control, so each box reads the slot at its own
                    // position in Controls.
                    int nCnt = 0;
                    foreach (Control control in panelcontrol.Controls)
                    {
                        if (control is TextBox && nCnt <= nameList.Length - 1)
                        {
                            if (AppShared.SafeString(((TextBox)control).Tag) == "seatno" && nameList[nCnt] != null)
                            {
                                ((TextBox)control).Text = nameList[nCnt].ToString();
                            }
                        }
                        nCnt = nCnt + 1;
                    }
                }

            }
            catch (Exception Ex)
            {
                AppShared.ErrorLog("Error Postion on NewSeatButton_Click" + Ex.ToString());
            }
        }

        #region Trip Times And Vehicle Types
        /// <summary>
        /// Sets the journey date and reloads the departures of the selected cities for it.
        /// </summary>
        private void fn_GetTimes(DateTime p_JourneyDate)
        {
            SetScreenJourneyDate(p_JourneyDate);
            Bind_Routes();
        }

        /// <summary>
        /// Enables the two entry panels (fares and cash collected) only when vehicle-type data is
        /// loaded for the trip.
        /// </summary>
        private void EnableDisableTwo(DataSet dsTypes)
        {
            // Only the table count is checked, so a loaded table with zero rows still enables both
            // panels.
            bool hasTypes = dsTypes.Tables.Count > 0;
            pnlCheaps.Enabled = hasTypes;
            pnlCashCollected.Enabled = hasTypes;
        }

        /// <summary>
        /// Draws the seat layout of the vehicle type's arrangement and shows its seat colours.
        /// </summary>
        private void VehicleWiseSeatAndTime(DataRow drVehicleType)
        {
            // The vehicle type id is used as the arrangement id. It is kept in selectedRouteVars
            // and passed to BusArrangement with both seat chart panels before the colours are
            // applied.
            selectedRouteVars.MainArragementID = AppShared.ConvertToInt32(drVehicleType["vehicletypeid"]);
            BusArrangement(pnlSeatChart1, pnlSeatChart2, selectedRouteVars.MainArragementID, true);
            ApplyColorCode();
        }
        #endregion Trip Times And Vehicle Types
    }
}
