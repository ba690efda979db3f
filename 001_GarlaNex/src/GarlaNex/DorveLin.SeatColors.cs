/*
 * Paints the current trip's seat chart from a table of booking rows and a colour master of seat
 * types filtered to the route's main arrangement. ApplyColorCode paints every seat button busy,
 * clears leftovers, resets each button, then matches booking rows to buttons by seat number with
 * the RR, SL and * markers stripped. It then counts the seats left in the chart's plain back
 * colour, fills the available, booked and total labels, and enables or locks the chart through
 * CheckIsMainArrangement_Plan. The order matters because each step reads the colours, captions and
 * tags the step before it set on the same buttons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

namespace GarlaNex
{
    public partial class DorveLin:Form
    {
        #region Fields
        /// <summary>
        /// Visible seat buttons still in AppShared.ChartSeatBackColor once the bookings are
        /// painted; it is counted before the main-arrangement swap to white.
        /// </summary>
        int blankSeatCount;
        /// <summary>
        /// Kept as text for the label: SeatCount less the number of booking rows, set by
        /// _ClearAllStuff.
        /// </summary>
        string availableSeatCount;
        /// <summary>
        /// The number of booking rows, not of distinct seats, so two rows for one seat count twice.
        /// </summary>
        int bookedSeatCount;
        /// <summary>
        /// One slot per 'C' row; a fore colour already seen leaves its slot null, so the array may
        /// hold gaps.
        /// </summary>
        string[] chartForeColors;
        /// <summary>
        /// True only when exactly 50 visible buttons are left in the plain back colour.
        /// </summary>
        bool isFiftySeatsBlank;
        #endregion

        #region Show Panel
        /// <summary>
        /// Repaints every seat button on pnlCurrentSeatChart from the booking rows passed in, which
        /// carry seat_no, colours, agent, card type and status per row. Any exception is logged and
        /// swallowed, so colours set before the failure stay on screen.
        /// </summary>
        protected void ApplyColorCode(DataTable paraDtAppplyColor)
        {
            try
            {
                DataTable ardtAvailColors = new DataTable();
                DataSet dsColor = new DataSet();
                // The colour master comes either from a copy of the cached arrangement set or from
                // the encrypted XML file; both give a set holding a Color_Master table.
                if (AppShared.XmlSourceMemory)
                {
                    dsColor = ITSCache.ds_BusArrangement.Copy();
                }
                else
                {
                    dsColor = AppShared.Decrypt_ReadXml("App_BusArrangement.xml");
                }                
                if (dsColor.Tables.Count > 0)
                {
                    ardtAvailColors = dsColor.Tables["Color_Master"].Copy();
                    if (ardtAvailColors.Rows.Count > 0)
                    {
                        // Keeps only the master rows of the route's main arrangement, so the seat
                        // type lookups below see one chart's layout.
                        ardtAvailColors.DefaultView.RowFilter = "Main_Chart_ID = " + selectedRouteVars.MainArragementID + "";
                        ardtAvailColors = ardtAvailColors.DefaultView.ToTable();
                    }
                }

                // Lets pending window messages run before the panel is repainted as busy.
                Application.DoEvents();

                Show_Busy_Symbol(AppShared.BlankSeatColor);

                #region Get Resets
                Control.ControlCollection cntrls = this.pnlCurrentSeatChart.Controls;
                #region ApplyColorCode                
                // Must run before the counts below, since it sets availableSeatCount from the
                // unfiltered row count of the bookings.
                _ClearAllStuff(paraDtAppplyColor);
                chartForeColors = null;

                #region Get Arraigned Color List
                try
                {
                    // Collects the distinct fore colours of rows whose CM_Char_Code is 'C'; errors
                    // here are logged and the painting goes on.
                    if (paraDtAppplyColor.Rows.Count > 0)
                    {
                        DataTable arDt = paraDtAppplyColor.Copy();
                        if (arDt.Rows.Count > 0)
                        {
                            arDt.DefaultView.RowFilter = "CM_Char_Code = 'C'";
                        }
                        arDt = arDt.DefaultView.ToTable();

                        if (arDt.Rows.Count > 0)
                        {
                            // The array is created only when there are 'C' rows, so the loop below
                            // never walks a null array.
                            chartForeColors = new string[arDt.Rows.Count];
                        }
                        for (int l = 0; l < arDt.Rows.Count; l++)
                        {
                            bool flg = true;
                            string colorNeed = "";
                            colorNeed +=(AppShared.SafeString(arDt.Rows[l]["CM_Back_Color"]));
                            colorNeed += (AppShared.SafeString(arDt.Rows[l]["CM_ForeColor"]));
                            colorNeed +=(AppShared.SafeString(arDt.Rows[l]["CM_IsBold"]));
                            // A fore colour found earlier leaves flg false, so the slot l stays
                            // null; with colours X, Y, X the array is X, Y, null.
                            foreach (string myItemColor in chartForeColors)
                            {
                                if (AppShared.SafeString(arDt.Rows[l]["CM_ForeColor"]) == myItemColor)
                                {
                                    flg = false;
                                    break;
                                }                                
                            }
                            if (flg == true)
                            {
                                chartForeColors[l] = AppShared.SafeString(arDt.Rows[l]["CM_ForeColor"]);                                    
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    AppShared.ErrorLog("_GetArraignedColor:" + exc.ToString());
                }
                #endregion Get Arraigned Color List

                // Clears any filter on the caller's view and takes a fresh table of all rows, so
                // the matching below sees every booking.
                paraDtAppplyColor.DefaultView.RowFilter = "";
                paraDtAppplyColor = paraDtAppplyColor.DefaultView.ToTable();
                bookedSeatCount = 0;
                string dispStr = "";
               

                DataTable arTempColor = new DataTable();
                foreach (Control all in cntrls)
                {                    
                    // First pass: returns each button to the plain back colour and black text, and
                    // strips the markers a previous run added, so "12*RR" becomes "12" again.
                    if (all is Button)
                    {
                        (all as Button).BackColor = AppShared.ChartSeatBackColor;
                        (all as Button).ForeColor = Color.Black;
                        (all as Button).Text = (all as Button).Text.ToString().Replace("RR", "");
                        (all as Button).Text = (all as Button).Text.ToString().Replace("SL", "");
                        (all as Button).Text = (all as Button).Text.ToString().Replace("*", "");
                        // The tag is emptied so the company codes added below start fresh for this
                        // trip.
                        all.Tag = "";
                        arTempColor = ardtAvailColors.Copy();
                        if (arTempColor.Rows.Count > 0)
                        {
                            // Looks the seat up in the main arrangement's colour master by its
                            // bare caption.
                            arTempColor.DefaultView.RowFilter = "seat_no='" + (all as Button).Text + "'";
                        }
                        arTempColor = arTempColor.DefaultView.ToTable();
                        if (arTempColor.Rows.Count > 0)
                        {
                            // BCM hides the button, Seat enables it in white with an empty
                            // caption, Empty disables it in blue; a seat with no master row keeps
                            // its reset look.
                            if (arTempColor.Rows[0]["Seat_Type"].ToString() == "BCM")
                            {
                                (all as Button).Visible = false;
                            }
                            if (arTempColor.Rows[0]["Seat_Type"].ToString() == "Seat")
                            {
                                (all as Button).Enabled = true;
                                (all as Button).BackColor = Color.White;
                                (all as Button).Text = "";//for clean the color
                            }
                            if (arTempColor.Rows[0]["Seat_Type"].ToString() == "Empty")
                            {
                                (all as Button).Enabled = false;
                                (all as Button).BackColor = Color.Blue;
                            }
                        }

                    }
                }

                // Second pass: matches every booking row against every button, so a seat with
                // several rows is painted once per row and ends with the last row's colours.
                foreach (Control all in cntrls)
                {
                    if (all is Button)
                    {
                        // The caption is stripped of markers the same way as the row's seat_no
                        // below, so both compare as bare seat numbers.
                        dispStr = (all as Button).Text.ToString().Replace("*", "");
                        dispStr = dispStr.Replace("RR", "");
                        dispStr = dispStr.Replace("SL", "");
                        (all as Button).Tag = "";
                        string filSeatNo = null;
                        if (paraDtAppplyColor.Rows.Count > 0)
                        {
                            for (int j = 0; j < paraDtAppplyColor.Rows.Count; j++)
                            {
                                filSeatNo = AppShared.SafeString(paraDtAppplyColor.Rows[j]["seat_no"]);
                                filSeatNo = filSeatNo.Replace("*", "");
                                filSeatNo = filSeatNo.Replace("RR", "");
                                filSeatNo = filSeatNo.Replace("SL", "");
                                // Read from the same row and column as compCardID below, so the
                                // two always hold the same value.
                                int filCompCardID = AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["ID"]);
                                if (filSeatNo.ToString() == dispStr)
                                {
                                    string strBackColor = paraDtAppplyColor.Rows[j]["CM_Back_Color"].ToString();
                                    string strFontColor = paraDtAppplyColor.Rows[j]["CM_ForeColor"].ToString();
                                    string strSetStatus = paraDtAppplyColor.Rows[j]["IsBlank"].ToString().Trim();

//---- Color cocode start

                                    if (strBackColor != string.Empty || strBackColor == null)
                                    {
                                        //Control Back Color ForeColor
                                        ColorConverter convCol = new ColorConverter();
                                        // The back colour is stored as hex digits without the
                                        // leading '#', which is added here for ColorConverter.
                                        Color bodyColor = (Color)convCol.ConvertFromString("#" + strBackColor + "");
                                        // Only the signed-in agent's own confirmed rows keep the
                                        // row's back colour, with a fore colour chosen by card
                                        // type: 0 agent, 1 company card, 2 phone, anything else
                                        // black.
                                        if (AppShared.Agent_ID == AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["BI_AgentID"])
                                            && AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["IsConfirmed"]) == 1)
                                        {
                                            if (AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["BI_CardType"]) == 0)//Agent
                                            {
                                                all.BackColor = bodyColor;
                                                all.ForeColor = AppShared.AgentConfirmForeColor;
                                            }
                                            else if (AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["BI_CardType"]) == 1)//Company Card
                                            {
                                                all.BackColor = bodyColor;
                                                all.ForeColor = AppShared.AgentCompanyCardForeColor;
                                            }
                                            else if (AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["BI_CardType"]) == 2)//Phone                                        
                                            {
                                                all.BackColor = bodyColor;
                                                all.ForeColor = AppShared.AgentPhoneForeColor;
                                            }
                                            else if (AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["BI_CardType"]) == 0)//Online
                                            {
                                                all.BackColor = bodyColor;
                                                all.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                all.BackColor = bodyColor;
                                                all.ForeColor = Color.Black;
                                            }
                                        }
                                        else
                                        {
                                            // Seats of other agents, or rows not confirmed, all
                                            // show the shared confirm colours in a bold 7.5 point
                                            // font.
                                            all.BackColor = AppShared.ConfirmColor;      
                                            all.ForeColor = AppShared.ConfirmForeColor;
                                            all.Font = new Font("Microsoft Sans Serif", 7.5F, FontStyle.Bold);    
                                        }

//---- Color cocode end

                                        string columnCaption = dispStr;
                                        // A non-blank IsBlank value adds "*" to the caption, such
                                        // as "12" becoming "12*".
                                        if (strSetStatus!="")
                                        {
                                            columnCaption += "*";
                                        }

                                        // Company codes pile up in the tag as "|A|", then
                                        // "|A|,|B|" when a second row matches the same seat.
                                        string filName = "|" + paraDtAppplyColor.Rows[j]["CM_Comp_Code"].ToString() + "|";
                                        if (AppShared.SafeString((all as Button).Tag) != "")
                                        {
                                            filName = "," + filName;
                                        }                                    
                                        (all as Button).Tag +=  filName;
                                        int compCardID = AppShared.ConvertToInt32(paraDtAppplyColor.Rows[j]["ID"]);
                                        // Either branch appends "RR" only when CM_ForeColor holds
                                        // the text BOLD, giving captions like "12*RR".
                                        if (filCompCardID == 3 && compCardID == 0)
                                        {
                                            if (strFontColor == "BOLD")
                                            {
                                                columnCaption += "RR";
                                            }
                                            else
                                            {
                                                columnCaption += "";
                                            }
                                        }
                                        else
                                        {
                                            if (strFontColor == "BOLD")
                                            {
                                                columnCaption += "RR";
                                            }                                        
                                        }

                                        (all as Button).Text = columnCaption;

                                        // Seats painted in the confirm colour lose the "*" and
                                        // "RR" markers and show only the seat number.
                                        if (all.BackColor == AppShared.ConfirmColor)
                                        {
                                            all.Text = all.Text.ToString().Replace("*", "");
                                            all.Text = all.Text.ToString().Replace("RR", "");
                                        }

                                        // The master lookup is repeated here so a BCM seat stays
                                        // hidden even after a booking row repainted it.
                                        DataTable arTemp = new DataTable();
                                        arTemp = ardtAvailColors.Copy();
                                        if (arTemp.Rows.Count > 0)
                                        {
                                            arTemp.DefaultView.RowFilter = "seat_no='" + dispStr + "'";
                                        }
                                        arTemp = arTemp.DefaultView.ToTable();
                                        if (arTemp.Rows.Count > 0)
                                        {
                                            if(arTemp.Rows[0]["Seat_Type"].ToString()=="BCM")
                                            {
                                                (all as Button).Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #region Cleaning the Seat Color Which are not used
                // Set after the matching, from the full table, so it counts booking rows and not
                // painted buttons.
                bookedSeatCount = paraDtAppplyColor.Rows.Count;
                DataTable arAllSeat = new DataTable();
                arAllSeat = ardtAvailColors.Copy();
                // With no bookings the second pass did nothing, so BCM seats are hidden here by an
                // exact caption match against the master.
                if (paraDtAppplyColor.Rows.Count == 0)
                {
                    for (int l = 0; l < arAllSeat.Rows.Count; l++)
                    {
                        foreach (Control all in pnlCurrentSeatChart.Controls)
                        {
                            if (all is Button)
                            {
                                string vSeatType = arAllSeat.Rows[l]["seat_type"].ToString();
                                string vSeatNo = arAllSeat.Rows[l]["seat_no"].ToString();

                                if ((all as Button).Text == vSeatNo)
                                {
                                    if (vSeatType == "BCM")
                                    {
                                        (all as Button).Visible = false;
                                    }
                                }
                            }
                        }

                    }
                }
                #endregion Cleaning the Seat Color Which are not used

                // Counts the visible buttons the bookings left in the plain back colour; hidden
                // BCM seats and painted seats are not counted.
                blankSeatCount = 0;
                foreach (Control all in pnlCurrentSeatChart.Controls)
                {
                    if (all is Button)
                    {
                        if (((all as Button).BackColor == AppShared.ChartSeatBackColor) && (all as Button).Visible==true)
                        {
                            blankSeatCount++;
                        }
                    }
                }
                // Exactly 50 blank seats sets the flag; 49 or 51 leave it false.
                isFiftySeatsBlank = ((blankSeatCount) == 50);
                #endregion ApplyColorCode
                txtAvailableSeats.Text = "Available: " + availableSeatCount;
                txtBookedSeats.Text = "Booked: " + bookedSeatCount;
                // A count of zero shows 50, so zero blank seats give "Total: 50" while 38 give
                // "Total: 38".
                txtTotalSeats.Text = "Total: " + (blankSeatCount <= 0 ? 50 : blankSeatCount);
                // Takes the reassigned, unfiltered booking table.
                SetReturnInMarkers(selectedRouteVars.CM_CompanyID, paraDtAppplyColor);

                Application.DoEvents();

                pnlCurrentSeatChart.BringToFront();
                // For the main arrangement every button is enabled, including Empty seats disabled
                // above, and visible plain seats turn white to show they are free.
                if(CheckIsMainArrangement_Plan())
                {
                    pnlSeatChart1.Enabled = true;
                    pnlSeatChart2.Enabled = true;
                    foreach (Control all in pnlCurrentSeatChart.Controls)
                    {
                        if (all is Button)
                        {
                            all.Enabled = true;
                            if ((all as Button).BackColor == AppShared.ChartSeatBackColor)
                            {
                                if (all.Visible)
                                {
                                    (all as Button).BackColor = Color.White;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For any other arrangement the chart is locked, and white visible seats go
                    // back to the plain back colour, the reverse of the swap above.
                    pnlSeatChart1.Enabled = false;
                    pnlSeatChart2.Enabled = false;
                    foreach (Control all in pnlCurrentSeatChart.Controls)
                    {
                        if (all is Button)
                        {
                            all.Enabled = false;
                            if ((all as Button).BackColor == Color.White)
                            {
                                if (all.Visible)
                                {
                                    (all as Button).BackColor = AppShared.ChartSeatBackColor;
                                }
                            }
                        }
                    }
                }
                #endregion Get Resets
            }
            catch (Exception exc)
            {
                // Logged under its own prefix so it can be told apart from failures in the colour
                // list step.
                AppShared.ErrorLog("_ApplyColorCode:" + exc.ToString());
            }
        }
        #endregion Show Panel

        #region Seat Panel Helpers
        /// <summary>
        /// Paints every seat button in the given colour and repaints the panel at once, so the
        /// chart shows as busy while ApplyColorCode rebuilds the colours.
        /// </summary>
        private void Show_Busy_Symbol(Color busyColor)
        {
            // Only buttons change; the club labels and other controls keep their colours.
            foreach (Control all in pnlCurrentSeatChart.Controls)
            {
                if (all is Button)
                {
                    all.BackColor = busyColor;
                }
            }
            // Repaints at once, since the caller keeps the UI thread busy until painting ends and
            // an ordinary invalidate would not show until then.
            pnlCurrentSeatChart.Refresh();
        }

        /// <summary>
        /// Clears what the previous trip left on the seat panel: hides the club labels under the
        /// seats and sets the available count to the seats drawn less the booking rows.
        /// </summary>
        private void _ClearAllStuff(DataTable paraDtBooked)
        {
            foreach (Control all in pnlCurrentSeatChart.Controls)
            {
                // Only labels whose names start with lblCLUB are hidden; other labels and the
                // buttons are left as they are.
                if (all is Label && all.Name.StartsWith("lblCLUB"))
                {
                    all.Visible = false;
                }
            }
            // Counts booking rows, so with SeatCount 40 and 12 rows the text is "28", and more
            // rows than seats give a negative number.
            availableSeatCount = (SeatCount - paraDtBooked.Rows.Count).ToString();
        }

        /// <summary>
        /// True when the seats drawn last belong to the main arrangement of the current service,
        /// so the chart may take bookings.
        /// </summary>
        private bool CheckIsMainArrangement_Plan()
        {
            // False when no seats were drawn; otherwise only the first seat row's arrangement is
            // compared with the route's main arrangement.
            return seats.Rows.Count > 0 && AppShared.ConvertToInt32(seats.Rows[0]["BAM_ArrangementID"]) == selectedRouteVars.MainArragementID;
        }
        #endregion Seat Panel Helpers
    }
}
