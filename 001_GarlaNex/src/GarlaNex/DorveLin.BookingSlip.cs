/*
 * Event handlers and helpers for the booking form. Typing in the city and markup-agent boxes
 * builds a search text in txt_SearchInPanel and rebinds the box to a filtered copy of a kept
 * table. Drop-downs are widened to fit their items, and closing the form asks for confirmation and
 * then ends the process. The buttons cover a new booking, PNR lookup, slip deletion, the
 * availability panel and ticket printing. selectSaveCityForRouteTimeCountDT fills the kept lists
 * dtA and dtAA when the availability panel opens. The keypress search then filters copies of those
 * lists. The panel's search button loads route times from whatever ids the city boxes then hold.
 */
namespace GarlaNex
{
	using System;
	using System.Data;
	   
	   
	using System.Diagnostics;
	
	using System.Windows.Forms;
	using System.Drawing;
	 
    using System.Data.OleDb;
    
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Set true only while the city boxes are being rebound, and set back to false right after.
        /// </summary>
        bool b;
        /// <summary>
        /// Kept from-city list; the from-city search filters copies of it and Backspace binds it
        /// back in full.
        /// </summary>
        DataTable dtA = new DataTable();
        /// <summary>
        /// Kept to-city list, used by the to-city search in the same way dtA is used for
        /// from-cities.
        /// </summary>
        DataTable dtAA = new DataTable();
        /// <summary>
        /// Markup-agent list that the markup-agent search filters; unlike the city lists, it is not
        /// bound back on Backspace.
        /// </summary>
        DataTable dtS = new DataTable();
        #endregion

        /// <summary>
        /// Type-to-search for three combo boxes. The markup-agent and to-city boxes are matched by
        /// Tag, but the from-city box is matched by Name. Letters, digits and space are appended to
        /// txt_SearchInPanel, and the box is rebound to a filtered copy. Example: typing "p" then
        /// "u" gives the filter "ToCityName LIKE '%pu%'". Every other key except Backspace is
        /// ignored here.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e) 
        {
            // The character code is checked against 65-90 (A-Z), 97-122 (a-z), 48-57 (digits) and
            // 32 (space).
            int iKeyChar = Convert.ToInt32(e.KeyChar);
            try
            {
                if ((sender as ComboBox).Tag.ToString().ToUpper() == AppShared.MarkUpAgent.ToUpper())
                {
                    if ((iKeyChar >= 65 && iKeyChar <= 90) || (iKeyChar >= 97 && iKeyChar <= 122) || (iKeyChar >= 48 && iKeyChar <= 57) || iKeyChar == 32)
                    {
                        // The search text keeps growing with each key, so each filter matches
                        // everything typed since the last Backspace.
                        txt_SearchInPanel.Text = txt_SearchInPanel.Text + e.KeyChar;
                        if (txt_SearchInPanel.Text.Trim() != "")
                        {
                            // The filter is applied to a copy, so dtS itself keeps all of its rows
                            // for the next search.
                            DataTable dt = dtS.Copy();
                            dt.DefaultView.RowFilter = "MarkUpAgentName LIKE '%" + txt_SearchInPanel.Text + "%'";
                            dt = dt.DefaultView.ToTable();
                            // When nothing matches, a single "Not found" row with id 0 is added,
                            // so the box always shows one item.
                            if (dt.Rows.Count == 0)
                            {
                                DataRow dr1 = dt.NewRow();
                                dr1["MarkUpAgentName"] = "Not found";
                                dr1["MarkUpAgentID"] = 0;
                                dt.Rows.Add(dr1);
                            }
                            (sender as ComboBox).DataSource = dt;
                            (sender as ComboBox).DisplayMember = "MarkUpAgentName";
                            (sender as ComboBox).ValueMember = "MarkUpAgentID";

                        }
                    }
                    else if (iKeyChar == 8)
                    {
                        // Code 8 is Backspace. It clears the whole search text, not just the last
                        // character, and the box keeps its current filtered list.
                        txt_SearchInPanel.Text = "";
                    }
                }
                else if ((sender as ComboBox).Tag.ToString().ToUpper() == AppShared.ToCityShow.ToUpper())
                {
                    if ((iKeyChar >= 65 && iKeyChar <= 90) || (iKeyChar >= 97 && iKeyChar <= 122) || (iKeyChar >= 48 && iKeyChar <= 57) || iKeyChar == 32)
                    {
                        txt_SearchInPanel.Text = txt_SearchInPanel.Text + e.KeyChar;
                        // Lets queued window messages run before the filtering.
                        Application.DoEvents();
                        if (txt_SearchInPanel.Text.Trim() != "")
                        {
                            DataTable dt = dtAA.Copy();
                            // A filter is only set when the copy has rows; an empty copy falls
                            // through to the "Not found" row.
                            if (dt.Rows.Count > 0)
                            {
                                dt.DefaultView.RowFilter = "ToCityName LIKE '%" + txt_SearchInPanel.Text + "%'";
                            }
                            dt = dt.DefaultView.ToTable();

                            if (dt.Rows.Count == 0)
                            {
                                DataRow dr1 = dt.NewRow();
                                dr1["ToCityName"] = "Not found";
                                dr1["SourceToAvlRouteID"] = 0;
                                dt.Rows.Add(dr1);
                            }
                            // The b flag stays raised for the whole rebinding and selection, and
                            // is lowered once the list is closed.
                            b = true;
                            cmb_tocity.DataSource = dt;
                            cmb_tocity.DisplayMember = "ToCityName";
                            cmb_tocity.ValueMember = "SourceToAvlRouteID";
                            // Selects the first row, which is the "Not found" row when nothing
                            // matched, so SelectedValue is then "0".
                            cmb_tocity.SelectedValue = dt.Rows[0]["SourceToAvlRouteID"].ToString();
                            cmb_tocity.DroppedDown = false;
                            b = false;
                        }
                    }
                    else if (iKeyChar == (int)Keys.Back)
                    {
                        // Backspace drops the search and binds the full kept to-city list back,
                        // limiting the list to 10 visible items.
                        txt_SearchInPanel.Text = "";
                        cmb_tocity.DataSource = dtAA;
                        cmb_tocity.DisplayMember = "ToCityName";
                        cmb_tocity.ValueMember = "SourceToAvlRouteID";
                        cmb_tocity.MaxDropDownItems = 10;
                        cmb_tocity.DroppedDown = false;
                    }
                    Application.DoEvents();
                }
                else if ((sender as ComboBox).Name.ToString().ToUpper() == AppShared.FromCityShow.ToUpper())
                {
                    if ((iKeyChar >= 65 && iKeyChar <= 90) || (iKeyChar >= 97 && iKeyChar <= 122) || (iKeyChar >= 48 && iKeyChar <= 57) || iKeyChar == 32)
                    {
                        txt_SearchInPanel.Text = txt_SearchInPanel.Text + e.KeyChar;
                        Application.DoEvents();
                        if (txt_SearchInPanel.Text.Trim() != "")
                        {
                            // Same flow as the to-city search, against the kept from-city list and
                            // its FromCityName and SourceFromAvlRouteID columns.
                            DataTable dt = dtA.Copy();
                            if (dt.Rows.Count > 0)
                            {
                                dt.DefaultView.RowFilter = "FromCityName LIKE '%" + txt_SearchInPanel.Text + "%'";
                            }
                            dt = dt.DefaultView.ToTable();

                            if (dt.Rows.Count == 0)
                            {
                                DataRow dr1 = dt.NewRow();
                                dr1["FromCityName"] = "Not found";
                                dr1["SourceFromAvlRouteID"] = 0;
                                dt.Rows.Add(dr1);
                            }
                            b = true;
                            cmb_fcity.DataSource = dt;
                            cmb_fcity.DisplayMember = "FromCityName";
                            cmb_fcity.ValueMember = "SourceFromAvlRouteID";
                            cmb_fcity.SelectedValue = dt.Rows[0]["SourceFromAvlRouteID"].ToString();
                            cmb_fcity.DroppedDown = false;
                            b = false;
                        }
                    }
                    else if (iKeyChar == (int)Keys.Back)
                    {
                        // Backspace clears the search and restores the full kept from-city list.
                        txt_SearchInPanel.Text = "";
                        cmb_fcity.DataSource = dtA;
                        cmb_fcity.DisplayMember = "FromCityName";
                        cmb_fcity.ValueMember = "SourceFromAvlRouteID";
                        cmb_fcity.MaxDropDownItems = 10;
                        cmb_fcity.DroppedDown = false;
                    }
                    Application.DoEvents();
                }
            
            }
            catch (Exception ex)
            {
                // Any failure in the search is logged with the prefix "200: " and the key press is
                // not retried.
                AppShared.ErrorLog("200: " + ex.ToString());
            }
        }
        /// <summary>
        /// Widens a city drop-down to fit its longest item. Items are read as DataRowView, so the
        /// box must be bound to a table.
        /// </summary>
        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            int width = combo.DropDownWidth;
            Graphics g = combo.CreateGraphics();
            Font font = combo.Font;
            int vertScrollBarWidth = 0;

            int newWidth;
            // From-cities start from the current width and add a 20 px margin. Example: a width of
            // 121 and an item of 150 px give 170; a later 160 px item does not beat 170, so the
            // width stays.
            if (combo.Tag.ToString() == "FROMCITYNAMES")
            {
                foreach (DataRowView s in ((ComboBox)sender).Items)
                {
                    newWidth = (int)g.MeasureString(s["FromCityName"].ToString(), font).Width + vertScrollBarWidth;
                    if (width < newWidth)
                        width = newWidth + 20;
                }
            }
            // To-cities start from a fixed 230 px and take the widest item as it is, with no
            // margin.
            if (combo.Tag.ToString() == "TOCITYNAMES")
            {
                width = 230;
                foreach (DataRowView s in ((ComboBox)sender).Items)
                {
                    newWidth = (int)g.MeasureString(s["ToCityName"].ToString(), font).Width + vertScrollBarWidth;
                    if (width < newWidth)
                        width = newWidth;
                }
            }


            combo.DropDownWidth = width;
            // Every item is shown at once, up to the 100 the property allows; an empty list
            // keeps room for one.
            combo.MaxDropDownItems = Math.Max(1, Math.Min(100, combo.Items.Count));


        }
        /// <summary>
        /// On every key down, whatever the key, an Escape key press is queued to the active window.
        /// </summary>
        void combo_KeyDown(object sender, EventArgs e)
        {
            SendKeys.Send("{ESC}");
        }
        /// <summary>
        /// Sizes the route-time drop-down the same way: from 230 px, a wider item adds 5 px. It
        /// shows 10 items, and only the box named cmb_fcity gets a 450 px height.
        /// </summary>
        private void combo_DropDown1(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = (ComboBox)sender;
                int width = 230;
                Graphics g = combo.CreateGraphics();
                Font font = combo.Font;
                int vertScrollBarWidth = 0;

                int newWidth;

                foreach (DataRowView s in ((ComboBox)sender).Items)
                {
                    newWidth = (int)g.MeasureString(s["RouteTimeCount"].ToString(), font).Width + vertScrollBarWidth;
                    if (width < newWidth)
                    {
                        width = newWidth + 5;
                    }
                }
                combo.DropDownWidth = width;
                combo.MaxDropDownItems = 10;
                if (combo.Name.ToString() == "cmb_fcity")
                {
                    combo.DropDownHeight = 450;
                }
                // The route-time box turns purple whichever box raised the event; combo_LostFoucs1
                // turns it back.
                cmb_RouteTimeCount.ForeColor = System.Drawing.Color.Purple;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Restores the route-time box to black on WhiteSmoke, undoing the purple set when its list
        /// opened.
        /// </summary>
        private void combo_LostFoucs1(object sender, EventArgs e)
        {
            cmb_RouteTimeCount.ForeColor = System.Drawing.Color.Black;
            cmb_RouteTimeCount.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        private void DorveLin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // No is the default button; answering No cancels the close and leaves the form open.
            if (ITSMessageBox.Show("Are you sure you want to exit from booking module?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.No) { e.Cancel = true; return; }
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.Exit();
            // After Exit, the current process is killed outright, so nothing after this line runs.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        private void btn_NewBook_Click(object sender, EventArgs e)
        {
            AddNewBookingClick();
        }
        private void btn_Search_Click(object sender, EventArgs e)
        {
            // Looks the typed PNR up and shows the slip panel as well.
            SearchSlips(AppShared.ConvertToInt32(txt_onlyPNR.Text), true);
        }
        private void btn_DeleteSlip_Click(object sender, EventArgs e)
        {
            // The slip is only offered for deletion when the PNR has booking rows for the current
            // agent; otherwise the click does nothing.
            int PNRNo = AppShared.ConvertToInt32(txt_onlyPNR.Text);
            if (ITSBGW.FetchAllBookingDataByPNRNO(PNRNo, AppShared.Agent_ID).Rows.Count > 0)
            {
                // Only a result equal to 0 goes on to the deletion; any other answer resets the
                // slip view instead.
                if (ITSMessageBox.Show("Do you realy want to delete this Booking Slip?\r\nWarning: this option only user for Wrong Booking Slip not for Cancell Slip.", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question) == 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    ITSMarkUp DTC = new ITSMarkUp();
                    // ITSMarkUp is shown modally first. Its result is not read, and the deletion
                    // runs once it closes.
                    DTC.ShowDialog();
                    System.Windows.Forms.Application.DoEvents();
                    // The result of DeleteBookingFunc is not used, and the return skips the reset
                    // below.
                    DeleteBookingFunc(PNRNo);
                    return;
                }
                ResetSlipView();
            }
        }
        private void btn_goToFindAvailablities_Click(object sender, EventArgs e)
        {
            txt_SearchInPanel.Text = "";
            // Keeps the current city lists before searching and rebinds only the to-city box to
            // its kept copy.
            selectSaveCityForRouteTimeCountDT(false, true);
            txt_SearchInPanel.Focus();
            Application.DoEvents();
            pnl_goToFindAvailablities.Visible = true;
            // The panel takes the slip panel's background colour and is raised above the other
            // controls.
            pnl_goToFindAvailablities.BackColor = pnl_LoungeingBookingSlip.BackColor;
            pnl_goToFindAvailablities.BringToFront();
        }
        private void btn_SearchInPanel_Click(object sender, EventArgs e)
        {
            FetchAvailabilitiesClick();
        }
        private void btn_Acrobat_Click(object sender, EventArgs e)
        {

            AcrobatOKClick();
        }

        #region Booking slip helpers
        /// <summary>
        /// Starts a new booking: leaves PNR-modify mode, clears the passenger and seat selection
        /// and recolours the seat chart.
        /// </summary>
        private void AddNewBookingClick()
        {
            Agentreset();
            ClearPreviousBooking();
            ApplyColorCode();
            // Focus goes to the to-city box, so typing goes straight into its search.
            cmb_tocity.Focus();
        }

        /// <summary>
        /// Looks the booking slip of the PNR up and shows its action panel; with p_Show the slip
        /// panel is shown as well. A PNR with no booking resets the slip view.
        /// </summary>
        private void SearchSlips(int p_PNRNo, bool p_Show)
        {
            DataTable dtSlip = ITSBGW.FetchAllBookingDataByPNRNO(p_PNRNo, AppShared.Agent_ID);
            if (dtSlip.Rows.Count == 0)
            {
                ResetSlipView();
                return;
            }
            // mPNRNo is set before LoadBookingByPNR, which is given only the BP_Status of the
            // first row, not the PNR.
            mPNRNo = p_PNRNo.ToString();
            LoadBookingByPNR(AppShared.ConvertToInt32(dtSlip.Rows[0]["BP_Status"]));
            // With p_Show false the slip panel is hidden, even if it was showing before.
            pnl_LoungeingBookingSlip.Visible = p_Show;
        }

        /// <summary>
        /// Voids a wrongly issued booking slip: the whole PNR is cancelled with no cancellation
        /// amount (CancelPNR); true when the gateway cancelled it.
        /// </summary>
        private bool DeleteBookingFunc(int p_PNRNo)
        {
            // When the cancel fails, neither the slip view nor the seat colours are touched.
            bool isDeleted = CancelPNR(p_PNRNo);
            if (isDeleted)
            {
                ResetSlipView();
                ApplyColorCode();
            }
            return isDeleted;
        }

        /// <summary>
        /// Empties the slip search: the PNR box and the action panel.
        /// </summary>
        private void ResetSlipView()
        {
            txt_onlyPNR.Text = "";
            // Removes every control from the action panel before hiding it, so the next lookup
            // starts empty.
            pnlBookingActions.Controls.Clear();
            pnlBookingActions.Visible = false;
            txt_onlyPNR.Focus();
        }

        /// <summary>
        /// Keeps the current from- and to-city lists for the availability search (dtA, dtAA) and
        /// binds the kept lists back to the city boxes that are asked for.
        /// </summary>
        private void selectSaveCityForRouteTimeCountDT(bool p_BindFrom, bool p_BindTo)
        {
            // Only a table data source is copied; otherwise the previous dtA is kept. The copy
            // takes whatever table is bound now, so a list already narrowed by the keypress search
            // becomes the kept list.
            if (cmb_fcity.DataSource is DataTable)
            {
                dtA = ((DataTable)cmb_fcity.DataSource).Copy();
            }
            if (cmb_tocity.DataSource is DataTable)
            {
                dtAA = ((DataTable)cmb_tocity.DataSource).Copy();
            }
            // b is raised for the rebinding below and lowered once it is done.
            b = true;
            if (p_BindFrom)
            {
                cmb_fcity.DataSource = dtA;
            }
            if (p_BindTo)
            {
                cmb_tocity.DataSource = dtAA;
            }
            b = false;
        }

        /// <summary>
        /// Closes the availability panel and loads the services of the chosen cities.
        /// </summary>
        private void FetchAvailabilitiesClick()
        {
            pnl_goToFindAvailablities.Visible = false;
            // A city left on the "Not found" row passes id 0 here.
            LoadRouteTimes(AppShared.ConvertToInt32(cmb_fcity.SelectedValue), AppShared.ConvertToInt32(cmb_tocity.SelectedValue));
            cmb_RouteTimeCount.Focus();
        }

        /// <summary>
        /// Prints the ticket of the PNR in the slip box (the print also writes its PDF).
        /// </summary>
        private void AcrobatOKClick()
        {
            // The ITSMarkUp dialog is shown modally before printing; its result is not read.
            new ITSMarkUp().ShowDialog();
            // The PNR is taken from the slip search box as it stands when the button is clicked.
            PrintTickets(AppShared.ConvertToInt32(txt_onlyPNR.Text));
        }
        #endregion
    }
}
