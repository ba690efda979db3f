/*
 * Applies a color theme to the booking form's panels, labels, group boxes, combo boxes and text
 * boxes from a set of color strings, and stores several of the resulting colors in AppShared
 * fields. LoadFormTheme turns each string into a Color through StringToColor, which hands the work
 * to GetColorFromString. The order of assignments matters: many controls copy a color already
 * placed on another control (pnlHeader, label45, label50, cmb_fcity), so that source control must
 * be set first. AppShared.Theme_Id picks fixed colors for particular themes on top of the passed
 * values. Any exception is logged through AppShared.ErrorLog, and the remaining assignments are
 * skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// The two locals backColor and foreColor are reused section by section, so the color a
        /// line applies is whichever StringToColor result was stored in them most recently above
        /// it. Nothing is returned; the result is the new control colors plus the values written to
        /// AppShared.
        /// </summary>
        private void LoadFormTheme(string headerBackColor, string panelBackColor, string journeyBackColor, string journeyForeColor, string borderColor, string groupBackColor, string buttonForeColor, string buttonBackColor, string labelForeColor, string groupForeColor, string footerForeColor, string highlightBackColor, string highlightForeColor, string searchForeColor, string searchBackColor, string titleForeColor)
        {
            // Both start as the empty Color and are always overwritten by a StringToColor call
            // before they are first read.
            Color backColor = new Color();
            Color foreColor = new Color();
            // One try covers the whole method. If a conversion or control access throws partway
            // through, controls set before that point keep their new colors and all later controls
            // keep their previous ones.
            try
            {
                backColor = StringToColor(headerBackColor);
                this.pnlHeader.BackColor = backColor;
                // Theme 5 keeps the search panel white. Every other theme gives it the header
                // color.
                if (AppShared.Theme_Id == 5)
                {
                    this.pnlSearch.BackColor = Color.White;
                }
                else
                {
                    this.pnlSearch.BackColor = backColor;
                }
                AppShared.SearchBackColor = backColor;
                // These copy pnlHeader.BackColor, which was set just above, so they always match
                // the header color.
                this.panel2.BackColor = this.pnlHeader.BackColor;
                this.dgvBookings.BackgroundColor = this.pnlHeader.BackColor;
                this.pnlFooter.BackColor = backColor;
                // For theme 5 the group box colors in AppShared are left with whatever value they
                // already had. For theme 6 they are set here and then replaced with the group
                // color further down.
                if (AppShared.Theme_Id != 5)
                {
                    AppShared.GroupBoxFromBackColor = backColor;
                    AppShared.GroupBoxToBackColor = backColor;
                }
                foreColor = StringToColor(titleForeColor);
                this.lblTitle.ForeColor = foreColor;
                // The subtitle's text color copies lblCaption's current ForeColor. This method
                // never sets that, so it comes from the value lblCaption already holds.
                this.lblSubTitle.ForeColor = this.lblCaption.ForeColor;
                this.lblSubTitle.BackColor = backColor;
                foreColor = StringToColor(searchForeColor);
                backColor = StringToColor(searchBackColor);
                // Only the search foreground is stored in AppShared here. The search background
                // was already stored as the header color above.
                AppShared.SearchForeColor = foreColor;
                // From here until the journey section, backColor is the panel color. panel8,
                // panel9 and both AppShared panel fields get the same value.
                backColor = StringToColor(panelBackColor);
                this.panel8.BackColor = backColor;
                this.panel9.BackColor = backColor;
                AppShared.PanelFromBackColor = backColor;
                AppShared.PanelToBackColor = backColor;
                backColor = StringToColor(journeyBackColor);
                this.pnlJourney.BackColor = backColor;
                // The journey labels share pnlJourney's background, but their text is always
                // Turquoise, whatever the theme.
                foreColor = StringToColor(journeyForeColor);
                this.lblJourneyFrom.BackColor = backColor;
                this.lblJourneyTo.BackColor = backColor;
                this.lblJourneyDate.BackColor = backColor;
                this.lblJourneyFrom.ForeColor = Color.Turquoise;
                this.lblJourneyTo.ForeColor = Color.Turquoise;
                this.lblJourneyDate.ForeColor = Color.Turquoise;
                // From here on, backColor holds the group color. The label backgrounds, the
                // label42 to label44 copies and panel1 further down all rely on this value.
                backColor = StringToColor(groupBackColor);
                this.pnlBooking.BackColor = backColor;
                this.pnlSeats.BackColor = backColor;
                this.pnlFare.BackColor = backColor;
                this.pnlAllPax.BackColor = backColor;
                this.pnlContact.BackColor = backColor;
                this.pnlPayment.BackColor = backColor;
                this.pnlPax.BackColor = backColor;
                this.pnlSummary.BackColor = backColor;
                // For theme 6 this overwrites the header color stored in the group box fields
                // earlier, so theme 6 ends with the group color there.
                if (AppShared.Theme_Id == 6)
                {
                    AppShared.GroupBoxFromBackColor = backColor;
                    AppShared.GroupBoxToBackColor = backColor;
                }
                this.grpPassenger.BackColor = backColor;
                this.groupBox1.BackColor = backColor;
                this.groupBox2.BackColor = backColor;
                this.groupBox3.BackColor = backColor;
                this.groupBox4.BackColor = backColor;
                this.groupBox5.BackColor = backColor;
                this.groupBox6.BackColor = backColor;
                this.groupBox7.BackColor = backColor;
                this.groupBox8.BackColor = backColor;
                this.groupBox9.BackColor = backColor;
                this.groupBox10.BackColor = backColor;
                this.groupBox11.BackColor = backColor;
                // FormBackColor records the group color. The form's own BackColor is set later
                // from panelBackColor.
                AppShared.FormBackColor = backColor;
                // The group foreground is applied to all twelve group boxes here. Further down,
                // pnlBooking and every group box except groupBox5 have their text color replaced
                // with the header color, so groupBox5 is the only one left with groupForeColor.
                foreColor = StringToColor(groupForeColor);
                this.grpPassenger.ForeColor = foreColor;
                this.groupBox1.ForeColor = foreColor;
                this.groupBox2.ForeColor = foreColor;
                this.groupBox3.ForeColor = foreColor;
                this.groupBox4.ForeColor = foreColor;
                this.groupBox5.ForeColor = foreColor;
                this.groupBox6.ForeColor = foreColor;
                this.groupBox7.ForeColor = foreColor;
                this.groupBox8.ForeColor = foreColor;
                this.groupBox9.ForeColor = foreColor;
                this.groupBox10.ForeColor = foreColor;
                this.groupBox11.ForeColor = foreColor;
                // label1 through label39 and linkCollection take the label text color. Some of
                // them are overridden below with fixed colors.
                foreColor = StringToColor(labelForeColor);
                this.label1.ForeColor = foreColor;
                this.label2.ForeColor = foreColor;
                this.linkCollection.ForeColor = foreColor;
                this.label3.ForeColor = foreColor;
                this.label4.ForeColor = foreColor;
                this.label5.ForeColor = foreColor;
                this.label6.ForeColor = foreColor;
                this.label7.ForeColor = foreColor;
                this.label8.ForeColor = foreColor;
                this.label9.ForeColor = foreColor;
                this.label10.ForeColor = foreColor;
                this.label11.ForeColor = foreColor;
                this.label12.ForeColor = foreColor;
                this.label13.ForeColor = foreColor;
                this.label14.ForeColor = foreColor;
                this.label15.ForeColor = foreColor;
                this.label16.ForeColor = foreColor;
                this.label17.ForeColor = foreColor;
                this.label18.ForeColor = foreColor;
                this.label19.ForeColor = foreColor;
                this.label20.ForeColor = foreColor;
                this.label21.ForeColor = foreColor;
                this.label22.ForeColor = foreColor;
                this.label23.ForeColor = foreColor;
                this.label24.ForeColor = foreColor;
                this.label25.ForeColor = foreColor;
                this.label26.ForeColor = foreColor;
                this.label27.ForeColor = foreColor;
                this.label28.ForeColor = foreColor;
                this.label29.ForeColor = foreColor;
                this.label30.ForeColor = foreColor;
                this.label31.ForeColor = foreColor;
                this.label32.ForeColor = foreColor;
                this.label33.ForeColor = foreColor;
                this.label34.ForeColor = foreColor;
                this.label35.ForeColor = foreColor;
                this.label36.ForeColor = foreColor;
                this.label37.ForeColor = foreColor;
                this.label38.ForeColor = foreColor;
                this.label39.ForeColor = foreColor;
                // label42 to label49 use the header background as their text color. label45 is set
                // first because the rest copy its ForeColor, so it must come before them.
                this.label42.ForeColor = this.pnlHeader.BackColor;
                this.label43.ForeColor = this.pnlHeader.BackColor;
                this.label44.ForeColor = this.pnlHeader.BackColor;
                this.label45.ForeColor = this.pnlHeader.BackColor;
                this.label46.ForeColor = this.label45.ForeColor;
                this.label47.ForeColor = this.label45.ForeColor;
                this.label42.ForeColor = this.label45.ForeColor;
                this.label43.ForeColor = this.label45.ForeColor;
                this.label44.ForeColor = this.label45.ForeColor;
                this.label48.ForeColor = this.label45.ForeColor;
                this.label49.ForeColor = this.label45.ForeColor;
                // This replaces the label color given to linkCollection above with Red.
                this.linkCollection.ForeColor = Color.Red;
                // label53 to label56 get the label color here, but every branch of the theme
                // switch below overwrites their ForeColor.
                this.label53.ForeColor = foreColor;
                this.label54.ForeColor = foreColor;
                this.label55.ForeColor = foreColor;
                this.label56.ForeColor = foreColor;
                // AppShared.LabelForColor records the parsed labelForeColor.
                AppShared.LabelForColor = foreColor;
                // backColor is still the group color here, so these labels blend into the group
                // panels they sit on.
                this.label49.BackColor = backColor;
                this.label1.BackColor = backColor;
                this.label2.BackColor = backColor;
                this.linkCollection.BackColor = backColor;
                this.label3.BackColor = backColor;
                this.label4.BackColor = backColor;
                this.label5.BackColor = backColor;
                this.label6.BackColor = backColor;
                this.label7.BackColor = backColor;
                this.label8.BackColor = backColor;
                this.label9.BackColor = backColor;
                this.label10.BackColor = backColor;
                this.label11.BackColor = backColor;
                this.label12.BackColor = backColor;
                this.label13.BackColor = backColor;
                this.label14.BackColor = backColor;
                this.label15.BackColor = backColor;
                this.label16.BackColor = backColor;
                this.label23.BackColor = backColor;
                this.label24.BackColor = backColor;
                this.label48.BackColor = backColor;
                this.label25.BackColor = backColor;
                this.label26.BackColor = backColor;
                this.label27.BackColor = backColor;
                this.label28.BackColor = backColor;
                this.label29.BackColor = backColor;
                this.label30.BackColor = backColor;
                this.label31.BackColor = backColor;
                this.label45.BackColor = backColor;
                this.label34.BackColor = backColor;
                this.label46.BackColor = backColor;
                this.label47.BackColor = backColor;
                this.label35.BackColor = backColor;
                this.label37.BackColor = backColor;
                this.label38.BackColor = backColor;
                this.label39.BackColor = backColor;
                // label42 takes pnlBooking's back color and label43/label44 copy label45's back
                // color. Both hold the group color by this point, so all three match.
                this.label42.BackColor = this.pnlBooking.BackColor;
                this.label43.BackColor = this.label45.BackColor;
                this.label44.BackColor = this.label45.BackColor;
                // label50 is set first, and label51 to label56 copy it. Theme 7 gives them the
                // header color; every other theme gives them panel8's color, which is the panel
                // color.
                if (AppShared.Theme_Id == 7)
                {
                    this.label50.BackColor = this.pnlHeader.BackColor;
                    this.label51.BackColor = this.label50.BackColor;
                    this.label52.BackColor = this.label50.BackColor;
                    this.label53.BackColor = this.label50.BackColor;
                    this.label54.BackColor = this.label50.BackColor;
                    this.label55.BackColor = this.label50.BackColor;
                    this.label56.BackColor = this.label50.BackColor;
                }
                else
                {
                    this.label50.BackColor = this.panel8.BackColor;
                    this.label51.BackColor = this.label50.BackColor;
                    this.label52.BackColor = this.label50.BackColor;
                    this.label53.BackColor = this.label50.BackColor;
                    this.label54.BackColor = this.label50.BackColor;
                    this.label55.BackColor = this.label50.BackColor;
                    this.label56.BackColor = this.label50.BackColor;
                }
                // Text color for label50 to label56 is chosen by theme. Themes 0 and 8 get Yellow,
                // 9 to 13 get Crimson, and any other theme gets Black. For example, Theme_Id 11
                // gives all seven labels Crimson.
                if (AppShared.Theme_Id == 0 || AppShared.Theme_Id == 8)
                {
                    this.label50.ForeColor = Color.Yellow;
                    this.label51.ForeColor = this.label50.ForeColor;
                    this.label52.ForeColor = this.label50.ForeColor;
                    this.label53.ForeColor = this.label50.ForeColor;
                    this.label54.ForeColor = this.label50.ForeColor;
                    this.label55.ForeColor = this.label50.ForeColor;
                    this.label56.ForeColor = this.label50.ForeColor;
                }
                else if (AppShared.Theme_Id == 9 || AppShared.Theme_Id == 10 || AppShared.Theme_Id == 11 || AppShared.Theme_Id == 12 || AppShared.Theme_Id == 13)
                {
                    this.label50.ForeColor = Color.Crimson;
                    this.label51.ForeColor = this.label50.ForeColor;
                    this.label52.ForeColor = this.label50.ForeColor;
                    this.label53.ForeColor = this.label50.ForeColor;
                    this.label54.ForeColor = this.label50.ForeColor;
                    this.label55.ForeColor = this.label50.ForeColor;
                    this.label56.ForeColor = this.label50.ForeColor;
                }
                else
                {
                    this.label50.ForeColor = Color.Black;
                    this.label51.ForeColor = this.label50.ForeColor;
                    this.label52.ForeColor = this.label50.ForeColor;
                    this.label53.ForeColor = this.label50.ForeColor;
                    this.label54.ForeColor = this.label50.ForeColor;
                    this.label55.ForeColor = this.label50.ForeColor;
                    this.label56.ForeColor = this.label50.ForeColor;
                }
                // The footer panel uses the group color with footerForeColor text. label40 and
                // label41 share the group background.
                this.panel1.BackColor = backColor;
                foreColor = StringToColor(footerForeColor);
                this.panel1.ForeColor = foreColor;
                this.label40.BackColor = backColor;
                this.label41.BackColor = backColor;
                foreColor = StringToColor(labelForeColor);
                // The button colors are only stored in AppShared. No control on this form is given
                // them here.
                backColor = StringToColor(buttonBackColor);
                AppShared.ButtonBackColor = backColor;
                foreColor = StringToColor(buttonForeColor);
                AppShared.ButtonForeColor = foreColor;
                // panelBackColor is parsed again because backColor now holds the button color.
                this.BackColor = StringToColor(panelBackColor);
                // These controls get the header background as their text color, replacing the
                // group foreground set earlier. groupBox5 is not in this list.
                this.pnlBooking.ForeColor = this.pnlHeader.BackColor;
                this.grpPassenger.ForeColor = this.pnlHeader.BackColor;
                this.groupBox2.ForeColor = this.pnlHeader.BackColor;
                this.groupBox3.ForeColor = this.pnlHeader.BackColor;
                this.groupBox4.ForeColor = this.pnlHeader.BackColor;
                this.groupBox6.ForeColor = this.pnlHeader.BackColor;
                this.groupBox7.ForeColor = this.pnlHeader.BackColor;
                this.groupBox8.ForeColor = this.pnlHeader.BackColor;
                this.groupBox9.ForeColor = this.pnlHeader.BackColor;
                this.groupBox10.ForeColor = this.pnlHeader.BackColor;
                this.groupBox11.ForeColor = this.pnlHeader.BackColor;
                this.groupBox1.ForeColor = this.pnlHeader.BackColor;
                // label4 is moved from the label styling to header background with Yellow text.
                // label57 and label58 get header background with White text.
                this.panel3.BackColor = this.pnlHeader.BackColor;
                this.label4.BackColor = this.pnlHeader.BackColor;
                this.label4.ForeColor = Color.Yellow;
                this.label57.BackColor = this.pnlHeader.BackColor;
                this.label57.ForeColor = Color.White;
                this.label58.BackColor = this.pnlHeader.BackColor;
                this.label58.ForeColor = Color.White;
                // label26 and label27 end with Red text, replacing the label color given above.
                this.label26.ForeColor = Color.Red;
                this.label27.ForeColor = Color.Red;
                // Themes 15 and 16 give the report links DarkGray, and themes 0 and 17 to 21 give
                // them Gray. Any other theme leaves their current color unchanged.
                if (AppShared.Theme_Id == 15 || AppShared.Theme_Id == 16)
                {
                    this.linkCollectionReports.ForeColor = Color.DarkGray;
                    this.linkBookingReports.ForeColor = Color.DarkGray;
                }
                else if (AppShared.Theme_Id == 0 || AppShared.Theme_Id == 17 || AppShared.Theme_Id == 18 || AppShared.Theme_Id == 19 || AppShared.Theme_Id == 20 || AppShared.Theme_Id == 21)
                {
                    this.linkCollectionReports.ForeColor = Color.Gray;
                    this.linkBookingReports.ForeColor = Color.Gray;
                }
                // cmb_fcity's background is chosen from the AppShared theme constants. If no
                // branch matches, it keeps its current color. The controls below all copy it, so
                // this choice has to be made before them.
                if (AppShared.Theme_Id == AppShared.THEME_DEFAULT)
                {
                    this.cmb_fcity.BackColor = Color.FromArgb(192, 192, 255);
                }
                else if (AppShared.Theme_Id == AppShared.THEME_akashWhite || AppShared.Theme_Id == AppShared.THEME_AshanBlack || AppShared.Theme_Id == AppShared.THEME_LaWhite)
                {
                    this.cmb_fcity.BackColor = Color.WhiteSmoke;
                }
                else if (AppShared.Theme_Id == 0)
                {
                    this.cmb_fcity.BackColor = Color.FromArgb(192, 192, 255);
                }
                else if (AppShared.Theme_Id == AppShared.THEME_AshanWhite)
                {
                    this.cmb_fcity.BackColor = Color.FromArgb(192, 192, 255);
                }
                else if (AppShared.Theme_Id == AppShared.THEME_LaBlack)
                {
                    this.cmb_fcity.BackColor = Color.FromArgb(192, 192, 255);
                }
                // The other input controls (city, date, route, type, report, remarks, booking
                // dates and email) follow whatever background cmb_fcity ended with.
                this.cmb_tocity.BackColor = this.cmb_fcity.BackColor;
                this.cmbJourneyDate.BackColor = this.cmb_fcity.BackColor;
                this.cmb_RouteTimeCount.BackColor = this.cmb_fcity.BackColor;
                this.cmb_btype.BackColor = this.cmb_fcity.BackColor;
                this.cmb_Reports.BackColor = this.cmb_fcity.BackColor;
                this.textBox6.BackColor = this.cmb_fcity.BackColor;
                this.textBox7.BackColor = this.cmb_fcity.BackColor;
                this.textBox9.BackColor = this.cmb_fcity.BackColor;
                this.txt_chkRemk.BackColor = this.cmb_fcity.BackColor;
                this.TxtBkDt.BackColor = this.cmb_fcity.BackColor;
                this.TxtBkDt_To.BackColor = this.cmb_fcity.BackColor;
                this.dat_chkDt.BackColor = this.cmb_fcity.BackColor;
                this.txt_lemail.BackColor = this.cmb_fcity.BackColor;
                // comboBox1 ignores the cmb_fcity choice and uses the header background with
                // Yellow text.
                this.comboBox1.BackColor = this.pnlHeader.BackColor;
                this.comboBox1.ForeColor = Color.Yellow;
                // The seat map gets a 3D border and the group color through pnlBooking.
                this.pnlSeatMap.BorderStyle = BorderStyle.Fixed3D;
                this.pnlSeatMap.BackColor = this.pnlBooking.BackColor;
                this.label59.BackColor = this.pnlHeader.BackColor;
                this.label60.BackColor = this.pnlHeader.BackColor;
                this.label59.ForeColor = Color.Yellow;
                this.label60.ForeColor = Color.Yellow;
                this.label61.BackColor = this.pnlHeader.BackColor;
                this.label61.ForeColor = Color.Yellow;
                // Only one passenger panel is styled. pnlAllPax is chosen when chkAllPax is
                // checked or the agent setting OS_AllowToFetchAllPaxDetail is true; otherwise
                // pnlPax. Controls lists only direct children, so TextBoxes nested inside another
                // container in the panel keep their colors.
                if (this.chkAllPax.Checked || this.agentSettings.OS_AllowToFetchAllPaxDetail)
                {
                    foreach (Control paxControl in this.pnlAllPax.Controls)
                    {
                        if (paxControl is TextBox)
                        {
                            (paxControl as TextBox).BackColor = Color.White;
                            (paxControl as TextBox).ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    foreach (Control paxControl in this.pnlPax.Controls)
                    {
                        if (paxControl is TextBox)
                        {
                            (paxControl as TextBox).BackColor = Color.White;
                            (paxControl as TextBox).ForeColor = Color.Black;
                        }
                    }
                }
                // Only Labels directly inside grpPassenger are changed. Names are matched without
                // regard to case because both sides are uppercased.
                foreach (Control passengerControl in this.grpPassenger.Controls)
                {
                    if (!(passengerControl is Label))
                    {
                        continue;
                    }
                    // Any name containing "LBL_" also contains "L_", so such labels pass both
                    // checks. For example, "lbl_Seat" becomes "LBL_SEAT" and gets height 25 and
                    // width 130. "l_Fare" matches only the second check, so only its width is set.
                    if (passengerControl.Name.ToUpper().Contains("lbl_".ToUpper()))
                    {
                        passengerControl.BackColor = this.pnlHeader.BackColor;
                        passengerControl.Height = 25;
                        (passengerControl as Label).BorderStyle = BorderStyle.FixedSingle;
                    }
                    // Labels matching here get the header background, a fixed width of 130 and a
                    // single-line border.
                    if (passengerControl.Name.ToUpper().Contains("l_".ToUpper()))
                    {
                        passengerControl.BackColor = this.pnlHeader.BackColor;
                        passengerControl.Width = 130;
                        (passengerControl as Label).BorderStyle = BorderStyle.FixedSingle;
                    }
                }
                // Only Labels in panel8 whose Text is exactly "Origin" or "Destination" are
                // recolored; the comparison is case-sensitive. Theme 17 gives them Yellow, theme
                // 20 White, and any other theme Black.
                foreach (Control cityControl in this.panel8.Controls)
                {
                    if (!(cityControl is Label))
                    {
                        continue;
                    }
                    if ((cityControl as Label).Text != "Origin" && (cityControl as Label).Text != "Destination")
                    {
                        continue;
                    }
                    Label cityLabel = cityControl as Label;
                    if (AppShared.Theme_Id == 17)
                    {
                        cityLabel.ForeColor = Color.Yellow;
                    }
                    else if (AppShared.Theme_Id == 20)
                    {
                        cityLabel.ForeColor = Color.White;
                    }
                    else
                    {
                        cityLabel.ForeColor = Color.Black;
                    }
                }
                // Every Label directly inside pnlRoute is recolored by theme. Theme 17 gives
                // WhiteSmoke, theme 20 White, and any other theme Black.
                foreach (Control routeControl in this.pnlRoute.Controls)
                {
                    if (!(routeControl is Label))
                    {
                        continue;
                    }
                    Label routeLabel = routeControl as Label;
                    if (AppShared.Theme_Id == 17)
                    {
                        routeLabel.ForeColor = Color.WhiteSmoke;
                    }
                    else if (AppShared.Theme_Id == 20)
                    {
                        routeLabel.ForeColor = Color.White;
                    }
                    else
                    {
                        routeLabel.ForeColor = Color.Black;
                    }
                }
                // Both panels lose their borders whatever the theme.
                this.panel8.BorderStyle = BorderStyle.None;
                this.pnlRoute.BorderStyle = BorderStyle.None;
                // The route title gets Black for theme 15, White for theme 20 and DarkBlue for any
                // other theme.
                if (AppShared.Theme_Id == 15)
                {
                    this.lblRouteTitle.ForeColor = Color.Black;
                }
                else if (AppShared.Theme_Id == 20)
                {
                    this.lblRouteTitle.ForeColor = Color.White;
                }
                else
                {
                    this.lblRouteTitle.ForeColor = Color.DarkBlue;
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged with a fixed prefix and not rethrown, so the
                // form keeps running with whatever colors were applied before the failure.
                AppShared.ErrorLog("Form != LoadFormTheme !" + ex.ToString());
            }
        }

        /// <summary>
        /// Passes the string straight to GetColorFromString and returns its result. LoadFormTheme
        /// calls it for every color it converts, so an exception thrown from it ends the theming
        /// pass through the catch in LoadFormTheme.
        /// </summary>
        private Color StringToColor(string colorString)
        {
            return GetColorFromString(colorString);
        }
    }
}
