/*
 * Handles the mouse, keyboard and click events of the reservation form's route-time buttons,
 * action buttons and ticket grid. For a route-time button that has a Tag, the hover tooltip is
 * built from the rows of c82e5ecbadfcc3b7cb3896259300c7686 that match the ID in the Tag. The
 * booking-type, route-filter and balance buttons fetch data through ITSBGW. They show the result
 * in the ticket grid or in modal dialogs, pumping messages with Application.DoEvents so the form
 * repaints between blocking calls. The grid's mouse-move handler sets a hand cursor that
 * RowDataCurResetControl later clears. Several handlers also reset isChartLoadPending and
 * c4fb1901ab4e3ba6ed6e65842a3a5087c and return focus to a known control.
 */
namespace GarlaNex
{
    #region Using Directives...

    using System;
    using System.Data;
    using System.Windows.Forms;

    #endregion

    public partial class DorveLin : Form
    {
        /// <summary>
        /// Builds the hover tooltip of a route-time button. An empty Tag gives the bare route time.
        /// Otherwise the Tag, minus any "RTM ID:" prefix, selects rows by RTM_RouteTimeMapID, and
        /// each matching row adds a block of lines to the tooltip.
        /// </summary>
        private void queryTool_MouseMove(object sender, EventArgs e)
        {
            // The handler must be wired only to Button controls, because this cast runs before the
            // try block.
            Button l_btn = (Button)sender;

            bool l_bShowMemberName = false;
            RowDataCurResetControl();
            this.Cursor = Cursors.Default;

            // An empty Tag means no booking detail: the tooltip shows only the button's time text,
            // and the Info icon is set on this path only.
            if (AppShared.SafeString(l_btn.Tag) == "")
            {
                this.sharedToolTip.ToolTipTitle = "Route Time";
                this.sharedToolTip.ToolTipIcon = ToolTipIcon.Info;
                this.sharedToolTip.SetToolTip(l_btn, GetRouteTimeToolTipText(l_btn));
                return;
            }

            try
            {
                string l_sCurTag = AppShared.SafeString(l_btn.Tag);
                if (l_sCurTag == "" || l_sCurTag == null)
                    return;

                // A Tag such as "RTM ID:123" becomes "123". That text is put unquoted into the
                // numeric filter expression "RTM_RouteTimeMapID = 123 ".
                l_sCurTag = l_sCurTag.Replace("RTM ID:", "");

                string l_sTime = l_btn.Text;

                string l_sTree = "";
                DataTable l_dtControlView = new DataTable();
                try
                {
                    // Filtering a copy leaves the source table's own DefaultView.RowFilter
                    // untouched. The second ToTable turns the filtered view into a table holding
                    // only the matching rows.
                    l_dtControlView = this.c82e5ecbadfcc3b7cb3896259300c7686.DefaultView.ToTable();
                    l_dtControlView.DefaultView.RowFilter = "RTM_RouteTimeMapID = " + l_sCurTag + " ";
                    l_dtControlView = l_dtControlView.DefaultView.ToTable();
                }
                catch
                {
                }

                if (l_dtControlView != null)
                {
                    // The "Route Timing Details" heading is added once, and only when at least one
                    // row matched.
                    if (l_dtControlView.Rows.Count > 0)
                    {
                        if (l_sTree == "")
                        {
                            l_sTree = "Route Timing Details";
                            l_sTree += Environment.NewLine;
                        }
                    }

                    // Each row adds, in order: the route line, an optional member line, the two
                    // registered values, counter, amount, licence, ticket, the JT value, boarding
                    // point, time, an optional WL line and the seat number.
                    for (int k = 0; k < l_dtControlView.Rows.Count; k++)
                    {
                        string l_sUpCounterName = "(" + l_dtControlView.Rows[k]["RouteTimeCounter"].ToString().Trim() + ")";

                        string l_sScheduleIdTime = l_dtControlView.Rows[k]["CurrentRegistered"].ToString().ToUpper();

                        string l_sScheduleIdWithoutTime = l_dtControlView.Rows[k]["MainRegistered"].ToString();

                        double l_dblAmount = AppShared.ConvertToDouble(l_dtControlView.Rows[k]["CurrentArrangedSeatTotalAmount"]);

                        string l_sMemberName = AppShared.SafeString(l_dtControlView.Rows[k]["MemberName"]);

                        // A "*" anywhere in the button text marks a member booking. It adds " *"
                        // after the route and allows the member line below.
                        l_bShowMemberName = l_btn.Text.Contains("*");

                        // With several rows, each route line is numbered, for example "1. FROM -
                        // TO" and then "2. FROM - TO". A single row gets an unnumbered route
                        // followed by an extra newline.
                        if (l_dtControlView.Rows.Count > 1)
                        {
                            if (l_sTree != "")
                            {
                                l_sTree += "\n";
                            }
                            string l_sMark = l_bShowMemberName ? " *" : "";
                            l_sTree = l_sTree + (k + 1) + ". " + l_dtControlView.Rows[k]["FromCityName"].ToString().ToUpper()
                                      + " - " + l_dtControlView.Rows[k]["ToCityName"].ToString().ToUpper() + l_sMark;
                        }
                        else
                        {
                            if (k != 0)
                            {
                                l_sTree += "\n";
                            }
                            string l_sMark = l_bShowMemberName ? " *" : "";
                            l_sTree = l_sTree + l_dtControlView.Rows[k]["FromCityName"].ToString().ToUpper()
                                      + " - " + l_dtControlView.Rows[k]["ToCityName"].ToString().ToUpper() + l_sMark;
                            if (k == 0)
                            {
                                l_sTree += Environment.NewLine;
                            }
                        }

                        // The member line needs both a non-empty name and the "*" mark on the
                        // button.
                        if (l_sMemberName != "")
                        {
                            if (l_bShowMemberName == true)
                            {
                                l_sTree = l_sTree + "\nMember : " + l_sMemberName + "\n";
                            }
                        }

                        if (l_sScheduleIdTime != "")
                        {
                            l_sTree = l_sTree + "\n" + l_sScheduleIdTime;
                        }
                        if (l_sScheduleIdWithoutTime != "")
                        {
                            l_sTree = l_sTree + "\n" + l_sScheduleIdWithoutTime;
                        }

                        // The counter name was wrapped in brackets and upper-cased, so it shows as
                        // "(NAME)".
                        l_sTree = l_sTree + Environment.NewLine + "\n" + l_sUpCounterName.ToUpper();

                        // The amount always shows two decimals, for example 450 becomes "450.00".
                        l_sTree = l_sTree + "\n" + l_dblAmount.ToString("0.00");

                        l_sTree = l_sTree + "\n" + l_dtControlView.Rows[k]["LicenceNo"].ToString().ToUpper();
                        l_sTree = l_sTree + "\n" + l_dtControlView.Rows[k]["TicketNo"].ToString().ToUpper();

                        try
                        {
                            // If CompanyCoulmn_31 parses as a date, it is shown after "JT" in
                            // dd-MMM-yy form plus the short time. If it does not parse, the catch
                            // appends the raw text instead.
                            DateTime ldt_SHORTTIME = System.Convert.ToDateTime(l_dtControlView.Rows[k]["CompanyCoulmn_31"].ToString());
                            l_sTree = l_sTree + Environment.NewLine + "\n" + "JT" + ldt_SHORTTIME.ToString("dd-MMM-yy") + " " + ldt_SHORTTIME.ToShortTimeString();
                        }
                        catch
                        {
                            l_sTree = l_sTree + Environment.NewLine + "\n" + "JT" + l_dtControlView.Rows[k]["CompanyCoulmn_31"].ToString();
                        }
                        l_sTree = l_sTree + Environment.NewLine + "\n(" + l_dtControlView.Rows[k]["BoardingPointName"].ToString().ToUpper() + ")";

                        l_sTree = l_sTree + "\n" + l_dtControlView.Rows[k]["RTM_Time"].ToString();

                        // WaitingList is read only when the column exists, so tables without it
                        // don't throw here. A blank value adds no line.
                        if (l_dtControlView.Columns.Contains("WaitingList"))
                        {
                            if (l_dtControlView.Rows[k]["WaitingList"].ToString().Trim() != "")
                            {
                                l_sTree = l_sTree + "\nWL" + l_dtControlView.Rows[k]["WaitingList"].ToString().Trim();
                            }
                        }

                        l_sTree = l_sTree + Environment.NewLine + "\n" + l_dtControlView.Rows[k]["PS_SeatNo"].ToString();

                        // A blank line separates row blocks; none follows the last block.
                        if (k != l_dtControlView.Rows.Count - 1)
                        {
                            l_sTree += Environment.NewLine;
                        }
                    }
                    // Only the title is set on this path, so the shared tooltip keeps whatever
                    // icon it had last.
                    this.sharedToolTip.ToolTipTitle = "Route Time";
                    this.sharedToolTip.SetToolTip(l_btn, l_sTree);
                }

            }
            catch (Exception ex)
            {
                // Any failure while building the text is logged, and the button keeps its previous
                // tooltip.
                AppShared.ErrorLog("ErrorReservation" + ex.ToString());
            }
        }

        /// <summary>
        /// Esc sets c4fb1901ab4e3ba6ed6e65842a3a5087c and moves focus to the to-city box. Space
        /// moves focus to the phone-number field.
        /// </summary>
        private void cmb_FromCity_KeyDown(object sender, KeyEventArgs e)
        {
            // The value 27 is Keys.Escape.
            if ((int)e.KeyCode == 27) // ESC Character Code..
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = true;

                this.cmb_tocity.Focus();
            }
            if (e.KeyCode == Keys.Space)
            {
                t_PhoneNumber.Focus();
            }
        }

        /// <summary>
        /// Opens the company information dialog modally. After it closes, the method returns focus
        /// to the to-city box and clears both flags.
        /// </summary>
        private void ShowCompanyInformation()
        {
            RowDataCurResetControl();

            ITSCompanyInformation l_ofrm_CompanyInfo = new ITSCompanyInformation();
            l_ofrm_CompanyInfo.StartPosition = FormStartPosition.CenterParent;
            // This Location is used only if StartPosition is switched to Manual.
            l_ofrm_CompanyInfo.Location = new System.Drawing.Point(300, 300);
            l_ofrm_CompanyInfo.ShowDialog();

            this.cmb_tocity.Focus();
            this.isChartLoadPending = false;
            this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
        }

        /// <summary>
        /// The button's Tag gives the booking type. Type 1 adds " - Booked" to the group box title,
        /// type 2 adds " - Phone Booking", and any other value adds nothing.
        /// </summary>
        private void btn_BookingType_Click(object sender, EventArgs e)
        {
            int l_iBookingType = AppShared.ConvertToInt32((sender as Button).Tag);
            PROP_CurBookingVars l_objBookingVars = GetSelectedRouteDetails();

            // The fetch is scoped to the currently selected route details and the current agent.
            // The journey date is passed as a "dd-MMM-yyyy" string.
            System.Data.DataTable l_dtTicketDetails = ITSBGW.FetchTicketDetailsByBookingType(
                l_objBookingVars.CM_CompanyID
                , l_objBookingVars.JM_JourneyStartDate.ToString("dd-MMM-yyyy")
                , l_objBookingVars.RM_RouteID
                , l_objBookingVars.RT_RouteTimeID
                , l_objBookingVars.MainArragementID
                , AppShared.Agent_ID
                , l_objBookingVars.RTM_FromCityID
                , l_iBookingType
                , l_objBookingVars.RTM_ISSameDay);
            // Lets the form repaint after the blocking fetch, before the title and grid change.
            Application.DoEvents();

            GroupBox l_grpTicketDetails = this.grpTicketDetails;
            string l_sTitle = "Ticket Details";
            string l_sBooked = l_iBookingType == 1 ? " - Booked" : "";
            string l_sPhone = l_iBookingType == 2 ? " - Phone Booking" : "";
            // For example, type 2 gives "Ticket Details - Phone Booking " with a trailing space.
            l_grpTicketDetails.Text = l_sTitle + l_sBooked + l_sPhone + " ";

            ShowBookings(l_dtTicketDetails);
            RowDataCurResetControl();
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the company filter and both flags before opening the route filter dialog. Cancel
        /// leaves the filter cleared and returns focus to the to-city box.
        /// </summary>
        private void btn_RouteFilter_Click(object sender, EventArgs e)
        {
            ClearRouteSelection();
            this.isChartLoadPending = false;
            this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;

            ITSRouteFilter l_ofrm = new ITSRouteFilter();
            if (l_ofrm.ShowDialog() == DialogResult.Cancel)
            {
                this.c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                this.isChartLoadPending = false;
                this.cmb_tocity.Focus();
                return;
            }

            Application.DoEvents();
            // Reloads the route times for the city pair now selected in the from-city and to-city
            // boxes.
            LoadRouteTimes(AppShared.ConvertToInt32(this.cmb_fcity.SelectedValue), AppShared.ConvertToInt32(this.cmb_tocity.SelectedValue));
            Application.DoEvents();

            // AcceptChanges sets every reloaded row to Unchanged before the count is shown. The
            // link then turns red and reads "Clear Filter".
            this.dtRouteTimes.AcceptChanges();
            this.lblRouteTimeCount.Text = "Count : " + this.dtRouteTimes.Rows.Count;
            this.lnkCompanyFilter.Text = "Clear Filter";
            this.lnkCompanyFilter.LinkColor = System.Drawing.Color.Red;
            this.cmb_RouteTimeCount.Focus();
        }

        /// <summary>
        /// Fetches the agent balance and the collection outstanding, and shows them together in the
        /// ITSAgentBALInfo dialog.
        /// </summary>
        private void btn_CheckBalance_Click(object sender, EventArgs e)
        {
            // The caption changes to "Please Wait" and is repainted by DoEvents before the two
            // blocking calls.
            this.txtBalanceCaption.Text = "Please Wait";
            Application.DoEvents();

            bool l_bExpressCounter = false;
            System.Data.DataTable l_dtAgentBalance = ITSBGW.CheckAgentBalance(
               AppShared.Company_Id
               , AppShared.Agent_ID
               , 0
               , out l_bExpressCounter);

            System.Data.DataTable l_dtColletionOutstanding;

            l_dtColletionOutstanding = ITSBGW.FetchCollectionByUser(AppShared.Agent_ID
                                                                               , AppShared.Branch_Id
                                                                               , AppShared.Branch_User_Id
                                                                               , AppShared.AgentBranchID
                                                                               , AppShared.AgentBranchUserID
                                                                               );

            // The two tables are named before they are added. These are the names under which they
            // sit in the DataSet passed to the dialog.
            l_dtAgentBalance.TableName = "PROC_ITSAPP_CalcBranchOSBalance";
            l_dtColletionOutstanding.TableName = "PROC_ITSAPP_FetchCollectionByUer";

            DataSet l_dsCollAndBalance = new DataSet();
            l_dsCollAndBalance.Tables.Add(l_dtAgentBalance);
            l_dsCollAndBalance.Tables.Add(l_dtColletionOutstanding);

            Application.DoEvents();

            this.txtBalanceCaption.Text = "Balance";

            ITSAgentBALInfo l_ofrm = new ITSAgentBALInfo(l_dsCollAndBalance);
            Application.DoEvents();
            l_ofrm.ShowDialog();
            this.t_NoOfSeats.Focus();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows a hand cursor over the Order, Main and Zkt columns. A negative ColumnIndex is the
        /// row-header column and is ignored.
        /// </summary>
        private void RowDataCur_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0)
                return;

            string l_sColumnHeaderText = this.RowDataCur.Columns[e.ColumnIndex].HeaderText;

            if (l_sColumnHeaderText == "Order" || l_sColumnHeaderText == "Main" || l_sColumnHeaderText == "Zkt")
            {
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Restores the arrow only when leaving those same three columns. Other places reset the
        /// cursor through RowDataCurResetControl.
        /// </summary>
        private void RowDataCur_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0)
                return;

            string l_sColumnHeaderText = this.RowDataCur.Columns[e.ColumnIndex].HeaderText;

            if (l_sColumnHeaderText == "Order" || l_sColumnHeaderText == "Main" || l_sColumnHeaderText == "Zkt")
            {
                this.Cursor = Cursors.Default;
            }
        }


        #region Ticket list helpers
        // The ticket grid and its group box are bookingGrid and bookingGroupBox.
        DataGridView RowDataCur { get { return bookingGrid; } }
        GroupBox grpTicketDetails { get { return bookingGroupBox; } }

        /// <summary>
        /// Puts the cursor back to the arrow after the ticket grid's action columns.
        /// </summary>
        private void RowDataCurResetControl()
        {
            // Both the grid cursor and the form cursor are reset, because CellMouseMove sets the
            // form's cursor rather than the grid's.
            this.RowDataCur.Cursor = Cursors.Default;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Tooltip text of a route-time button that carries no booking: its route time, without
        /// the member mark.
        /// </summary>
        private string GetRouteTimeToolTipText(Button l_btn)
        {
            // Drops the member mark and the surrounding spaces, so "21:15 *" becomes "21:15".
            return AppShared.SafeString(l_btn.Text).Replace("*", "").Trim();
        }

        /// <summary>
        /// Clears the company (route) filter of the seat chart and recolours its link.
        /// </summary>
        private void ClearRouteSelection()
        {
            // An empty CompanyIDCSV means no company filter. PerformChangeColor is then called to
            // recolour.
            AppShared.CM_CompanyIDCSV = "";
            PerformChangeColor();
        }

        /// <summary>
        /// Loads the services (route times) of the city pair into the route-time list.
        /// </summary>
        private void LoadRouteTimes(int p_FromCityID, int p_ToCityID)
        {
            // Forwards the city IDs unchanged to LoadServicesBetweenCities.
            LoadServicesBetweenCities(p_FromCityID, p_ToCityID);
        }
        #endregion
    }
}
