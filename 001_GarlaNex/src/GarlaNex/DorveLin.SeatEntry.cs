/*
 * Tracks which chart seats the passenger rows of a booking form hold, and shows this on the chart
 * buttons and the per-fare seat counters. FillSeatSlots records a chosen seat number, its fare and
 * its category in parallel arrays at every eighth index from 8. ReviewAvailability later reads
 * those slots back and raises the counter tied to each seat button's two-character name code.
 * BuildSeat reads the seat numbers typed in the passenger text boxes through LoadLockedSeat and
 * paints the matching chart buttons in lockedSeatColor. The methods that touch the passenger panel
 * choose pnl_currentBookingSeats (stride 8) or pnl_multiSeat (stride 1) by the same test, and most
 * of them catch every exception and only log it through AppShared.ErrorLog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Rebuilt on every FillSeatSlots call with the length of seatSlotNos; combo box selections
        /// land at indexes 8, 16, and so on.
        /// </summary>
        string[] seatSlotOptions;
        /// <summary>
        /// Holds the sourceCtrl tag at the same index as the seat number it belongs to.
        /// </summary>
        string[] seatSlotCategories;
        /// <summary>
        /// Seat numbers at indexes 8, 16, and so on; FillSeatSlots writes them, and
        /// ReviewAvailability and ClearUnlockedSeat read them.
        /// </summary>
        string[] seatSlotNos;
        /// <summary>
        /// Rebuilt by BuildSeat from LoadLockedSeat on each call.
        /// </summary>
        string[] lockedSeats;
        #endregion

        /// <summary>
        /// Runs only when lastTextboxIndex leaves room for one more 8-slot step, and this check is
        /// made once, before any write. For each of the six fare boxes whose Tag text equals
        /// sourceCtrl, it stores the trimmed seat number, a fare and sourceCtrl at lastTextboxIndex
        /// and then advances by 8, so two boxes with the same tag fill two slots. Example: with 40
        /// slots and lastTextboxIndex 8, one match writes slot 8 and returns 16; with 40, nothing
        /// is written and 40 comes back. On an exception it logs and returns the index reached so
        /// far.
        /// </summary>
        private int FillSeatSlots(string sourceCtrl, string buttonString, int lastTextboxIndex)
        {
            try
            {
                if (lastTextboxIndex <= seatSlotNos.Length - 8)
                {
                    buttonString = buttonString.Trim();
                    if (AppShared.SafeString(txtSTax.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        // The fare is the box's own untrimmed text unless that text is exactly
                        // "ADULT" or is blank. In that case the trimmed text of its paired box is
                        // used; the pairs are STax/FareAmount, GBSTax/TCAmount and
                        // TempleTax/ServiceCharges, each way round.
                        seatSlotFares[lastTextboxIndex] = (txtSTax.Text != "ADULT" && txtSTax.Text.Trim() != "") ? txtSTax.Text : txtFareAmount.Text.Trim();
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(txtGBSTax.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        seatSlotFares[lastTextboxIndex] = (txtGBSTax.Text != "ADULT" && txtGBSTax.Text.Trim() != "") ? txtGBSTax.Text : txtTCAmount.Text.Trim();
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(txtTempleTax.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        seatSlotFares[lastTextboxIndex] = (txtTempleTax.Text != "ADULT" && txtTempleTax.Text.Trim() != "") ? txtTempleTax.Text : txtServiceCharges.Text.Trim();
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(txtFareAmount.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        seatSlotFares[lastTextboxIndex] = (txtFareAmount.Text != "ADULT" && txtFareAmount.Text.Trim() != "") ? txtFareAmount.Text : txtSTax.Text.Trim();
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(txtTCAmount.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        // This is the same rule as the other branches, written as its negation:
                        // "ADULT" or blank falls back to txtGBSTax.
                        seatSlotFares[lastTextboxIndex] = (txtTCAmount.Text == "ADULT" || txtTCAmount.Text.Trim() == "") ? txtGBSTax.Text.Trim() : txtTCAmount.Text;
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(txtServiceCharges.Tag) == sourceCtrl)
                    {
                        seatSlotNos[lastTextboxIndex] = buttonString;
                        seatSlotFares[lastTextboxIndex] = (txtServiceCharges.Text != "ADULT" && txtServiceCharges.Text.Trim() != "") ? txtServiceCharges.Text : txtTempleTax.Text.Trim();
                        seatSlotCategories[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    // Recreated on every call, so option values from an earlier call are lost, and
                    // every entry not written below stays null.
                    seatSlotOptions = new string[seatSlotNos.Length];
                    // The stride-8 panel is used unless the checkbox or the company right asks for
                    // all passenger details.
                    Panel panel = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                    // The option pass keeps its own index from slot 8, so the returned index is
                    // the next seat slot.
                    int optionIndex = 8;
                    foreach (Control control in panel.Controls)
                    {
                        if (!(control is TextBox))
                        {
                            continue;
                        }
                        // A TextBox named txtX pairs with a ComboBox named cmbX found directly in
                        // the same panel. A TextBox without such a ComboBox adds no option and
                        // does not move optionIndex.
                        Control[] array = panel.Controls.Find("cmb" + control.Name.Replace("txt", ""), searchAllChildren: false);
                        if (array.Length > 0)
                        {
                            // A ComboBox with nothing selected, or running past the end of
                            // seatSlotOptions, throws into the catch after the seat slots are
                            // already written.
                            seatSlotOptions[optionIndex] = ((array[0] as ComboBox).SelectedItem.ToString());
                            optionIndex += 8;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .FillTextBox .Error : " + ex.ToString());
            }
            return lastTextboxIndex;
        }


        /// <summary>
        /// Clears stale highlights first. Then, for each seat slot 8, 16, and so on, it finds the
        /// chart button showing that seat number and adds one to the counter of the fare box whose
        /// Tag equals the button's name code. Counters are read and increased but not reset here,
        /// so each call adds to what they already show. Example: if seatSlotNos[8] is "12" and the
        /// code of button "O\r\n12" equals txtFareAmount.Tag, txtFareSeatCount goes from 0 to 1.
        /// </summary>
        private void ReviewAvailability()
        {
            try
            {
                Control.ControlCollection controls = pnlCurrentSeatChart.Controls;
                ClearUnlockedSeat();
                // This starts at 8 with a stride of 8, matching the slots written by FillSeatSlots.
                for (int j = 8; j < seatSlotNos.Length; j += 8)
                {
                    foreach (Control item in controls)
                    {
                        if (!(item is Button))
                        {
                            continue;
                        }
                        string text = (item as Button).Text.ToString();
                        // Button text may carry an "O", "S" or "F" line before the seat number;
                        // removing that line leaves the bare number to compare.
                        text = text.ToString().Replace("O\r\n", "");
                        text = text.ToString().Replace("S\r\n", "");
                        text = text.ToString().Replace("F\r\n", "");
                        if (text == seatSlotNos[j] && seatSlotNos[j] != null)
                        {
                            // The characters at positions 3 and 4 (from 0) of the button name form
                            // the code that is compared with the fare boxes' Tags. A name shorter
                            // than five characters throws, and the rest of the pass is left to the
                            // catch.
                            string text2 = (item as Button).Name.Substring(3, 2);
                            // Each break ends the button scan at the first counted match, so each
                            // slot adds at most one. A matching button whose code fits no Tag lets
                            // the scan go on to later buttons.
                            if (text2 == AppShared.SafeString(txtSTax.Tag))
                            {
                                int num = AppShared.ConvertToInt32(chkSTaxSeatCount.Text.ToString()) + 1;
                                chkSTaxSeatCount.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(txtGBSTax.Tag))
                            {
                                int num = AppShared.ConvertToInt32(txtGBSTaxSeatCount.Text.ToString()) + 1;
                                txtGBSTaxSeatCount.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(txtTempleTax.Tag))
                            {
                                int num = AppShared.ConvertToInt32(txtTempleTaxSeatCount.Text.ToString()) + 1;
                                txtTempleTaxSeatCount.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(txtFareAmount.Tag))
                            {
                                int num = AppShared.ConvertToInt32(txtFareSeatCount.Text.ToString()) + 1;
                                txtFareSeatCount.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(txtTCAmount.Tag))
                            {
                                int num = AppShared.ConvertToInt32(txtTCAmountSeatCount.Text.ToString()) + 1;
                                txtTCAmountSeatCount.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(txtServiceCharges.Tag))
                            {
                                int num = AppShared.ConvertToInt32(txtServiceChargesSeatCount.Text.ToString()) + 1;
                                txtServiceChargesSeatCount.Text = num.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .ReviewAvailability.Error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Focuses the first TextBox in the active panel's collection order and selects all its
        /// text; a panel with no TextBox leaves focus where it was.
        /// </summary>
        private void FocusNextControl()
        {
            try
            {
                Panel panel = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                foreach (Control control in panel.Controls)
                {
                    if (control is TextBox)
                    {
                        (control as TextBox).SelectionStart = 0;
                        (control as TextBox).SelectionLength = (control as TextBox).Text.Length;
                        control.Focus();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .FocusNextControl.Error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the chart highlight from the passenger text boxes: every button in
        /// lockedSeatColor is reset first, then each seat number read from the panel is painted in
        /// lockedSeatColor with white text. Passing an empty releasedSeat means no typed seat is
        /// left out of lockedSeats.
        /// </summary>
        private void BuildSeat(string seatString)
        {
            try
            {
                int seatCapacity = AppShared.ConvertToInt32(t_NoOfSeats.Text.ToString());
                Panel panel = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                lockedSeats = LoadLockedSeat(seatCapacity, panel, "");
                Control.ControlCollection controls = pnlCurrentSeatChart.Controls;
                Control.ControlCollection controls2 = panel.Controls;
                foreach (Control item in controls)
                {
                    if (!(item is Button))
                    {
                        continue;
                    }
                    if ((item as Button).BackColor == lockedSeatColor)
                    {
                        (item as Button).BackColor = AppShared.ChartSeatBackColor;
                        (item as Button).ForeColor = Color.Black;
                    }
                }
                int num = 0;
                // Walks every TextBox in the panel, not only the tagged passenger ones that
                // LoadLockedSeat reads, and stops using entries once num reaches the end of the
                // array.
                foreach (Control item2 in controls2)
                {
                    if (!(item2 is TextBox) || num >= lockedSeats.Length)
                    {
                        continue;
                    }
                    foreach (Control item3 in controls)
                    {
                        if (!(item3 is Button))
                        {
                            continue;
                        }
                        if (lockedSeats[num] != "")
                        {
                            string text = ((item3 as Button).Text.ToString());
                            text = text.ToString().Replace("O\r\n", "");
                            text = text.ToString().Replace("S\r\n", "");
                            text = text.ToString().Replace("F\r\n", "");
                            if (text == lockedSeats[num])
                            {
                                (item3 as Button).BackColor = lockedSeatColor;
                                (item3 as Button).ForeColor = Color.White;
                                // When the first panel is in use the index moves by 8, otherwise
                                // by 1. It moves only when a matching button was found. If no
                                // button matches, the same entry is tried again for the next
                                // TextBox.
                                num = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? (num + 8) : (num + 1));
                                break;
                            }
                        }
                        else
                        {
                            // An empty entry is passed over at the first Button met, without
                            // painting anything. Example in the stride-8 layout with 3 seats:
                            // entries 0, 8 and 16 are the rows; a match on entry 0 moves num to 8,
                            // and an empty entry 8 moves it to 16.
                            num = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? (num + 8) : (num + 1));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .BuildSeat.Error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Bolds a run of controls starting at cnt: 8 in the stride-8 layout or 1 otherwise,
        /// limited above by index seats × stride − 1. Controls outside that range that are met
        /// before the run ends get the regular 10-point font, and the loop stops once the count is
        /// used up. Example: stride 8, 2 seats, cnt at index 3: indexes 0–2 become regular, 3–10
        /// bold, and 11 onward are untouched. If cnt is not in the panel, IndexOf gives −1, so the
        /// run starts at the first control.
        /// </summary>
        private void ResetControl(Control cnt)
        {
            try
            {
                int seat = AppShared.ConvertToInt32(t_NoOfSeats.Text.ToString());
                int num = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? 8 : 1);
                Panel panel = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                Control.ControlCollection controls = panel.Controls;
                int controlIndex = panel.Controls.IndexOf(cnt);
                int num2 = controlIndex;
                int num3 = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? (seat * 8) : (seat * 1)) - 1;
                foreach (Control item in controls)
                {
                    int num4 = panel.Controls.IndexOf(item);
                    if ((num4 >= num2 && num4 <= num3) ?
                        true : false)
                    {
                        item.Font = new Font("ARIAL", 8f, FontStyle.Bold);
                        // num counts down the controls still to bold; when it reaches zero, the
                        // loop ends.
                        num--;
                        if (num != 0)
                        {
                            continue;
                        }
                        break;
                    }
                    item.Font = new Font("ARIAL", 10f, FontStyle.Regular);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .ResetControl.Error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Starts 5 below ctrIndex, steps back through the active panel 9 controls at a time, and
        /// focuses the first visible TextBox or ComboBox, selecting a TextBox's text. Example:
        /// ctrIndex 20 checks 15, then 6, and stops at −3. When nothing qualifies, or the start
        /// lies outside the collection, focus goes to t_NoOfSeats in the stride-8 layout or to
        /// t_PassengerName otherwise.
        /// </summary>
        private void SetNextTxtBoxFocus(int ctrIndex)
        {
            try
            {
                Panel panel = ((!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                ctrIndex -= 5;
                while (ctrIndex >= 0 && ctrIndex < panel.Controls.Count)
                {
                    Control control = panel.Controls[ctrIndex];
                    if (control.Visible && (control is TextBox || control is ComboBox))
                    {
                        control.Focus();
                        if (control is TextBox)
                        {
                            (control as TextBox).SelectionStart = 0;
                            (control as TextBox).SelectionLength = (control as TextBox).Text.Length;
                            (control as TextBox).Focus();
                        }
                        return;
                    }
                    ctrIndex -= 9;
                }
                if (!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail)
                {
                    t_NoOfSeats.Focus();
                }
                else
                {
                    t_PassengerName.Focus();
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .SetNextTextBoxFocus.Error : " + ex.ToString());
            }
        }
        /// <summary>
        /// Seat buttons still in the selection colour whose seat is no longer in the passenger
        /// seat array go back to the chart colours.
        /// </summary>
        private void ClearUnlockedSeat()
        {
            foreach (Control item in pnlCurrentSeatChart.Controls)
            {
                if (!(item is Button) || item.BackColor != lockedSeatColor)
                {
                    continue;
                }
                string text = item.Text.Replace("O\r\n", "").Replace("S\r\n", "").Replace("F\r\n", "");
                // Array.IndexOf searches every element of seatSlotNos, not only the slots on the
                // 8-step, using string equality. There is no try block here, so an exception goes
                // to the caller; ReviewAvailability logs it.
                if (Array.IndexOf(seatSlotNos, text) < 0)
                {
                    item.BackColor = AppShared.ChartSeatBackColor;
                    item.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Seat numbers typed in the passenger rows of the panel, one block per row (8 slots a row
        /// in the short layout, 1 otherwise); releasedSeat, when given, is left out.
        /// </summary>
        private string[] LoadLockedSeat(int seatCapacity, Panel panel, string releasedSeat)
        {
            int stride = (!chkFetchAllPaxDetail.Checked && !SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? 8 : 1;
            // Entries start as empty strings, so rows past the last typed box read as empty, and
            // BuildSeat passes over them without painting.
            string[] blocks = Enumerable.Repeat("", seatCapacity * stride).ToArray();
            int slot = 0;
            foreach (Control control in panel.Controls)
            {
                // Only TextBoxes tagged CONST_TAG_GENERATE_PASSENGER_TEXTBOX count, in collection
                // order, and any beyond seatCapacity are ignored. Example: stride 8 with 3 seats
                // gives 24 entries, with the typed seats at 0, 8 and 16.
                if (control is TextBox && AppShared.SafeString(control.Tag) == ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX && slot < blocks.Length)
                {
                    // A box whose trimmed text equals releasedSeat gives an empty entry but still
                    // uses up its block.
                    blocks[slot] = control.Text.Trim() == releasedSeat ? "" : control.Text.Trim();
                    slot += stride;
                }
            }
            return blocks;
        }
    }
}
