/*
 * Handles the booking form's link-label clicks, field validation and seat-chart mouse events, plus
 * small helpers they call. Several handlers clear the shared flags isChartLoadPending and
 * c4fb1901ab4e3ba6ed6e65842a3a5087c and then put focus back on a combo box. Seat dragging is a
 * two-step exchange: seatName_MouseDown checks the pressed seat's colour and tag, records the
 * start seat, shows btnDragSeat over it and sets seatDragStarted; seatName_MouseUp does nothing
 * unless that flag is set, then records the end seat and moves btnDragSeat onto it. The date
 * handler clears route and order state and re-enables the booking inputs unless
 * suppressSelectionEvents is set.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Diagnostics;
using System.Net.NetworkInformation;
using CrystalDecisions.Windows.Forms;
using System.Security.Cryptography;






namespace GarlaNex
{
    public partial class DorveLin : Form
    {

        private void linkLabelCollection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // The link text is changed first and Application.DoEvents pumps the message queue, so
            // the new text is drawn before User_Collection runs on the UI thread; without it the
            // label would repaint only after that call returns.
            linkCollection.Text = Language.getMessage(29298);
            Application.DoEvents();
            User_Collection();
            Application.DoEvents();

            // Both flags are cleared only after User_Collection has returned, so the call sees
            // them as they were before the click.
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
            isChartLoadPending = false;

            cmb_tocity.Focus();
        }

        private void linkLabelUnlockForbidden_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Re-enables both seat-chart panels and the two other controls, then clears both
            // pending flags so the chart takes input again.
            c556e09a96607549be3b75c3d0fb6b39f.Enabled = true;
            pnlSeatChart1.Enabled = true;
            pnlSeatChart2.Enabled = true;
            c801eafa3c61961d37d2baa199745ff51.Enabled = true;

            isChartLoadPending = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;

            cmb_tocity.Focus();
            bool bool1;
            bool1 = this.Focus();
        }

        private void linkLabelWebStatistics_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // The statistics page is opened only when a secret key is set; otherwise an error is
            // shown and the pending flags are cleared, leaving the form ready for the next
            // booking.
            if (AppShared.SecretKey != "")
            {

                string s1 = System.Web.HttpUtility.UrlEncode(AppShared.EncryptString(AppShared.CurrentUserName, AppShared.SecretKey));
                string s2 = System.Web.HttpUtility.UrlEncode(AppShared.EncryptString(AppShared.CurrentUserPassword, AppShared.SecretKey));
                // The user name and password go into the address only in encrypted and URL-encoded
                // form, each after its own query text.
                string URLString = AppShared.DomainName + Language.getMessage(33756) + s1 + Language.getMessage(42006) + s2;
                // Process.Start with an address string hands it to the shell, which normally opens
                // it in the default browser.
                Process p = Process.Start(URLString);
            }
            else
            {
                ITSMessageBox.Show(Language.getMessage(29048), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isChartLoadPending = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                bool bool1;
                bool1 = cmb_tocity.Focus();
            }
        }

        private void linkLabelWebStatisticsForbidden_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnShowSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The expression is false, so the ticket details stay hidden;
            // PerformShowSearchingResultOnly also hides them, clears the grid and switches back to
            // Insert mode.
            grpTicketDetails.Visible = (0 != 0);
            PerformShowSearchingResultOnly();
            Application.DoEvents();
            bool bool1;
            bool1 = cmb_tocity.Focus();
        }

        private void linkLabelHideResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // PerformShowSearchingResultOnly hides the details group and sets Insert mode, then
            // the next line shows the group again (the expression is true), so the net effect is
            // an empty, visible details group in Insert mode.
            PerformShowSearchingResultOnly();
            grpTicketDetails.Visible = (1 != 0);
            RowDataCur.DataSource = null;
        }

        private void linkToChangeCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Acts only while a company filter is set: the filter is cleared, the link shows a
            // working message while cities and services are reloaded for the selected cities, and
            // then the link gets its final text and colour.
            if (AppShared.CM_CompanyIDCSV != "")
            {
                AppShared.CM_CompanyIDCSV = "";
                lnkCompanyFilter.Text = Language.getMessage(19342);
                Application.DoEvents();
                SeatFillup_For_DateChange(AppShared.ConvertToInt32(cmb_fcity.SelectedValue), AppShared.ConvertToInt32(cmb_tocity.SelectedValue));
                lnkCompanyFilter.Text = Language.getMessage(19340);
                lnkCompanyFilter.LinkColor = Color.LightYellow;
                // The filter is empty at this point, so PerformChangeColor picks LightYellow, the
                // same colour set on the line above.
                PerformChangeColor();
            }
            // Focus moves to the route-time combo whether or not a filter was cleared.
            bool bool1;
            bool1 = cmb_RouteTimeCount.Focus();
        }


        private void cmb_RouteTimeCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs only when the seat-count box is blank or holds one fixed message text, and only
            // when the route-time text lacks another message text; then a default text is filled
            // in unless the box's Tag equals a third message.
            if (t_NoOfSeats.Text.Trim() == Language.getMessage(3261) || t_NoOfSeats.Text.Trim() == "")
            {
                if (!cmb_RouteTimeCount.Text.ToString().Contains(Language.getMessage(48483)))
                {
                    if (AppShared.SafeString(t_NoOfSeats.Tag) == Language.getMessage(28739))
                        return;
                    t_NoOfSeats.Text = Language.getMessage(3247);
                }
            }
        }

        private void dtp_date_ValueChanged(System.Object sender, System.EventArgs e)
        {

            // Lets code change dtp_date without triggering the reset below.
            if (suppressSelectionEvents)
            {
                return;
            }

            int Day = 0;
            int Month = 0;
            int Year = 0;

            System.DateTime journeyDate;
            Day = dtp_date.Value.Day;
            Month = dtp_date.Value.Month;
            Year = dtp_date.Value.Year;

            selectedRouteVars.MainArragementID = 0;

            // Rebuilding the date from day, month and year drops the picker's time of day, so a
            // value at 14:30 becomes 00:00 of the same day before it is formatted.
            journeyDate = new DateTime(Year, Month, Day);
            // journeyDate is passed as the format's first argument, so the localized pattern
            // decides how the date appears.
            lblSelectedDate.Text = string.Format(Language.getMessage(45410), journeyDate);

            // Stop, order and chart state from the previous date is cleared so none of it carries
            // over to the new journey date.
            hasStopBookings = false;
            stopCityID = 0;
            isChartLoadPending = false;
            isOrderLoaded = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;

            // Re-enables the city, date, service and seat-count inputs that may have been locked.
            ToogleControlsHabilty(true);

            routeTimeSyncPending = false;
        }

        private void panel8_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // The empty-field check runs only while the flag is false.
            if (!c4fb1901ab4e3ba6ed6e65842a3a5087c)
            {
                TextBox txtPassedControl;
                string ControlName;
                txtPassedControl = sender as TextBox;
                // The sender is taken to be a TextBox, and its Tag holds the field name shown in
                // the message.
                ControlName = AppShared.SafeString(txtPassedControl.Tag);
                // Whitespace-only text counts as empty; the text is then selected in full and the
                // box refocused so the user can type straight over it.
                if (txtPassedControl.Text.Trim() == "")
                {
                    ITSMessageBox.Show(Language.getMessage(29300) + ControlName + Language.getMessage(26996), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    txtPassedControl.SelectionStart = 0;
                    txtPassedControl.SelectionLength = txtPassedControl.Text.Length;
                    bool bool1;
                    bool1 = txtPassedControl.Focus();
                }
            }
        }

        private void groupBoxControlInOutPerson_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void seatName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Only the left button starts a drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Button btnPassedControl;
                btnPassedControl = sender as Button;
                // In VIEW mode the user must confirm leaving the displayed ticket; Yes switches
                // back to Insert mode via PerformShowSearchingResultOnly, No focuses the phone
                // field and stops.
                if ((currentTransactionType == AppShared.TransactionType.VIEW))
                {
                    ITSMessageBox.DialogResult a = ITSMessageBox.Show(Language.getMessage(29343), AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.defaultButton1, ITSMessageBox.MessageIcon.Warning);

                    if (a == ITSMessageBox.DialogResult.Yes)
                    {
                        PerformShowSearchingResultOnly();
                    }
                    else
                    {
                        bool bool1;
                        bool1 = t_PhoneNumber.Focus();
                        return;
                    }
                }

                // Both arguments are false, so the seat panels are disabled and the drag copy
                // hidden before the pressed seat is checked.
                setAllMenu((0 == 1), (0 == 1));

                // A seat in the free chart colour or in lockedSeatColor is refused, and the
                // message names the seat by its trimmed text.
                if ((btnPassedControl.BackColor == AppShared.ChartSeatBackColor) || (btnPassedControl.BackColor == lockedSeatColor))
                {
                    ITSMessageBox.Show(Language.getMessage(29344) + btnPassedControl.Text.Trim() + Language.getMessage(26996), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                    setAllMenu((0 == 1), (0 == 1));
                }
                else
                {

                    // Only colours that GetSeatStatusCode maps to Green, NotAvailable or Reserved
                    // pass; any colour it does not list maps to Booked and is refused.
                    int seatStatusCode = GetSeatStatusCode(btnPassedControl.BackColor);

                    if (seatStatusCode != (int)seatColor.Green && seatStatusCode != (int)seatColor.NotAvailable && seatStatusCode != (int)seatColor.Reserved)
                    {
                        ITSMessageBox.Show(Language.getMessage(43807), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        bool bool1;
                        bool1 = cmb_tocity.Focus();
                        isChartLoadPending = false;
                        c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                        setAllMenu((0 == 1), (0 == 1));
                    }
                    else
                    {

                        // Three message texts are stripped from the button text so that only the
                        // bare seat label is kept as the drag start.
                        dragStartSeatText = btnPassedControl.Text;
                        dragStartSeatText = dragStartSeatText.Replace(Language.getMessage(5495), "");
                        dragStartSeatText = dragStartSeatText.Replace(Language.getMessage(43149), "");
                        dragStartSeatText = dragStartSeatText.Replace(Language.getMessage(24132), "");
                        // The Tag, with one message text removed, must parse as a double under the
                        // current culture, otherwise the drag is refused.
                        pnrSearchText = AppShared.SafeString(btnPassedControl.Tag);
                        pnrSearchText = pnrSearchText.Replace(Language.getMessage(43187), "");
                        if (!SafeDouble(pnrSearchText))
                        {
                            ITSMessageBox.Show(Language.getMessage(29345), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                            setAllMenu((0 == 1), (0 == 1));
                        }
                        else
                        {
                            
                            int n;
                            bool isNumeric = int.TryParse(pnrSearchText, out n);
                            int s;
                            if (isNumeric)
                            {
                                s = AppShared.ConvertToInt32(pnrSearchText);
                            }

                            // The seat number is the button name after its first three characters;
                            // a name like abc12 gives 12, and a name shorter than three characters
                            // throws.
                            dragStartSeatNo = ConvertToDouble(btnPassedControl.Name.Substring(3, (btnPassedControl.Name.Length - 3)));
                            // btnDragSeat copies the pressed seat's look and position and is
                            // brought to the front so it is drawn above the chart.
                            btnDragSeat.FlatStyle = btnPassedControl.FlatStyle;
                            btnDragSeat.Text = btnPassedControl.Text;
                            btnDragSeat.Location = btnPassedControl.Location;
                            btnDragSeat.Size = btnPassedControl.Size;
                            btnDragSeat.BackColor = btnPassedControl.BackColor;
                            btnDragSeat.ForeColor = btnPassedControl.ForeColor;
                            btnDragSeat.Visible = true;
                            btnDragSeat.BringToFront();
                            // Set last, after every check has passed; seatName_MouseUp acts only
                            // when this is true.
                            seatDragStarted = true;
                        }

                    }


                }
            }
        }

        private void seatName_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (seatDragStarted)
            {
                Button btnPassedControl;
                btnPassedControl = sender as Button;
                dragEndSeatText = btnPassedControl.Text;
                dragEndSeatTaken = false;
                // Any colour other than the free chart colour marks the end seat as taken.
                if ((btnPassedControl.BackColor != AppShared.ChartSeatBackColor))
                {
                    dragEndSeatTaken = true;
                }

                dragEndSeatNo = ConvertToDouble(btnPassedControl.Name.Substring(3, (btnPassedControl.Name.Length - 3)));

                btnDragSeat.Font = new System.Drawing.Font(Language.getMessage(24219), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
                btnDragSeat.ForeColor = System.Drawing.Color.AntiqueWhite;
                btnDragSeat.Text = dragEndSeatText;
                // The copy is placed one pixel right of the end seat and either 40 or 3 pixels
                // lower; a seat at (100, 200) gives (101, 240) when the flag is true and (101,
                // 203) otherwise.
                if ((c338108008e3e3bcf6bd9a623f735ffb0 == true))
                {
                    btnDragSeat.Location = new System.Drawing.Point((btnPassedControl.Location.X + 1), (btnPassedControl.Location.Y + 40));
                }
                else
                {
                    btnDragSeat.Location = new System.Drawing.Point((btnPassedControl.Location.X + 1), (btnPassedControl.Location.Y + 3));
                }

                btnDragSeat.Size = btnPassedControl.Size;
                btnDragSeat.BackColor = btnPassedControl.BackColor;
            }

        }

        /// <summary>
        /// Hides the search result (ticket details) and gives the screen back to booking.
        /// </summary>
        private void PerformShowSearchingResultOnly()
        {
            RowDataCur.DataSource = null;
            grpTicketDetails.Visible = false;
            currentTransactionType = AppShared.TransactionType.Insert;
        }

        /// <summary>
        /// Reloads the cities and services after the journey date or company filter changed.
        /// </summary>
        private void SeatFillup_For_DateChange(int p_FromCityID, int p_ToCityID)
        {
            GenerateDataFromXML();
            LoadServicesBetweenCities(p_FromCityID, p_ToCityID);
        }

        /// <summary>
        /// Colours the company-filter link by whether a company filter is set.
        /// </summary>
        private void PerformChangeColor()
        {
            lnkCompanyFilter.LinkColor = AppShared.CM_CompanyIDCSV != "" ? Color.Red : Color.LightYellow;
        }

        /// <summary>
        /// Enables or disables the booking inputs (cities, date, service, seats).
        /// </summary>
        private void ToogleControlsHabilty(bool p_Enable)
        {
            cmb_fcity.Enabled = p_Enable;
            cmb_tocity.Enabled = p_Enable;
            cmbJourneyDate.Enabled = p_Enable;
            cmb_RouteTimeCount.Enabled = p_Enable;
            t_NoOfSeats.Enabled = p_Enable;
        }

        /// <summary>
        /// Enables the seat-chart parts and shows or hides the dragged-seat copy.
        /// </summary>
        private void setAllMenu(bool p_EnableMenu, bool p_ShowDragSeat)
        {
            pnlSeatChart1.Enabled = p_EnableMenu;
            pnlSeatChart2.Enabled = p_EnableMenu;
            btnDragSeat.Visible = p_ShowDragSeat;
        }

        /// <summary>
        /// Seat status code of a seat colour.
        /// </summary>
        private int GetSeatStatusCode(Color p_SeatColor)
        {
            // Checks run in order and the first match wins; a colour matching none of the fields
            // falls through to Booked.
            if (p_SeatColor == AppShared.ChartSeatBackColor) return (int)seatColor.Green;
            if (p_SeatColor == LockedSeatColor || p_SeatColor == CompanyLockSeatColor || p_SeatColor == ITSLockSeatColor) return (int)seatColor.Reserved;
            if (p_SeatColor == NoSaleColor) return (int)seatColor.NotAvailable;
            return (int)seatColor.Booked;
        }

        /// <summary>
        /// double.TryParse uses the current culture and returns false for null, empty or
        /// non-numeric text, so no exception reaches the caller.
        /// </summary>
        private bool SafeDouble(string p_Value)
        {
            double d;
            return double.TryParse(p_Value, out d);
        }

        private double ConvertToDouble(string p_Value)
        {
            return AppShared.ConvertToDouble(p_Value);
        }
    }

    /// <summary>
    /// Seat status codes of the seat chart.
    /// </summary>
    public enum seatColor
    {
        /// <summary>
        /// GetSeatStatusCode returns these values cast to int, and seatName_MouseDown compares
        /// those ints against the casts of the same members.
        /// </summary>
        Green = 0,
        Reserved = 1,
        NotAvailable = 2,
        Booked = 3
    }
}
