/*
 * Toggles seats on the booking form's seat chart and keeps three things in step: the seat button
 * colours and per-type counters, the flat seat-record array arr_allSeatsfromServer, and the
 * passenger rows in one of two panels. A seat click goes through Seatfill_Click_New, which
 * releases or selects the seat and rebuilds the records from the panel's seat boxes with
 * fn_SetSelection_OfServerSeats. It then adds or drops passenger rows with fn_Customers_Seats,
 * fn_nonselected_seats or fn_Clear_Customers_Seats, which rebuild rows through BindSeatRows and
 * refresh act_journey_seats. txt_pax_tot holds the selected seat count that all these steps read
 * and write. Marquee text and booking types come from ITSCache or from AppShared.Decrypt_ReadXml,
 * depending on AppShared.XmlSourceMemory.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Web.Security;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        // The "fetch all passenger details" check box under the names the seat selection, the save
        // and the passenger count use, so that all of them choose the same passenger panel.
        CheckBox CB_MOB_ServerOnly { get { return chkFetchAllPaxDetail; } }
        CheckBox pb_multbook { get { return chkFetchAllPaxDetail; } }
        CheckBox chkFetchPaxDetail { get { return chkFetchAllPaxDetail; } }

        /// <summary>
        /// Handles a click on a seat button. A seat coloured FemaleSeatSelectedColor is released;
        /// any other seat is selected, up to the mode's cap. In both cases the per-type counters,
        /// txt_pax_tot, the seat records and the passenger rows are updated. Payment validation
        /// runs at the end.
        /// </summary>
        private void Seatfill_Click_New(Button seattext)
        {
            // Chooses between the save's seat panels. Blockss below uses the same condition, so
            // both always point to the same panel.
            Panel pnl_blocks;
            if ((!CB_MOB_ServerOnly.Checked) && (!Session.OS_AllowToFetchAllPaxDetail))
            pnl_blocks = pnl_currentBookingSeats;
            else
            pnl_blocks = pnl_multiSeat;

            // Given the panel choice above, this equals Session.OS_AllowToFetchAllPaxDetail.
            // Ticking the check box alone picks pnl_multiSeat but leaves this false, so rows are
            // still rebuilt rather than having their seat boxes emptied.
            bool OS_FetchAllPaxDetail = IsOneScreenFetchPaxDetailsAllowed(pnl_blocks);

            try
            {
                // This is the seat count before the click, so the records rebuilt at 69 have one
                // record for every seat that was selected until now.
                int iTotalSeats = AppShared.ConvertToInt32(txt_pax_tot.Text.Trim());

                Panel Blockss;
                if ((!CB_MOB_ServerOnly.Checked) && (!Session.OS_AllowToFetchAllPaxDetail))
                Blockss = pnl_currentBookingSeats; 
                else
                Blockss = pnl_multiSeat;
                
                // Colour is the only selection state read here: the selected colour means release,
                // anything else means select.
                if (seattext.BackColor == FemaleSeatSelectedColor)
                {
                    int iFoundIndex = 0, iDelStartIndex = 0, iDelEndIndex = 0;
                    int p, iTotalSeatsSelected;

                    if (txt_pax_tot.Text == "" || txt_pax_tot.Text == null)
                            txt_pax_tot.Text ="0";

                    IsFromMOB = false;

                    // In the 13-slot layout, finds the record whose first slot holds the released
                    // seat. Only slots 0, 13, 26 and so on are compared. When no record matches,
                    // iFoundIndex stays 0.
                    if ((CB_MOB_ServerOnly.Checked) || (Session.OS_AllowToFetchAllPaxDetail && arr_allSeatsfromServer != null))
                    {
                        for (int i = 0; i < arr_allSeatsfromServer.Length; i = i + 13)
                        {
                            if (seattext.Text == arr_allSeatsfromServer[i])
                            {
                                iFoundIndex = i;
                                break;
                            }
                        }
                    }

                    // The records are rebuilt from the panel's seat boxes, leaving out the
                    // released seat. That seat's row still exists at this point, so it is excluded
                    // by its text, and its record becomes trailing padding.
                    arr_allSeatsfromServer = fn_SetSelection_OfServerSeats(iTotalSeats, Blockss, seattext.Text);

                    if ((!CB_MOB_ServerOnly.Checked) && ((!Session.OS_AllowToFetchAllPaxDetail) || (arr_allSeatsfromServer == null)))
                    {
                        // Drops the first empty 2-slot record, which is the padding left by the
                        // released seat. For example, with A, B and C selected, releasing B builds
                        // A, nameA, C, nameC, "", "" and removes slots 4 and 5.
                        for (int i = 0; i < arr_allSeatsfromServer.Length; i = i + 2)
                        {
                            if (arr_allSeatsfromServer[i] == "")
                            {
                                iDelStartIndex = i;
                                iDelEndIndex = i + 1;
                                arr_allSeatsfromServer[iDelStartIndex] = "";
                                arr_allSeatsfromServer[iDelEndIndex] = "";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // In the 13-slot layout the search starts at the released seat's old
                        // record. The whole span j to j+12 is later skipped by the compaction,
                        // whichever slots are blanked here.
                        for (int j = iFoundIndex; j < arr_allSeatsfromServer.Length; j = j + 13)
                        {
                            if (arr_allSeatsfromServer[j] == "")
                            {
                                iDelStartIndex = j;
                                iDelEndIndex = j + 12;
                                arr_allSeatsfromServer[j] = "";
                                arr_allSeatsfromServer[j + 1] = "";
                                arr_allSeatsfromServer[j + 2] = "";
                                arr_allSeatsfromServer[j + 3] = "";
                                arr_allSeatsfromServer[j + 12] = "";
                                break;
                            }
                        }
                    }

                    p = 0;
                    // Compacts the records into a new array of the same length by copying every
                    // slot outside iDelStartIndex to iDelEndIndex. The freed slots end up as nulls
                    // at the tail. In the example above, the result is A, nameA, C, nameC, null,
                    // null.
                    string[] newSeatchartArr = arr_allSeatsfromServer;
                    arr_allSeatsfromServer = new string[newSeatchartArr.Length];

                    for (int o = 0; o < newSeatchartArr.Length; o = o + 1)
                    {
                        if ((o < iDelStartIndex)||(o>iDelEndIndex))
                        {
                            arr_allSeatsfromServer[p] = newSeatchartArr[o];
                            p = p + 1;
                        }
                    }

                    // Decrements the seat count but never below 0: a count of "0" stays 0.
                    iTotalSeatsSelected = AppShared.ConvertToInt32(txt_pax_tot.Text.Trim());
                    if (txt_pax_tot.Text != "0")
                        iTotalSeatsSelected = iTotalSeatsSelected - 1;

                    txt_pax_tot.Text = iTotalSeatsSelected.ToString();

                    // Releasing the last seat empties the chosen panel, drops the records and
                    // shows the no-seat label.
                    if (iTotalSeatsSelected == 0)
                    {
                        Blockss.Controls.Clear();
                        arr_allSeatsfromServer = null;
                        lbl_NoSeat_disp.Visible = true;
                    }


                    fn_show_Counter(iTotalSeatsSelected, Blockss);

                    // This has to run while the seat still has the selected colour.
                    // fn_Update_Counter_Label reads that colour to decide whether to decrement,
                    // and the next line resets it.
                    fn_Update_SeatType_Counter(seattext);

                    seattext.BackColor = AppShared.ChartSeatBackColor;
                    seattext.ForeColor = Color.Black ;

                    fn_Set_Dynamic_Menu(seattext.Text);
                    
                    // A blank or zero count clears the passenger panel for the current mode, using
                    // the same condition as the panel choice at 30.
                    if((txt_pax_tot.Text.ToString() =="")||( (txt_pax_tot.Text == "0") ))
                    {
                        if ((CB_MOB_ServerOnly.Checked) || (Session.OS_AllowToFetchAllPaxDetail))
                            pnl_multiSeat.Controls.Clear();
                        else
                        pnl_currentBookingSeats.Controls.Clear();
                    }
                    
                }
                else
                {
                    // Server-only or one-screen mode allows up to 20 seats; the local panel allows
                    // 4. At or above the cap a message is shown, the count is reset to the cap and
                    // no seat is added.
                    if ((CB_MOB_ServerOnly.Checked) || (Session.OS_AllowToFetchAllPaxDetail))
                    {
                        if (AppShared.ConvertToInt32(txt_pax_tot.Text.Trim()) >= 20)
                        {
                            ITSMessageBox.Show(SelSeatBT_ServerOnly, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            txt_pax_tot.Text = "20";
                            return;
                        }
                    }
                    else
                    {
                        if (AppShared.ConvertToInt32(txt_pax_tot.Text.Trim()) >= 4)
                        {
                            ITSMessageBox.Show(onlyslectmax4allowed, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                            txt_pax_tot.Text = "4"; return;
                        }
                    }

                    // A blank count is treated as a fresh start: the panel is emptied and the
                    // records dropped before the seat is added.
                    if (txt_pax_tot.Text == "" || txt_pax_tot.Text == null)
                    {
                       txt_pax_tot.Text ="0";

                            Blockss.Controls.Clear();

                        arr_allSeatsfromServer = null;
                    }

                    string sResult = "";


                    // Stops when the seat name is already somewhere in the records. The message
                    // shown is the text CanAddMore returns.
                    CanAddMore(seattext.Text, out sResult);

                    if (sResult != "")
                    {
                        ITSMessageBox.Show(sResult, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        return;
                    }

                    int _iSeatsLength = 0;

                    // Outside one-screen mode, the count grows by one here. The four per-passenger
                    // arrays are replaced with new empty arrays of the new size, e.g. count 2
                    // becomes 3 and each array gets 3 slots.
                    if (OS_FetchAllPaxDetail == false)
                    {
                        _iSeatsLength = AppShared.ConvertToInt32(txt_pax_tot.Text.Trim());
                        _iSeatsLength = _iSeatsLength + 1;

                        arrFemaleName = new string[_iSeatsLength];
                        arrMobileNoSeats = new string[_iSeatsLength];
                        arrPaxName = new string[_iSeatsLength];
                        arrGenderSeats = new string[_iSeatsLength];

                        txt_pax_tot.Text = _iSeatsLength.ToString();
                    }

                    // Runs before the colour change, so fn_Update_Counter_Label sees an unselected
                    // seat and increments the counter.
                    fn_Update_SeatType_Counter(seattext);

                    seattext.BackColor = FemaleSeatSelectedColor;
                    seattext.ForeColor = Color.Crimson;
                    

                    chk_FemalePax.Focus();
                }

                // In one-screen mode this step is skipped; a released seat is handled by
                // fn_Clear_Customers_Seats below instead.
                if (OS_FetchAllPaxDetail == false)
                {
                    fn_nonselected_seats(seattext.Text);
                }

                IsFromMOB = false;

                Panel pnl_customers = null;
                if ((CB_MOB_ServerOnly.Checked) || (Session.OS_AllowToFetchAllPaxDetail))
                    pnl_customers = pnl_multiSeat;
                else
                    pnl_customers = pnl_currentBookingSeats;

                // The colour now shows the state after the click: selected means a seat was just
                // added.
                if (seattext.BackColor == FemaleSeatSelectedColor)
                {
                    fn_Customers_Seats(pnl_customers, seattext.Text);
                    // After the seat enters a row, the records are rebuilt with the new count. An
                    // empty string as the released seat makes fn_SetSelection_OfServerSeats skip
                    // seat boxes that hold no seat.
                    iTotalSeats = AppShared.ConvertToInt32(txt_pax_tot.Text.Trim());
                    arr_allSeatsfromServer = fn_SetSelection_OfServerSeats(iTotalSeats, Blockss, "");
                }
                else
                {
                    fn_Clear_Customers_Seats();
                }

                PaymentSelected();
            
            }
            catch (Exception ex)
            {
                // Any failure is only logged. Colours, counters and rows changed before the
                // exception stay as they are.
                AppShared.ErrorLog("Error While Seat Filling:" + ex.ToString());
            }

        }

        /// <summary>
        /// Takes the first two characters of the button's Name as a 2 by 3 grid position, first
        /// character 0 or 1 and second 0, 1 or 2, and updates the matching counter. A name such as
        /// "12..." updates lbl_SeatCount_1_2. Other codes change nothing, and a name shorter than 2
        /// characters throws inside the try and is only logged.
        /// </summary>
        private void fn_Update_SeatType_Counter(Button Seat)
        {
            try
            {
                string sSeatName = Seat.Name.ToString();
                string sFirstCode = sSeatName.Substring(0, 1);
                string sSecondCode = sSeatName.Substring(1, 1);

                if (sFirstCode == "0")
                {
                    if (sSecondCode == "0")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_0_0, lbl_SeatCount_Total, txt_SeatCount_0_0);
                    else if (sSecondCode == "1")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_0_1, lbl_SeatCount_Total, txt_SeatCount_0_1);
                    else if (sSecondCode == "2")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_0_2, lbl_SeatCount_Total, txt_SeatCount_0_2);
                }
                else if (sFirstCode == "1")
                {
                    if (sSecondCode == "0")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_1_0, lbl_SeatCount_Total, txt_SeatCount_1_0);
                    else if (sSecondCode == "1")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_1_1, lbl_SeatCount_Total, txt_SeatCount_1_1);
                    else if (sSecondCode == "2")
                        fn_Update_Counter_Label(Seat, lbl_SeatCount_1_2, lbl_SeatCount_Total, txt_SeatCount_1_2);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Error While Updating Seat Type Counter:" + ex.ToString());
            }
        }

        /// <summary>
        /// Decrements if the seat is currently shown as selected, never below 0, otherwise
        /// increments; txt_Count (the save's seat quantity) follows. lbl_Total is not updated here.
        /// </summary>
        private void fn_Update_Counter_Label(Button Seat, Label lbl_Count, Label lbl_Total, TextBox txt_Count)
        {
            try
            {
                int iCount = AppShared.ConvertToInt32(lbl_Count.Text.Trim());

                if (Seat.BackColor == FemaleSeatSelectedColor)
                {
                    if (lbl_Count.Text != "0")
                        iCount = iCount - 1;

                    lbl_Count.Text = iCount.ToString();
                }
                else
                {
                    // Reads the label again, so the increment starts from the label's text.
                    iCount = AppShared.ConvertToInt32(lbl_Count.Text.Trim());
                    iCount = iCount + 1;
                    lbl_Count.Text = iCount.ToString();
                }
                // The text box copies the label, so both always show the same count after this
                // method.
                txt_Count.Text = lbl_Count.Text;
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Error While Updating Counter Label:" + ex.ToString());
            }
        }

        public void GenerateCompanyMarqueeXML()
        {
            try
            {
                // This default is kept only when the data set has no table. A table with no rows
                // makes Rows[0] throw, and the catch below sets the same text.
                string s = "DISCOVER:" + AppShared.CompanyName.ToUpper(); 
                DataSet objDs_CompanyMarquee = new DataSet();
                // The in-memory copy is cloned with Copy, so changes to objDs_CompanyMarquee do
                // not touch ITSCache.
                if (AppShared.XmlSourceMemory)
                {
                    objDs_CompanyMarquee = ITSCache.ds_CompanyMarquee.Copy();
                }
                else
                {
                    objDs_CompanyMarquee = AppShared.Decrypt_ReadXml("CompanyMarquee.xml");
                }

                if (objDs_CompanyMarquee.Tables.Count > 0)
                {
                    s = AppShared.SafeString(objDs_CompanyMarquee.Tables[0].Rows[0]["CompanyMarquee"]);
                }

                // Turns each pair of spaces into a non-breaking-space entity, e.g. "A  B" becomes
                // "A &nbsp; B", so spacing survives when the text is rendered as HTML.
                s = s.Replace("  ", " &nbsp; ");
                // Trim runs after the space replacement, so only spaces at the ends of the text
                // are removed before the nine leading spaces are added.
                lbl_bottom_up.Text = "         " + s.Trim();

            }
            catch (Exception ex)
            {
                lbl_bottom_up.Text = "DISCOVER:" + AppShared.CompanyName.ToUpper();
                AppShared.ErrorLog("Error While Processing: GenerateCompanyMarqueeXML()" + ex.ToString());
            }
        }

        public void GenerateITSMarqueeXML()
        {
            try
            {
                // Used only when the data set has no table. On any exception the longer fallback
                // text in the catch is shown instead.
                string s = "Powered By Bluecrest Softworks."; 
                DataSet objDs_ITSMarquee = new DataSet();
                if (AppShared.XmlSourceMemory)
                {
                    objDs_ITSMarquee = ITSCache.ds_ITSMarquee.Copy();
                }
                else
                {
                    objDs_ITSMarquee = AppShared.Decrypt_ReadXml("ITSMarquee.xml");
                }

                if (objDs_ITSMarquee.Tables.Count > 0)
                {
                    // Reads the first column of the first row, whatever its name.
                    s = AppShared.SafeString(objDs_ITSMarquee.Tables[0].Rows[0][0]);
                }

                s = s.Replace("  ", " &nbsp; ");
                ItsMarquee.Text = s.Trim();

            }
            catch (Exception ex)
            {
                ItsMarquee.Text = "Powered By Bluecrest Softworks. Helpline No. 5550100200.";
                AppShared.ErrorLog("Error While Processing: GenerateITSMarqueeXML()" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the Index of the booking type whose colorvalue matches cb. It returns 0 when
        /// nothing matches, when there is no table, or on any exception, which the empty catch
        /// swallows.
        /// </summary>
        private int GetIndexofBookingType(Color cb)
        {
            int index = 0;
            try
            {

                DataSet objDs_BookingType = new DataSet();
                if (AppShared.XmlSourceMemory)
                {
                    objDs_BookingType = ITSCache.ds_BookingType.Copy();
                }
                else
                {
                    objDs_BookingType = AppShared.Decrypt_ReadXml("BookingType.xml");
                }

                if (objDs_BookingType.Tables.Count > 0)
                {
                    DataTable dtbookingtype = new DataTable();
                    dtbookingtype = objDs_BookingType.Tables[0].Copy();

                    for (int i = 0; i < dtbookingtype.Rows.Count; i++)
                    {
                        System.Drawing.ColorConverter convc = new ColorConverter();
                        // Each colorvalue is stored without the "#", so one is prepended before
                        // conversion, e.g. "FF0000" is converted as "#FF0000".
                        System.Drawing.Color colorvalue = (Color)convc.ConvertFromString("#" + dtbookingtype.Rows[i]["colorvalue"].ToString());

                        // == on Color also compares named-colour state, not only ARGB, so cb has
                        // to be built the same way as these converted colours to match.
                        if (cb == colorvalue)
                        {
                            index = AppShared.ConvertToInt32(dtbookingtype.Rows[i]["Index"].ToString());
                            break;
                        }
                    }
                }
            }
            catch
            { }
            return index;
        }


        /// <summary>
        /// Binds the booking types to cmb_btype, showing description and using Index as the value.
        /// The configured default is selected when the data lists it.
        /// </summary>
        public void GenerateBookingType()
        {
            try
            {
                DataSet objDs_BookingType = new DataSet();
                if (AppShared.XmlSourceMemory)
                {
                    objDs_BookingType = ITSCache.ds_BookingType.Copy();
                }
                else
                {
                    objDs_BookingType = AppShared.Decrypt_ReadXml("BookingType.xml");
                }

                if (objDs_BookingType.Tables.Count > 0)
                {

                    DataTable ds_BookingType = new DataTable();
                    ds_BookingType = objDs_BookingType.Tables[0].Copy();


                    if (ds_BookingType.Rows.Count > 0)
                    {
                        cmb_btype.DataSource = ds_BookingType;
                        cmb_btype.DisplayMember = "description";
                        cmb_btype.ValueMember = "Index";
                    }
                    else
                    {
                        // With no booking type rows the form cannot take a booking, so after the
                        // message the application exits and the process is killed.
                        ITSMessageBox.Show("Contact your system administrator there is some problem. " + AppShared.CompanyName + ". " + "Helpline No. "+ AppShared.HelpLineNo +" Click ok to Exit ", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                        Application.Exit();
                        Process.GetCurrentProcess().Kill();
                        return;
                    }

                    // The default is looked up in the second table although the combo is bound to
                    // the first. If the second table is missing, the exception is logged and no
                    // default is selected.
                    for (int i = 0; i < objDs_BookingType.Tables[1].Rows.Count; i++)
                    {
                        if (AppShared.ConvertToInt32(objDs_BookingType.Tables[1].Rows[i]["index"]) == AppShared.DefaultBookingType)
                        {
                            cmb_btype.SelectedValue = AppShared.DefaultBookingType;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Error While executing GenerateBookingType:" + ex.ToString());
            }
        }

        /// <summary>
        /// True when the passenger details of all seats are fetched on one screen: the agent's
        /// online setting is on and the given passenger panel is the full one.
        /// </summary>
        private bool IsOneScreenFetchPaxDetailsAllowed(Panel pnlPassenger)
        {
            // The two panel choices in Seatfill_Click_New pick pnl_multiSeat whenever the session
            // setting is on, so there this returns just the setting.
            return Session.OS_AllowToFetchAllPaxDetail && pnlPassenger == pnl_multiSeat;
        }

        /// <summary>
        /// Builds the seat records of the selected seats from the seat boxes of the panel: 2 slots
        /// per seat (seat, passenger name) in local mode, 13 per seat in server-only mode, padded
        /// with empty records to iTotalSeats; the released seat is left out.
        /// </summary>
        private string[] fn_SetSelection_OfServerSeats(int iTotalSeats, Panel pnlSeats, string sReleasedSeat)
        {
            // For example, with 2 seats in server-only mode there are 26 slots: seats go to slots
            // 0 and 13, names to 1 and 14, and all other slots stay "".
            int width = CB_MOB_ServerOnly.Checked ? 13 : 2;
            // A negative count gives an empty array rather than an exception.
            string[] records = new string[Math.Max(iTotalSeats, 0) * width];
            for (int i = 0; i < records.Length; i++)
            {
                records[i] = "";
            }
            int slot = 0;
            foreach (Control ctl in pnlSeats.Controls)
            {
                // Only seat boxes created by BindSeatRows carry this tag. When sReleasedSeat is a
                // seat name, seat boxes without a seat are still taken as records with an empty
                // seat. Boxes beyond the requested count are ignored.
                if (ctl is TextBox && AppShared.SafeString(ctl.Tag) == ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX && ctl.Text != sReleasedSeat && slot < records.Length)
                {
                    // The row's name box is found by swapping the name prefix and keeping the row
                    // number, e.g. txt_seatNo_temp3 gives txt_name_1_temp3. Only direct children
                    // of the panel are searched.
                    Control[] name = pnlSeats.Controls.Find(ctl.Name.Replace("txt_seatNo_temp", "txt_name_1_temp"), false);
                    records[slot] = ctl.Text;
                    records[slot + 1] = name.Length > 0 ? name[0].Text : "";
                    slot += width;
                }
            }
            return records;
        }

        /// <summary>
        /// Shows the number of selected seats; the no-seat label shows when none is selected.
        /// </summary>
        private void fn_show_Counter(int iTotalSeats, Panel pnlSeats)
        {
            lbl_SeatCount_Total.Text = iTotalSeats.ToString();
            // The label also shows when the panel has no controls, even if the count is above 0.
            lbl_NoSeat_disp.Visible = iTotalSeats == 0 || pnlSeats.Controls.Count == 0;
        }

        /// <summary>
        /// Sets the seat panel's tool-tip to the released seat's name.
        /// </summary>
        private void fn_Set_Dynamic_Menu(string sSeatName)
        {
            // The tool-tip is set on pnl_currentBookingSeats in either mode.
            ToolTipMouseHover.SetToolTip(pnl_currentBookingSeats, sSeatName);
        }

        /// <summary>
        /// A seat can be added while it is not already in the seat records; sResult carries the
        /// message when it cannot.
        /// </summary>
        private bool CanAddMore(string sSeatName, out string sResult)
        {
            sResult = "";
            // Every slot is searched, passenger name slots included. The caller reads sResult
            // rather than the return value.
            if (arr_allSeatsfromServer != null && Array.IndexOf(arr_allSeatsfromServer, sSeatName) >= 0)
            {
                sResult = sSeatName;
            }
            return sResult == "";
        }

        /// <summary>
        /// Releases the passenger row of a seat that is no longer in the seat records: its seat box
        /// is emptied on the one-screen panel (whose rows follow the typed seat count), the row is
        /// dropped otherwise.
        /// </summary>
        private void fn_nonselected_seats(string sSeatName)
        {
            foreach (Panel pnlSeats in new Panel[] { pnl_currentBookingSeats, pnl_multiSeat })
            {
                string[] seats = GetRowSeats(pnlSeats);
                int index = Array.IndexOf(seats, sSeatName);
                // A row is released only while its seat is absent from the records. Seats still
                // selected keep their rows.
                if (index >= 0 && (arr_allSeatsfromServer == null || Array.IndexOf(arr_allSeatsfromServer, sSeatName) < 0))
                {
                    if (IsOneScreenFetchPaxDetailsAllowed(pnlSeats))
                    {
                        // Emptying the seat box keeps the number of rows equal to the typed seat
                        // count, and act_journey_seats is refreshed from the boxes that still hold
                        // a seat.
                        pnlSeats.Controls["txt_seatNo_temp" + (index + 1)].Text = "";
                        act_journey_seats = Array.FindAll(GetRowSeats(pnlSeats), seat => seat != "");
                    }
                    else
                    {
                        // Rebuilding creates new controls for every row, so names and ages already
                        // typed in the other rows of this panel are not carried over.
                        BindSeatRows(pnlSeats, Array.FindAll(seats, seat => seat != sSeatName));
                    }
                }
            }
        }

        /// <summary>
        /// Puts the selected seat into the customer panel: into the first passenger row without a
        /// seat, or into a new row.
        /// </summary>
        private void fn_Customers_Seats(Panel pnlCustomers, string sSeatName)
        {
            // For example, rows A and "" with seat B fill row 2 in place, while a single row A
            // with seat B is rebuilt as rows A and B. A seat already in a row changes nothing.
            System.Collections.Generic.List<string> seats = new System.Collections.Generic.List<string>(GetRowSeats(pnlCustomers));
            if (!seats.Contains(sSeatName) && seats.Contains(""))
            {
                pnlCustomers.Controls["txt_seatNo_temp" + (seats.IndexOf("") + 1)].Text = sSeatName;
                act_journey_seats = Array.FindAll(GetRowSeats(pnlCustomers), seat => seat != "");
            }
            else if (!seats.Contains(sSeatName))
            {
                seats.Add(sSeatName);
                BindSeatRows(pnlCustomers, seats.ToArray());
            }
            lbl_NoSeat_disp.Visible = false;
        }

        /// <summary>
        /// Drops the rows of released seats; with no seat selected both panels are emptied.
        /// </summary>
        private void fn_Clear_Customers_Seats()
        {
            // With a zero or blank count both panels lose all rows, whichever mode is active.
            if (AppShared.ConvertToInt32(txt_pax_tot.Text) == 0)
            {
                BindSeatRows(pnl_currentBookingSeats, new string[0]);
                BindSeatRows(pnl_multiSeat, new string[0]);
                lbl_NoSeat_disp.Visible = true;
                return;
            }
            foreach (Panel pnlSeats in new Panel[] { pnl_currentBookingSeats, pnl_multiSeat })
            {
                // The seat list is read once before the loop, so rows rebuilt by
                // fn_nonselected_seats do not change what is iterated.
                foreach (string seat in GetRowSeats(pnlSeats))
                {
                    fn_nonselected_seats(seat);
                }
            }
        }

        /// <summary>
        /// Seat numbers of the panel's passenger rows, in row order.
        /// </summary>
        private string[] GetRowSeats(Panel pnlSeats)
        {
            System.Collections.Generic.List<string> seats = new System.Collections.Generic.List<string>();
            // Stops at the first missing row number, so rows have to be numbered from 1 without
            // gaps, as BindSeatRows numbers them. The string indexer returns null for a name it
            // does not find.
            for (int i = 1; pnlSeats.Controls["txt_seatNo_temp" + i] != null; i++)
            {
                seats.Add(pnlSeats.Controls["txt_seatNo_temp" + i].Text);
            }
            return seats.ToArray();
        }

        /// <summary>
        /// Rebuilds the panel's passenger rows, numbered from 1 as the save reads them: 8 controls
        /// a row, the seat and its fare type, then the name and the age, in the full layout
        /// (pnl_multiSeat) also the phone and the gender. The selected seats of the save
        /// (act_journey_seats) follow the rows.
        /// </summary>
        private void BindSeatRows(Panel pnlSeats, string[] seats)
        {
            // The full layout is recognised only by the panel being pnl_multiSeat.
            bool blnFull = pnlSeats == pnl_multiSeat;
            // All controls of the panel are replaced, labels included. Nothing typed in the old
            // rows is kept.
            pnlSeats.Controls.Clear();
            for (int i = 1; i <= seats.Length; i++)
            {
                // Rows are 26 pixels apart from a top of 4, e.g. row 3 starts at 4 + 2 * 26 = 56.
                int top = 4 + (i - 1) * 26;
                pnlSeats.Controls.AddRange(new Control[] {
                    new Label { Text = "Seat", Location = new Point(2, top + 3), AutoSize = true },
                    new TextBox { Name = "txt_seatNo_temp" + i, Tag = ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX, Text = seats[i - 1], ReadOnly = true, Location = new Point(34, top), Width = 40 },
                    new Label { Text = "Fare", Location = new Point(80, top + 3), AutoSize = true },
                    new ComboBox { Name = (blnFull ? "cmb_fare_temp" : "cmb_fareType_temp") + i, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(112, top), Width = 70 },
                    new Label { Text = "Name", Location = new Point(188, top + 3), AutoSize = true },
                    new TextBox { Name = "txt_name_1_temp" + i, Tag = "PaxName", Location = new Point(226, top), Width = 120 },
                    new Label { Text = "Age", Location = new Point(352, top + 3), AutoSize = true },
                    new TextBox { Name = "txt_age_temp" + i, Tag = "Age", MaxLength = 3, Location = new Point(382, top), Width = 30 } });
                if (blnFull)
                {
                    ComboBox cmbGender = new ComboBox { Name = "cmb_name_1_temp" + i, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(418, top), Width = 40 };
                    cmbGender.Items.AddRange(new object[] { "M", "F" });
                    // A new row's gender starts as "M".
                    cmbGender.SelectedIndex = 0;
                    pnlSeats.Controls.AddRange(new Control[] { new TextBox { Name = "txt_phone_temp" + i, Tag = "Phone", Location = new Point(464, top), Width = 90 }, cmbGender });
                }
            }
            // Rows without a seat are left out, e.g. rows A, "" and B give act_journey_seats of A
            // and B.
            act_journey_seats = Array.FindAll(seats, seat => seat != "");
        }

        /// <summary>
        /// Passenger rows for a typed seat count, their seat boxes filled from the comma-separated
        /// seatNos; the count becomes the save's passenger count.
        /// </summary>
        private void BindPassengerRows(Panel pnlSeats, int nSeats, string seatNos)
        {
            // For example, 3 seats with seatNos "A, B" give rows A, B and an empty row. Seat
            // numbers beyond nSeats are ignored, and the count is set to 3.
            string[] seats = new string[Math.Max(nSeats, 0)];
            string[] given = seatNos.Split(',');
            for (int i = 0; i < seats.Length; i++)
            {
                seats[i] = i < given.Length ? given[i].Trim() : "";
            }
            BindSeatRows(pnlSeats, seats);
            txt_pax_tot.Text = seats.Length.ToString();
        }

        /// <summary>
        /// Works out the fare, tax and total of the selected seats for payment (IsValidData).
        /// </summary>
        private void PaymentSelected()
        {
            // The result of IsValidData is not used here.
            IsValidData();
        }
        

    }
}
