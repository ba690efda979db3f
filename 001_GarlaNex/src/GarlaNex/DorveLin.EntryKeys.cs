/*
 * Keyboard navigation and loading for the booking form's entry fields. Each KeyDown handler
 * compares the key code with two values read from IntConstants and moves focus to a neighbouring
 * field, along a chain that runs through route time, journey date, booking type, agent, seat
 * count, mobile numbers, passenger name, address, phone, city and notes. Choosing a route time
 * filters the cached route-time rows and, stage by stage, loads that route's company, rights, seat
 * chart, colours, fare and address. The seat count box sizes the passenger arrays and builds
 * passenger rows in one of two panels. The fields below carry the company, flags and totals from
 * one handler to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Company of the selected route row; used to filter booking types, to look up passenger
        /// names and to compare with AppShared.Company_Id.
        /// </summary>
        int companyId;
        int discountAmount;
        /// <summary>
        /// Replaced by each mobile-number lookup; only its first row's name column is read back.
        /// </summary>
        DataTable dtPassenger = new DataTable();
        bool formModified;
        bool keyNavigation;
        bool mobileLookup;
        /// <summary>
        /// Reset together with totalFare and discountAmount when the route is left in transaction
        /// type 0.
        /// </summary>
        int netAmount;
        string[] passengerAges;
        string[] passengerGenders;
        string[] passengerNames;
        bool routeChanging;
        int routeTimeId;
        int seatCount;
        /// <summary>
        /// When set, the seat-count key returns before any arrays or passenger rows are rebuilt.
        /// </summary>
        bool seatEntryLocked;
        /// <summary>
        /// Parallel to passengerNames, passengerGenders and passengerAges; all four are reallocated
        /// with the same length from the seat-count text.
        /// </summary>
        string[] seatNumbers;
        double totalFare;
        #endregion

        /// <summary>
        /// Loads everything tied to the chosen route time on the first key code; on the second it
        /// moves to the journey date and, for transaction type 0, clears the booking and its
        /// totals.
        /// </summary>
        private void cmb_RouteTimeCount_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31284))
            {
                this.keyNavigation = IntConstants.Get(31288) != 0;
                this.routeChanging = IntConstants.Get(31292) != 0;
                // Lets queued window messages run so earlier focus and flag changes are processed
                // before the slow loading below.
                Application.DoEvents();
                this.formModified = IntConstants.Get(31296) != 0;
                int num = AppShared.ConvertToInt32(this.cmb_btype.SelectedValue);
                if (this.cmb_btype.Enabled)
                    this.cmb_btype.Focus();
                else
                    this.txtNoOfSeats.Focus();
                this.routeTimeId = AppShared.ConvertToInt32(this.cmb_RouteTimeCount.SelectedValue);
                // Works on a copy so the row filter never changes the view of dtRouteTimes that
                // the combo and other code read.
                DataTable table1 = this.dtRouteTimes.Copy();
                // The filter is applied only above a row-count threshold; otherwise table2 is the
                // unfiltered copy, and an empty table skips all loading.
                if (table1.Rows.Count > IntConstants.Get(31300))
                    table1.DefaultView.RowFilter = StringConstants.Get(48099) + this.routeTimeId;
                // ToTable materialises only the filtered rows, so row indexes below refer to the
                // matching route times.
                DataTable table2 = table1.DefaultView.ToTable();
                if (table2.Rows.Count > IntConstants.Get(31304))
                {
                    // The bar's range and step come from constants; each PerformStep below marks
                    // one finished stage.
                    this.progressBar.Value = IntConstants.Get(31308);
                    this.progressBar.Maximum = IntConstants.Get(31312);
                    this.progressBar.Minimum = IntConstants.Get(31316);
                    this.progressBar.Step = IntConstants.Get(31320);
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    this.progressBar.Visible = IntConstants.Get(31324) != 0;
                    int agentCompanyId = AppShared.ConvertToInt32(table2.Rows[IntConstants.Get(31328)][StringConstants.Get(8716)]);
                    int bookedByCompanyId = AppShared.ConvertToInt32(table2.Rows[IntConstants.Get(31332)][StringConstants.Get(10687)]);
                    AppShared.SelectedBookedBy_CM_CompanyID = bookedByCompanyId;
                    this.companyId = agentCompanyId;
                    // Rights must be set before LoadCompanySettings, which copies agentRights onto
                    // the route variables and reads AllowFareChange from it.
                    this.agentRights = AppShared.SetUserRights(this.companyId);
                    this.LoadCompanySettings(agentCompanyId);
                    // The route row is selected before BusArrangement, which reads
                    // curRouteVars.MainArragementID to draw the two seat panels.
                    this.Select_from_Route(table2.Rows[IntConstants.Get(31336)]);
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    this.formModified = IntConstants.Get(31340) != 0;
                    this.BusArrangement(this.pnlSeatChart1, this.pnlSeatChart2, this.curRouteVars.MainArragementID, IntConstants.Get(31344) != 0);
                    this.LoadBookingTypeColors((int)this.currentTransactionType);
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    this.ApplyColorCode();
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    AppShared.AgentRights rights = AppShared.SetUserRights(agentCompanyId);
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    this.FareDetail(table2.Rows[IntConstants.Get(31348)]);
                    this.progressBar.PerformStep();
                    this.progressBar.Update();
                    Application.DoEvents();
                    this.FillAddress(table2.Rows[IntConstants.Get(31352)]);
                    // For one transaction type, a route owned by another company shows a message
                    // and returns focus to the combo; the settings loaded above stay in place.
                    if ((int)this.currentTransactionType == IntConstants.Get(31356))
                    {
                        if (this.companyId != AppShared.Company_Id)
                        {
                            ITSMessageBox.Show(StringConstants.Get(55790), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)IntConstants.Get(31360));
                            this.cmb_RouteTimeCount.Focus();
                        }
                    }
                }
                // Runs whether or not a matching row was found, so the bar is reset after every
                // selection.
                this.progressBar.Value = IntConstants.Get(31364);
                this.progressBar.Update();
                this.progressBar.Visible = IntConstants.Get(31368) != 0;
            }
            if ((int)e.KeyCode == IntConstants.Get(31372))
            {
                this.keyNavigation = IntConstants.Get(31376) != 0;
                this.routeChanging = IntConstants.Get(31380) != 0;
                this.cmbJourneyDate.Focus();
                // For any transaction type other than 0, the current booking is left untouched.
                if (this.currentTransactionType != 0)
                    return;
                this.ClearPreviousBooking();
                this.keyNavigation = IntConstants.Get(31384) != 0;
                this.seatEntryLocked = IntConstants.Get(31388) != 0;
                this.lblSelectedSeats.Text = StringConstants.Get(42557);
                this.seatCount = IntConstants.Get(31392);
                this.totalFare = IntConstants.Get(31396);
                this.discountAmount = IntConstants.Get(31400);
                this.netAmount = IntConstants.Get(31404);
                this.lblTotalFare.Text = StringConstants.Get(55942);
                this.lblDiscount.Text = StringConstants.Get(43698);
                this.lblNetAmount.Text = StringConstants.Get(55965);
            }
        }

        private void cmbJourneyDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Both keys are tested in turn, so one key press never takes both branches unless the
            // two constants are equal.
            if ((int)e.KeyCode == IntConstants.Get(31408))
                this.cmb_RouteTimeCount.Focus();
            if ((int)e.KeyCode != IntConstants.Get(31412))
                return;
            this.keyNavigation = IntConstants.Get(31416) != 0;
            this.cmb_tocity.Focus();
        }

        private void cmb_btype_KeyDown(object sender, KeyEventArgs e)
        {
            // One booking-type value needs an agent; the agent panel opens only if the cached
            // booking types have rows for this company.
            if ((int)e.KeyCode == IntConstants.Get(31420))
            {
                if (this.cmb_btype.SelectedValue.ToString() == StringConstants.Get(55990))
                {
                    DataTable table = new DataTable();
                    // Copied so the row filter does not alter the cached dataset shared with other
                    // forms.
                    DataTable dataTable = ITSCache.ds_BookingType.Tables[IntConstants.Get(31424)].Copy();
                    dataTable.DefaultView.RowFilter = StringConstants.Get(55995) + this.companyId;
                    DataTable table1 = dataTable.DefaultView.ToTable();
                    if (table1.Rows.Count > IntConstants.Get(31428))
                    {
                        this.pnlAgent.Visible = IntConstants.Get(31432) != 0;
                        this.cmbAgent.Focus();
                    }
                    else
                    {
                        ITSMessageBox.Show(StringConstants.Get(56129), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)IntConstants.Get(31436));
                        // Resets the selection and replays the same key through this handler, so
                        // the reset value takes the non-agent path and focus moves on.
                        this.cmb_btype.SelectedValue = IntConstants.Get(31440);
                        this.cmb_btype_KeyDown(this.cmb_btype, e);
                        this.cmb_btype.Focus();
                    }
                }
                else
                {
                    this.pnlAgent.Visible = IntConstants.Get(31444) != 0;
                    this.txtNoOfSeats.Focus();
                }
            }
            if ((int)e.KeyCode != IntConstants.Get(31448))
                return;
            this.keyNavigation = IntConstants.Get(31452) != 0;
            // Leaving backwards always hides the agent panel, whatever booking type is selected.
            this.pnlAgent.Visible = IntConstants.Get(31456) != 0;
            this.cmb_RouteTimeCount.Focus();
        }

        private void cmbAgent_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31460))
                this.txtNoOfSeats.Focus();
            if ((int)e.KeyCode != IntConstants.Get(31464))
                return;
            this.cmb_RouteTimeCount.Focus();
        }

        private void txtNoOfSeats_KeyDown(object sender, KeyEventArgs e)
        {
            // Builds the passenger arrays and rows for the typed seat count, then focuses the
            // first passenger row or the mobile box.
            if ((int)e.KeyCode == IntConstants.Get(31468))
            {
                this.txtNoOfSeats.Tag = StringConstants.Get(56222);
                if (this.seatEntryLocked)
                    return;
                // A blank or placeholder count is replaced by a default, except when the
                // route-time text contains a certain marker; then the count is left as typed.
                if ((this.txtNoOfSeats.Text.Trim() == StringConstants.Get(3261) || this.txtNoOfSeats.Text.Trim() == "") && !this.cmb_RouteTimeCount.Text.ToString().Contains(StringConstants.Get(48483)))
                    this.txtNoOfSeats.Text = StringConstants.Get(3247);
                Application.DoEvents();
                // The length comes from the box text; with a count of 3, all four arrays get three
                // empty slots, indexed in the same order as the rows.
                this.seatNumbers = new string[AppShared.ConvertToInt32(this.txtNoOfSeats.Text.ToString())];
                this.passengerNames = new string[AppShared.ConvertToInt32(this.txtNoOfSeats.Text.ToString())];
                this.passengerGenders = new string[AppShared.ConvertToInt32(this.txtNoOfSeats.Text.ToString())];
                this.passengerAges = new string[AppShared.ConvertToInt32(this.txtNoOfSeats.Text.ToString())];
                // The empty string is passed as the seat numbers, so rows start without assigned
                // seats.
                this.CreatePassengerRows(string.Empty);
                // Same panel rule as CreatePassengerRows: rows exist in pnl_multiSeat only when
                // the checkbox or the right is set.
                if (this.chkFetchPaxDetail.Checked || this.agentRights.OS_AllowToFetchAllPaxDetail)
                    this.FocusFirstPassenger();
                else
                    this.txtMobileNo.Focus();
            }
            if ((int)e.KeyCode != IntConstants.Get(31472))
                return;
            this.txtNoOfSeats.Tag = StringConstants.Get(28739);
            if (this.cmb_btype.Enabled)
                this.cmb_btype.Focus();
            else
                this.cmb_RouteTimeCount.Focus();
        }

        private void chkFetchPaxDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31476))
                this.txtMobileNo.Focus();
            if ((int)e.KeyCode != IntConstants.Get(31480))
                return;
            this.txtNoOfSeats.Focus();
        }

        private void txtMobileNo_KeyDown(object sender, KeyEventArgs e)
        {
            // A blank mobile box stops here with a message and keeps focus. Otherwise a valid
            // number fills an empty passenger name from the stored record, and focus moves on even
            // when the number is not valid.
            if ((int)e.KeyCode == IntConstants.Get(31484))
            {
                this.mobileLookup = IntConstants.Get(31488) != 0;
                this.keyNavigation = IntConstants.Get(31492) != 0;
                if (this.txtMobileNo.Text.Trim() != string.Empty)
                {
                    string mobileNo = string.Empty;
                    bool flag = (byte)IntConstants.Get(31496) != 0;
                    bool isValid = TryGetMobileNo(this.txtMobileNo.Text.Trim(), out mobileNo);
                    if (isValid)
                    {
                        // The lookup runs only while the name box is empty, so a name already
                        // typed is never overwritten.
                        if (this.txtPassengerName.Text.Trim() == string.Empty)
                        {
                            this.dtPassenger = ITSBGW.FetchPassengerName(mobileNo, this.companyId);
                            if (this.dtPassenger.Rows.Count > IntConstants.Get(31500))
                            {
                                string passengerName = this.dtPassenger.Rows[IntConstants.Get(31504)][StringConstants.Get(9798)].ToString().Trim();
                                this.txtPassengerName.Text = passengerName;
                            }
                        }
                    }
                }
                else
                {
                    ITSMessageBox.Show(StringConstants.Get(56233), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)IntConstants.Get(31508));
                    this.txtMobileNo.Focus();
                    // Returning here skips the reset of mobileLookup at the end of the branch, so
                    // it keeps the value set on entry.
                    return;
                }
                this.txtAltMobileNo.Focus();
                this.mobileLookup = IntConstants.Get(31512) != 0;
            }
            if ((int)e.KeyCode != IntConstants.Get(31516))
                return;
            this.mobileLookup = IntConstants.Get(31520) != 0;
            this.keyNavigation = IntConstants.Get(31524) != 0;
            int bookingType = AppShared.ConvertToInt32(this.cmb_btype.SelectedValue);
            this.txtNoOfSeats.Focus();
            this.txtNoOfSeats.Tag = string.Empty;
        }

        private void txtAltMobileNo_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31528))
                this.txtPassengerName.Focus();
            if ((int)e.KeyCode != IntConstants.Get(31532))
                return;
            this.txtMobileNo.Focus();
        }

        private void txtPassengerName_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty name is refused. Otherwise a seat-count text that differs from a given
            // constant string sends focus to the first passenger row, and that exact text sends it
            // straight to the address.
            if ((int)e.KeyCode == IntConstants.Get(31536))
            {
                if (this.txtPassengerName.Text.Trim() == string.Empty)
                {
                    ITSMessageBox.Show(StringConstants.Get(56298), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)IntConstants.Get(31540));
                    this.txtPassengerName.Focus();
                }
                else
                {
                    this.txtPassengerName.Tag = string.Empty;
                    if (this.txtNoOfSeats.Text != StringConstants.Get(3261))
                        this.FocusFirstPassenger();
                    else
                        this.txtAddress.Focus();
                    this.formModified = IntConstants.Get(31544) != 0;
                }
            }
            if ((int)e.KeyCode != IntConstants.Get(31548))
                return;
            this.txtPassengerName.Tag = StringConstants.Get(28739);
            this.txtAltMobileNo.Focus();
        }

        /// <summary>
        /// The backward key goes to a passenger row indexed from the end of the panel's controls;
        /// with no rows it returns to the seat count.
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31552))
            {
                this.txt_lemail.Focus();
                this.formModified = IntConstants.Get(31556) != 0;
            }
            if ((int)e.KeyCode != IntConstants.Get(31560))
                return;
            Panel panel;
            // Must pick the same panel as CreatePassengerRows, or the index would refer to
            // controls in the wrong panel.
            if (!this.chkFetchPaxDetail.Checked && !this.agentRights.OS_AllowToFetchAllPaxDetail)
                panel = this.pnl_currentBookingSeats;
            else
                panel = this.pnl_multiSeat;
            Control.ControlCollection controls = panel.Controls;
            if (controls.Count > IntConstants.Get(31564))
            {
                // FocusPassengerRow bounds-checks the index, so an index computed past either end
                // focuses nothing instead of throwing.
                this.FocusPassengerRow(controls.Count - IntConstants.Get(31568));
                return;
            }
            this.txtNoOfSeats.Focus();
        }

        private void txtCity_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31572))
                this.txtRemarks.Focus();
            if ((int)e.KeyCode != IntConstants.Get(31576))
                return;
            this.txtAddress.Focus();
        }

        private void txtPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.Get(31580))
            {
                this.txtIdNumber.Focus();
                this.formModified = IntConstants.Get(31584) != 0;
            }
            if ((int)e.KeyCode != IntConstants.Get(31588))
                return;
            this.txt_lemail.Focus();
        }

        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // The forward key from the last field saves the booking, showing the save image with a
            // changed border first.
            if ((int)e.KeyCode == IntConstants.Get(31592))
            {
                this.picSave.BorderStyle = (BorderStyle)IntConstants.Get(31596);
                // Calls the click handler directly, so saving runs the same code as a mouse click.
                this.btn_save_Click(this.picSave, new EventArgs());
            }
            if ((int)e.KeyCode != IntConstants.Get(31600))
                return;
            this.txtRemarks.Focus();
        }

        #region Entry Helpers
        /// <summary>
        /// Makes the route's company the current one: its id and rights go on the booking
        /// variables, and the fare boxes follow its fare-change right.
        /// </summary>
        private void LoadCompanySettings(int p_CompanyID)
        {
            // Written before the fare boxes are toggled, so code reading the route variables sees
            // the same company as the rights.
            this.selectedRouteVars.CM_CompanyID = p_CompanyID;
            this.selectedRouteVars.CurrentAgentRIGHTS = this.agentRights;
            this.EnableDisableFareDetails(this.agentRights.AllowFareChange);
        }

        /// <summary>
        /// Focuses the passenger row at the given index of the panel the rows were created in
        /// (the same fetch rule as txtNoOfSeats_KeyDown).
        /// </summary>
        private void FocusPassengerRow(int index)
        {
            Panel panel;
            if (!this.chkFetchPaxDetail.Checked && !this.agentRights.OS_AllowToFetchAllPaxDetail)
                panel = this.pnl_currentBookingSeats;
            else
                panel = this.pnl_multiSeat;
            // Out-of-range indexes, including any index into an empty panel, are ignored.
            if (index >= 0 && index < panel.Controls.Count)
                panel.Controls[index].Focus();
        }

        /// <summary>
        /// Passenger rows for the count typed in txtNoOfSeats, in the panel of the same fetch rule.
        /// </summary>
        private void CreatePassengerRows(string seatNos)
        {
            // The panel choice matches FocusPassengerRow, so rows built here are the ones later
            // focused by index.
            this.BindPassengerRows(this.chkFetchPaxDetail.Checked || this.agentRights.OS_AllowToFetchAllPaxDetail ? this.pnl_multiSeat : this.pnl_currentBookingSeats,
                AppShared.ConvertToInt32(this.txtNoOfSeats.Text), seatNos);
        }

        private void FocusFirstPassenger()
        {
            this.FocusPassengerRow(0);
        }

        /// <summary>
        /// True when the text is a phone number of at least ten digits once spaces and a leading
        /// "+" are removed; mobileNo gets that cleaned number.
        /// </summary>
        private static bool TryGetMobileNo(string text, out string mobileNo)
        {
            // TrimStart drops every leading plus, not just one. Example: "+91 98765 43210" becomes
            // "919876543210".
            mobileNo = text.Replace(" ", "").TrimStart('+');
            long number;
            // The 12 digits in that example pass both tests and return true. "12345" fails the
            // length test, and a number too long for a long fails TryParse.
            return mobileNo.Length >= 10 && long.TryParse(mobileNo, out number);
        }
        #endregion Entry Helpers
    }
}
