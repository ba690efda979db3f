/*
 * Runs the PNR search on the booking screen. A search text with three or more space-separated
 * parts opens a strip of suggested numbers; a shorter text, or a click on a suggestion, loads that
 * booking. The field seatLinkMode carries the choice from the click that opens the strip to the
 * click on a suggestion, and cmbItems_LinkClicked clears it afterwards. The lowest-fare paths
 * fetch the booking rows with FetchAllBookingDataByPNRNO and check that the PNRNO column holds 1
 * and that AgentID is the logged-in agent. They then select cities, date and route time through
 * BindData, while ResetPnrSearch closes the strip and clears the stored text between steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Shows the strip only when pnrSearchText, trimmed, is not empty and splits on single
        /// spaces into at least three parts. For example "101 102 103" gives three parts and
        /// returns true, while "101 102" returns false and leaves the strip untouched. The argument
        /// is passed on as the caption text, and the split parts become the links.
        /// </summary>
        private bool HighLightBus(string cBusNos)
        {
            bool functionReturnValue = false;
            string[] strInput = pnrSearchText.Split(' ');
            if (strInput != null && strInput.Length > 0)
            {
                if (pnrSearchText.Trim() != "" && strInput.Length >= 3)
                {
                    this.pnlBusNoSuggestions.Visible = true;
                    this.pnlBusNoSuggestions.Width = 675;
                    this.pnlBusNoSuggestions.Height = 30;
                    ShowAllBusNos(strInput, cBusNos);
                    // The strip is placed only after it has been filled: flush against the right
                    // edge of pnlMarker, at the same height, and brought to front so other
                    // controls do not cover it.
                    pnlBusNoSuggestions.Location = new Point(this.pnlMarker.Location.X + this.pnlMarker.Width, this.pnlMarker.Location.Y);
                    pnlBusNoSuggestions.BringToFront();
                    functionReturnValue = true;
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Rebuilds the strip from scratch: a caption label, then one link per seventh element of
        /// cBusNos, then a final "...10 Buses" link. Every link is wired to cmbItems_LinkClicked,
        /// which tells them apart by Tag.
        /// </summary>
        private void ShowAllBusNos(string[] cBusNos, string cSearchText)
        {
            this.pnlBusNoSuggestions.Controls.Clear();
            int X1 = 10;
            int Y1 = 8;
            Label objLabel = new Label();
            objLabel.Location = new Point(X1, Y1);
            objLabel.Name = "pnlControllableBus";
            objLabel.ForeColor = Color.White;
            objLabel.AutoSize = true;
            // ForeColor is assigned twice; the second assignment wins, so the caption is red.
            objLabel.ForeColor = Color.Red;
            objLabel.Size = new Size(13, 13);
            objLabel.Text = "Bus Nos : " + "" + cSearchText + ". Do you mean...";
            objLabel.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            pnlBusNoSuggestions.Controls.Add(objLabel);
            X1 = 45;
            Y1 = 30;
            // Only indexes 0, 7, 14 and so on get a link. With 15 elements that is three links,
            // showing elements 0, 7 and 14.
            for (int i = 0; i < cBusNos.Length; i = (i + 7))
            {
                LinkLabel lnkBusNo;
                lnkBusNo = new LinkLabel();
                lnkBusNo.LinkBehavior = LinkBehavior.SystemDefault;
                lnkBusNo.LinkColor = Color.White;
                lnkBusNo.Location = new Point(X1, Y1);
                lnkBusNo.Name = "lnkBusNo" + i;
                lnkBusNo.Size = new Size(44, 19);
                lnkBusNo.Text = cBusNos[i];
                // NUL characters are stripped so the text converts cleanly to a number when
                // clicked.
                lnkBusNo.Text = lnkBusNo.Text.ToString().Replace("\0" + "", "");
                lnkBusNo.LinkClicked += new LinkLabelLinkClickedEventHandler(cmbItems_LinkClicked);
                pnlBusNoSuggestions.Controls.Add(lnkBusNo);
                // The strip widens by 50 per link except when i equals Length minus 7. With 14
                // elements, i = 7 matches, so only one link adds width (+50). With 15 elements,
                // none match, so the strip grows by 150.
                if (i != cBusNos.Length - 7)
                {
                    pnlBusNoSuggestions.Width = pnlBusNoSuggestions.Width + 50;
                }
                Point locBusNo = lnkBusNo.Location;
                // Each link sits 50 pixels right of the previous one on the same row, so X runs
                // 45, 95, 145 and Y stays at 30.
                X1 = (locBusNo.X + 50);
                Y1 = (lnkBusNo.Location.Y);
            }
            LinkLabel lnk10Rows;
            lnk10Rows = new LinkLabel();
            lnk10Rows.LinkBehavior = LinkBehavior.SystemDefault;
            lnk10Rows.LinkColor = Color.Red;
            // Y1 is still 30 here, so this link sits at height 12, just after the last number
            // link.
            lnk10Rows.Location = new Point(X1, (Y1 - 18));
            lnk10Rows.Name = "lnk10Rows";
            lnk10Rows.Size = new Size(62, 19);
            lnk10Rows.Text = "...10 Buses";
            // The "New" tag is the only thing cmbItems_LinkClicked checks to treat this link
            // differently from a number link.
            lnk10Rows.Tag = "New";
            lnk10Rows.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lnk10Rows.LinkClicked += new LinkLabelLinkClickedEventHandler(cmbItems_LinkClicked);
            pnlBusNoSuggestions.Controls.Add(lnk10Rows);
            pnlBusNoSuggestions.Width = pnlBusNoSuggestions.Width + 100;
        }


        /// <summary>
        /// Handles a click on any strip link. The "...10 Buses" link resets the search; a number
        /// link is acted on according to seatLinkMode.
        /// </summary>
        private void cmbItems_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.DoEvents();
            try
            {
                LinkLabel oLink = sender as LinkLabel;
                // SafeString lets number links, which have no Tag, compare without a null check.
                if (AppShared.SafeString(oLink.Tag) == "New")
                {
                    ResetPnrSearch(true);
                    c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
                    isChartLoadPending = true;
                    cmb_tocity.Focus();
                    return;
                }
                else
                {
                    // The link text is the PNR number shown in the strip.
                    int nPNRNO = AppShared.ConvertToInt32(oLink.Text);
                    // The mode checks are separate ifs, not else-ifs, and each compares against
                    // the same field.
                    if (seatLinkMode == "New")
                    {
                        MakeBooking(nPNRNO, true);
                    }
                    if (seatLinkMode == "CheckTicket")
                    {
                        DataTable objDataTable = ITSBGW.FetchAllBookingDataByPNRNO(nPNRNO, AppShared.Agent_ID);

                        // When no row comes back, the ticket is not offered for printing.
                        if (objDataTable.Rows.Count > 0)
                        {
                            // The PNRNO column of the first row is read as a permission flag here.
                            // Only the value 1 lets the flow continue.
                            var canShowTicket = AppShared.ConvertToInt32(objDataTable.Rows[0]["PNRNO"]);
                            if (canShowTicket != 1)
                            {
                                HideBusNoSuggestions();
                                ITSMessageBox.Show("You are not Authorized to Print this Ticket.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                cmb_tocity.Focus();
                                isChartLoadPending = false;
                                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                                return;
                            }

                            // Even a flagged booking is refused unless it belongs to the current
                            // agent.
                            if (AppShared.ConvertToInt32(objDataTable.Rows[0]["AgentID"]) != AppShared.Agent_ID)
                            {
                                ITSMessageBox.Show("You are not Authorized to Print this Ticket.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                                isChartLoadPending = false;
                                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                                cmb_tocity.Focus();
                                return;
                            }
                        }
                        else
                        {
                            ITSMessageBox.Show("You are not Authorized to Print this Ticket.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                            isChartLoadPending = false;
                            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                            cmb_tocity.Focus();
                            return;
                        }

                        // Yes is the default button, so pressing Enter prints.
                        var drResult = ITSMessageBox.Show("Do you want take print?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question);

                        if (drResult == ITSMessageBox.DialogResult.Yes)
                        {
                            Application.DoEvents();
                            // The markup dialog is modal, so PrintTickets runs only after it is
                            // closed.
                            ITSMarkUp objMarkups = new ITSMarkUp();
                            objMarkups.ShowDialog();
                            Application.DoEvents();
                            PrintTickets(nPNRNO);
                        }
                    }
                    if (seatLinkMode == "LowestFare")
                    {
                        DataTable dtTicketSource = ITSBGW.FetchAllBookingDataByPNRNO(nPNRNO, AppShared.Agent_ID);
                        // False keeps the search text; only the strip is hidden.
                        ResetPnrSearch(false);
                        // When seatDragStarted is set, the GDS variant is used. Its return skips
                        // the later mode check and the reset of seatLinkMode at the end.
                        if (seatDragStarted == true)
                        {
                            SearchByBookingLowestFare_GDS(nPNRNO);
                            return;
                        }
                        else
                        {
                            SearchByBookingLowestFare(nPNRNO);
                        }
                    }
                    if (seatLinkMode == "ChangeBookingLowestFare")
                    {
                        SearchByBookingLowestFare_GDS(nPNRNO);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure shows a fixed error text and logs the exception message, then falls
                // through to clear seatLinkMode.
                ITSMessageBox.Show("Error:", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(ex.Message);
            }
            // Clears the mode so the next suggestion click does nothing until a mode is set again.
            // The early returns inside the try skip this line.
            seatLinkMode = "";
        }

        /// <summary>
        /// Search link by bus number: either opens the strip in lowest-fare mode or searches the
        /// text directly as one PNR.
        /// </summary>
        private void cmbBusNOLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.DoEvents();
            try
            {
                seatLinkMode = "";


                // "BusNo" is only the caption text. The links come from the split pnrSearchText.
                if (HighLightBus("BusNo"))
                {
                    // The next click on a suggestion then goes through the LowestFare branch of
                    // cmbItems_LinkClicked.
                    seatLinkMode = "LowestFare";
                }
                else
                {
                    // With fewer than three parts, the whole text is treated as one PNR. NULs are
                    // removed, the text is copied into the number box, and the box text is
                    // converted to an int.
                    pnrSearchText = pnrSearchText.Replace("\0" + "", "");
                    c6b483dbccd419e754c175ebe8deb00ac.Text = AppShared.SafeString(pnrSearchText);
                    SearchByBookingLowestFare(AppShared.ConvertToInt32(c6b483dbccd419e754c175ebe8deb00ac.Text));
                    Application.DoEvents();
                }
            }
            catch (System.Exception ex)
            {
                ITSMessageBox.Show("Error:" + ex.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(ex.Message);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Lowest-fare search for a PNR: checks permission and ownership, asks before cancelling,
        /// then selects the booking's route on screen.
        /// </summary>
        private void SearchByBookingLowestFare(int nPNRNo)
        {
            // The strip is closed and the text cleared before the fetch, so a refusal leaves no
            // stale suggestions.
            ResetPnrSearch(true);

            DataTable dtAllData = ITSBGW.FetchAllBookingDataByPNRNO(nPNRNo, AppShared.Agent_ID);
            var x = AppShared.ConvertToInt32(dtAllData.Rows[0]["PNRNO"]);
            if (x != 1)
            {
                HideBusNoSuggestions();
                ITSMessageBox.Show("You are not Authorized to Print this Ticket.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                cmb_tocity.Focus();
                isChartLoadPending = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                return;
            }
            if (AppShared.ConvertToInt32(dtAllData.Rows[0]["AgentID"]) != AppShared.Agent_ID)
            {
                ITSMessageBox.Show("You are not Authorized to Print this Ticket.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                isChartLoadPending = false;
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                cmb_tocity.Focus();
                return;
            }

            var nBusId = AppShared.ConvertToInt32(dtAllData.Rows[0]["BusID"]);
            // No is the default button here, so pressing Enter keeps the booking.
            var rstCancel = ITSMessageBox.Show("This Booking will be Cancelled and Show Bus list. ARE YOU SURE TO CANCEL THIS BOOKING ?", AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo, ITSMessageBox.MessageDefaultButton.Button2, ITSMessageBox.MessageIcon.Question);
            if (rstCancel == ITSMessageBox.DialogResult.No)
            {
                ResetPnrSearch(true);
                c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
                cmb_tocity.Focus();
                return;
            }
            ResetPnrSearch(true);
            // useSeatChart2 picks which of the two chart panels becomes the current one before the
            // data is bound.
            if (useSeatChart2)
            {
                pnlCurrentSeatChart = pnlSeatChart2;
            }
            else
            {
                pnlCurrentSeatChart = pnlSeatChart1;
            }

            // The table is renamed before binding, giving the rows the name "BookingSource".
            dtAllData.TableName = "BookingSource";

            BindData(dtAllData);

            ResetPnrSearch(true);

            // Focus moves to the seat count so the user can book on the shown bus.
            t_NoOfSeats.Focus();
        }

        /// <summary>
        /// Binds already-fetched booking rows and redraws the seat arrangement. The caller must
        /// pass at least one row, because Rows[0] is read first.
        /// </summary>
        private void SearchByBookingLowestFare(DataTable dtAllData)
        {
            var nBusId = AppShared.ConvertToInt32(dtAllData.Rows[0]["BusID"]);
            Application.DoEvents();

            if (useSeatChart2)
            {
                pnlCurrentSeatChart = pnlSeatChart2;
            }
            else
            {
                pnlCurrentSeatChart = pnlSeatChart1;
            }

            dtAllData.TableName = "BookingSource";

            BindData(dtAllData);

            t_PhoneNumber.Focus();

            // BindData has just set this combo to the booking's BusID. For example, BusID 42 gives
            // the filter "RT_RouteTimeID = 42".
            int nTimeCount = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
            // Working on a copy keeps the filter off the shared dtRouteTimes view.
            DataTable dtSource = dtRouteTimes.Copy();
            if (dtSource.Rows.Count > 0)
            {
                dtSource.DefaultView.RowFilter = "RT_RouteTimeID = " + nTimeCount;
            }
            dtSource = dtSource.DefaultView.ToTable();

            // The seat chart is redrawn and coloured only when a route time matches. Otherwise the
            // panels stay as they were.
            if (dtSource.Rows.Count > 0)
            {
                Application.DoEvents();
                BusArrangement(pnlSeatChart1, pnlSeatChart2, selectedRouteVars.MainArragementID, true);
                Application.DoEvents();
                ApplyColorCode();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Search link that can order by booking: opens the strip, or runs ProcessSearchText with
        /// order 1 when the clicked control's text is "BOOKING".
        /// </summary>
        private void cmbBusNOLink_LinkClicked2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.DoEvents();
            try
            {
                // The return happens inside the try, so HideBusNoSuggestions at the end is skipped
                // and the strip stays visible.
                if (HighLightBus("BOOKING"))
                {
                    seatLinkMode = "LowestFare";
                    return;
                }

                int nOrderByBooking = 0;
                // The comparison ignores case, because the control text is upper-cased first.
                string strVal = AppShared.SafeString((sender as Control).Text).ToUpper();
                if (strVal == "BOOKING")
                {
                    nOrderByBooking = 1;
                }

                ProcessSearchText(false, nOrderByBooking);
            }
            catch (System.Exception ex)
            {
                ITSMessageBox.Show("Error:" + ex.Message, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                AppShared.ErrorLog(ex.Message);
            }
            // Runs after both a search and a caught error, closing the strip.
            HideBusNoSuggestions();
        }


        #region Booking search helpers
        /// <summary>
        /// Hides the bus-number suggestion strip and removes its links.
        /// </summary>
        private void HideBusNoSuggestions()
        {
            pnlBusNoSuggestions.Controls.Clear();
            pnlBusNoSuggestions.Visible = false;
        }

        /// <summary>
        /// Closes the suggestion strip; with p_ClearText the stored search text and the number box
        /// are emptied too.
        /// </summary>
        private void ResetPnrSearch(bool p_ClearText)
        {
            HideBusNoSuggestions();
            if (p_ClearText)
            {
                pnrSearchText = "";
                c6b483dbccd419e754c175ebe8deb00ac.Text = "";
            }
        }

        /// <summary>
        /// Loads the booking of the PNR into the screen for modification; p_IsPnrLoading marks the
        /// screen as loading a PNR while it fills.
        /// </summary>
        private void MakeBooking(int p_PNRNo, bool p_IsPnrLoading)
        {
            // The flag is set only around the DoBooking call and is cleared once it returns.
            IsPnrLoading = p_IsPnrLoading;
            DoBooking(ITSBGW.FetchAllBookingDataByPNRNO(p_PNRNo, AppShared.Agent_ID));
            IsPnrLoading = false;
        }

        /// <summary>
        /// Lowest-fare view of a booking made through the GDS: bound straight from the booking
        /// rows, without the print-authorisation checks and the cancel prompt.
        /// </summary>
        private void SearchByBookingLowestFare_GDS(int p_PNRNo)
        {
            DataTable dtAllData = ITSBGW.FetchAllBookingDataByPNRNO(p_PNRNo, AppShared.Agent_ID);
            // The DataTable overload reads Rows[0], so an empty result is stopped here with a
            // message instead.
            if (dtAllData.Rows.Count > 0)
            {
                SearchByBookingLowestFare(dtAllData);
            }
            else
            {
                ITSMessageBox.Show("No Records Found for the Pnr No:" + p_PNRNo, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
            }
        }

        /// <summary>
        /// Selects the booking's cities, journey date and bus on the screen.
        /// </summary>
        private void BindData(DataTable p_dtBooking)
        {
            if (p_dtBooking.Rows.Count == 0)
            {
                return;
            }
            // Only the first row is used. Further rows of the booking are ignored for selection.
            DataRow row = p_dtBooking.Rows[0];
            cmb_fcity.SelectedValue = AppShared.ConvertToInt32(row["FromCity"]);
            cmb_tocity.SelectedValue = AppShared.ConvertToInt32(row["TOCity"]);
            SetJourneyDate(AppShared.ConvertToDateTime(row["ddate"]));
            // The BusID goes into the route-time combo, where SearchByBookingLowestFare(DataTable)
            // reads it back as the route-time filter.
            cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(row["BusID"]);
        }

        /// <summary>
        /// Runs the search for the stored text as a PNR: by booking (lowest fare) when
        /// p_OrderByBooking is 1, otherwise it loads the PNR for modification. False when the text
        /// is not a PNR number.
        /// </summary>
        private bool ProcessSearchText(bool p_IsPnrLoading, int p_OrderByBooking)
        {
            // NULs and surrounding spaces are removed before conversion. For example, " 1234\0"
            // becomes 1234, and text that converts to zero or below returns false with no search.
            int nPNRNO = AppShared.ConvertToInt32(AppShared.SafeString(pnrSearchText).Replace("\0", "").Trim());
            if (nPNRNO <= 0)
            {
                return false;
            }
            // Order 1 takes the checked lowest-fare path with its cancel prompt; any other value
            // loads the PNR through MakeBooking.
            if (p_OrderByBooking == 1)
            {
                SearchByBookingLowestFare(nPNRNO);
            }
            else
            {
                MakeBooking(nPNRNO, p_IsPnrLoading);
            }
            return true;
        }
        #endregion
    }
}
