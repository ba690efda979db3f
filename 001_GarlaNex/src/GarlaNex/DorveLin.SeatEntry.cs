using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        string[] c59ad65836ce2d1b17e13140303d9ca0e;
        string[] c6074fa915c626e80cfcc52bfe80996f3;
        string[] c6e1ba3ce430220fa2964e8d50e421e4b;
        string[] c89fd228cb672d6a2219c069b47e12a7f;
        #endregion

        private int FillTextBox(string sourceCtrl, string buttonString, int lastTextboxIndex)
        {
            try
            {
                // Slots are spaced 8 apart and slot 0 is never used, so this only checks that one
                // more slot fits at the current index.
                if (lastTextboxIndex <= c6e1ba3ce430220fa2964e8d50e421e4b.Length - 8)
                {
                    buttonString = buttonString.Trim();
                    // Each of the six category controls is tested on its own. If several share the
                    // same Tag, the seat is written once per match and the index moves by 8 each
                    // time.
                    if (AppShared.SafeString(c886f00ed8bd72b0044fad0ba8cef849b.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        // The label is the category's own text. When that text is "ADULT" or
                        // blank, the label comes from the paired control's trimmed text instead.
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (c886f00ed8bd72b0044fad0ba8cef849b.Text != "ADULT" && c886f00ed8bd72b0044fad0ba8cef849b.Text.Trim() != "") ? c886f00ed8bd72b0044fad0ba8cef849b.Text : cfd37a142f914ce5e13e843f9293e6275.Text.Trim();
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(c97305c24bc034428b12ec2e3ec055fe9.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (c97305c24bc034428b12ec2e3ec055fe9.Text != "ADULT" && c97305c24bc034428b12ec2e3ec055fe9.Text.Trim() != "") ? c97305c24bc034428b12ec2e3ec055fe9.Text : c633dc173cfe8716ef6406bb2fb7ed290.Text.Trim();
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(c684c50b5796039b57cda93f9c2dbad77.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (c684c50b5796039b57cda93f9c2dbad77.Text != "ADULT" && c684c50b5796039b57cda93f9c2dbad77.Text.Trim() != "") ? c684c50b5796039b57cda93f9c2dbad77.Text : ce87f1e114c80737769d9dc3fd3d219e0.Text.Trim();
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(cfd37a142f914ce5e13e843f9293e6275.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (cfd37a142f914ce5e13e843f9293e6275.Text != "ADULT" && cfd37a142f914ce5e13e843f9293e6275.Text.Trim() != "") ? cfd37a142f914ce5e13e843f9293e6275.Text : c886f00ed8bd72b0044fad0ba8cef849b.Text.Trim();
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(c633dc173cfe8716ef6406bb2fb7ed290.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        // This is the same rule as the other branches written the other way round:
                        // "ADULT" or blank falls back to the paired control.
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (c633dc173cfe8716ef6406bb2fb7ed290.Text == "ADULT" || c633dc173cfe8716ef6406bb2fb7ed290.Text.Trim() == "") ? c97305c24bc034428b12ec2e3ec055fe9.Text.Trim() : c633dc173cfe8716ef6406bb2fb7ed290.Text;
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    if (AppShared.SafeString(ce87f1e114c80737769d9dc3fd3d219e0.Tag) == sourceCtrl)
                    {
                        c6e1ba3ce430220fa2964e8d50e421e4b[lastTextboxIndex] = buttonString;
                        c375282adec48c7ac4c5482c0a9d0227c[lastTextboxIndex] = (ce87f1e114c80737769d9dc3fd3d219e0.Text != "ADULT" && ce87f1e114c80737769d9dc3fd3d219e0.Text.Trim() != "") ? ce87f1e114c80737769d9dc3fd3d219e0.Text : c684c50b5796039b57cda93f9c2dbad77.Text.Trim();
                        c6074fa915c626e80cfcc52bfe80996f3[lastTextboxIndex] = sourceCtrl;
                        lastTextboxIndex += 8;
                    }
                    // A fresh array the same size as the seat array is built, so option values
                    // from an earlier call are dropped each time.
                    c59ad65836ce2d1b17e13140303d9ca0e = new string[c6e1ba3ce430220fa2964e8d50e421e4b.Length];
                    // The first panel is used only when the checkbox is unchecked and the setting
                    // does not allow fetching all passenger details. Every other combination uses
                    // the second panel.
                    Panel panel = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                    // The option pass keeps its own index from slot 8, so the returned index is
                    // the next seat slot.
                    int optionIndex = 8;
                    foreach (Control control in panel.Controls)
                    {
                        if (!(control is TextBox))
                        {
                            continue;
                        }
                        // The partner combo is found by name. "txtAge" looks for "cmbAge" among
                        // the panel's direct children only.
                        Control[] array = panel.Controls.Find("cmb" + control.Name.Replace("txt", ""), searchAllChildren: false);
                        if (array.Length > 0)
                        {
                            // SelectedItem is read without a null check. A combo with nothing
                            // selected throws here, and the exception is caught and logged below.
                            c59ad65836ce2d1b17e13140303d9ca0e[optionIndex] = ((array[0] as ComboBox).SelectedItem.ToString());
                            optionIndex += 8;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("BookingForm .FillTextBox .Error : " + ex.ToString());
            }
            // On an exception the index is returned as it stood when the exception was thrown.
            return lastTextboxIndex;
        }


        private void ReviewAvailability()
        {
            try
            {
                Control.ControlCollection controls = cf7040c0dbdb1a0a666ec969e16680968.Controls;
                // Earlier highlights are cleared before the counts are rebuilt.
                ClearUnlockedSeat();
                // This starts at 8 with a stride of 8, matching the slots written by FillTextBox.
                for (int j = 8; j < c6e1ba3ce430220fa2964e8d50e421e4b.Length; j += 8)
                {
                    foreach (Control item in controls)
                    {
                        if (!(item is Button))
                        {
                            continue;
                        }
                        string text = (item as Button).Text.ToString();
                        // Button captions carry a status letter and a line break before the seat
                        // number. The "O", "S" and "F" prefixes are removed so the text can be
                        // compared with the stored seat number.
                        text = text.ToString().Replace("O\r\n", "");
                        text = text.ToString().Replace("S\r\n", "");
                        text = text.ToString().Replace("F\r\n", "");
                        // The null test runs after the equality test. A null slot cannot match a
                        // button's text anyway.
                        if (text == c6e1ba3ce430220fa2964e8d50e421e4b[j] && c6e1ba3ce430220fa2964e8d50e421e4b[j] != null)
                        {
                            // Characters 3–4 of the button name are taken as the category code
                            // that is compared with each category's Tag. This throws if a button
                            // name is shorter than 5 characters.
                            string text2 = (item as Button).Name.Substring(3, 2);
                            if (text2 == AppShared.SafeString(c886f00ed8bd72b0044fad0ba8cef849b.Tag))
                            {
                                // The counter label's text is parsed, incremented and written
                                // back, so the counts add up across calls unless they are reset
                                // elsewhere.
                                int num = AppShared.ConvertToInt32(cb13abf58215fa60393cd4c297ca23aa3.Text.ToString()) + 1;
                                cb13abf58215fa60393cd4c297ca23aa3.Text = num.ToString();
                                // The break leaves the button loop after the first matching
                                // category, so each stored seat is counted at most once.
                                break;
                            }
                            if (text2 == AppShared.SafeString(c97305c24bc034428b12ec2e3ec055fe9.Tag))
                            {
                                int num = AppShared.ConvertToInt32(cdc9bf561b2ea3a761554e54961c0b85a.Text.ToString()) + 1;
                                cdc9bf561b2ea3a761554e54961c0b85a.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(c684c50b5796039b57cda93f9c2dbad77.Tag))
                            {
                                int num = AppShared.ConvertToInt32(c8f1699a5377fcf86e9637998101ef4df.Text.ToString()) + 1;
                                c8f1699a5377fcf86e9637998101ef4df.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(cfd37a142f914ce5e13e843f9293e6275.Tag))
                            {
                                int num = AppShared.ConvertToInt32(c6f162b6ae20c7e289f3cecb9f6617c74.Text.ToString()) + 1;
                                c6f162b6ae20c7e289f3cecb9f6617c74.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(c633dc173cfe8716ef6406bb2fb7ed290.Tag))
                            {
                                int num = AppShared.ConvertToInt32(c41811119dae772e166ead3cd7a09fc97.Text.ToString()) + 1;
                                c41811119dae772e166ead3cd7a09fc97.Text = num.ToString();
                                break;
                            }
                            if (text2 == AppShared.SafeString(ce87f1e114c80737769d9dc3fd3d219e0.Tag))
                            {
                                int num = AppShared.ConvertToInt32(c6e123613b55e20f13b2baf92ae66cce7.Text.ToString()) + 1;
                                c6e123613b55e20f13b2baf92ae66cce7.Text = num.ToString();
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
        /// Focus goes to the first TextBox in the panel's control order. Its text is fully selected
        /// so typing replaces it.
        /// </summary>
        private void FocusNextControl()
        {
            try
            {
                Panel panel = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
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

        private void BuildSeat(string seatString)
        {
            try
            {
                // The number of seats is read from the seat-count field. Non-numeric text gives
                // whatever ConvertToInt32 returns for it.
                int seatCapacity = AppShared.ConvertToInt32(ced0e3fea6ace2167feca21729f26436e.Text.ToString());
                Panel panel = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                c89fd228cb672d6a2219c069b47e12a7f = LoadLockedSeat(seatCapacity, panel, "");
                Control.ControlCollection controls = cf7040c0dbdb1a0a666ec969e16680968.Controls;
                Control.ControlCollection controls2 = panel.Controls;
                foreach (Control item in controls)
                {
                    if (!(item is Button))
                    {
                        continue;
                    }
                    // Buttons that still show the locked colour are reset to the chart colours
                    // first, so seats that are no longer locked lose their highlight.
                    if ((item as Button).BackColor == ce9cce097917ad3ddd47a4f865ebe2437)
                    {
                        (item as Button).BackColor = AppShared.ChartSeatBackColor;
                        (item as Button).ForeColor = Color.Black;
                    }
                }
                int num = 0;
                foreach (Control item2 in controls2)
                {
                    // One locked-seat entry is consumed per passenger TextBox. Once the array is
                    // used up, the remaining textboxes are skipped.
                    if (!(item2 is TextBox) || num >= c89fd228cb672d6a2219c069b47e12a7f.Length)
                    {
                        continue;
                    }
                    foreach (Control item3 in controls)
                    {
                        if (!(item3 is Button))
                        {
                            continue;
                        }
                        // For an empty entry, no button is coloured. The else branch still moves
                        // the index on so the next passenger reads the next slot.
                        if (c89fd228cb672d6a2219c069b47e12a7f[num] != "")
                        {
                            string text = ((item3 as Button).Text.ToString());
                            text = text.ToString().Replace("O\r\n", "");
                            text = text.ToString().Replace("S\r\n", "");
                            text = text.ToString().Replace("F\r\n", "");
                            if (text == c89fd228cb672d6a2219c069b47e12a7f[num])
                            {
                                (item3 as Button).BackColor = ce9cce097917ad3ddd47a4f865ebe2437;
                                (item3 as Button).ForeColor = Color.White;
                                // When the first panel is in use the index moves by 8, otherwise
                                // by 1. It moves only when a matching button was found. If no
                                // button matches, the same entry is tried again for the next
                                // TextBox.
                                num = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? (num + 8) : (num + 1));
                                break;
                            }
                        }
                        else
                        {
                            num = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? (num + 8) : (num + 1));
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

        private void ResetControl(Control cnt)
        {
            try
            {
                int seat = AppShared.ConvertToInt32(ced0e3fea6ace2167feca21729f26436e.Text.ToString());
                // This is the number of controls that make up one passenger row in the selected
                // panel: 8 for the first panel, 1 for the second.
                int num = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? 8 : 1);
                Panel panel = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                Control.ControlCollection controls = panel.Controls;
                int controlIndex = panel.Controls.IndexOf(cnt);
                int num2 = controlIndex;
                // This is the last control index in bold range. For example, 3 seats with a stride
                // of 8 gives 3*8-1 = 23.
                int num3 = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? (seat * 8) : (seat * 1)) - 1;
                foreach (Control item in controls)
                {
                    int num4 = panel.Controls.IndexOf(item);
                    // A control is made bold only if its index lies between cnt's index and the
                    // computed end. If cnt is not in the panel, IndexOf returns -1 and the range
                    // starts at 0.
                    if ((num4 >= num2 && num4 <= num3) ?
                        true : false)
                    {
                        // A new Font is created for every control on each call.
                        item.Font = new Font("ARIAL", 8f, FontStyle.Bold);
                        num--;
                        if (num != 0)
                        {
                            continue;
                        }
                        // The loop stops once num controls have been made bold. Controls after
                        // that keep their current font, and only the controls before cnt are
                        // switched back to regular.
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

        private void SetNextTxtBoxFocus(int ctrIndex)
        {
            try
            {
                Panel panel = ((!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? pnl_currentBookingSeats : pnl_multiSeat);
                // Focus moves backwards: first 5 controls before ctrIndex, then in steps of 9.
                // Only visible TextBox or ComboBox controls are accepted.
                ctrIndex -= 5;
                // The index is checked before use, so the loop ends without error when it drops
                // below 0 or starts past the end.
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
                // If no control qualifies, focus falls back to the seat-count field when the first
                // panel is in use, and otherwise to another form field.
                if (!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail)
                {
                    ced0e3fea6ace2167feca21729f26436e.Focus();
                }
                else
                {
                    c7662f4fa7a762ca83547d8be0f289ac3.Focus();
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
            foreach (Control item in cf7040c0dbdb1a0a666ec969e16680968.Controls)
            {
                if (!(item is Button) || item.BackColor != ce9cce097917ad3ddd47a4f865ebe2437)
                {
                    continue;
                }
                string text = item.Text.Replace("O\r\n", "").Replace("S\r\n", "").Replace("F\r\n", "");
                if (Array.IndexOf(c6e1ba3ce430220fa2964e8d50e421e4b, text) < 0)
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
            int stride = (!c262b6b2258fca277b2bb60a3b0797ae5.Checked && !cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail) ? 8 : 1;
            string[] blocks = Enumerable.Repeat("", seatCapacity * stride).ToArray();
            int slot = 0;
            foreach (Control control in panel.Controls)
            {
                if (control is TextBox && AppShared.SafeString(control.Tag) == ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX && slot < blocks.Length)
                {
                    blocks[slot] = control.Text.Trim() == releasedSeat ? "" : control.Text.Trim();
                    slot += stride;
                }
            }
            return blocks;
        }
    }
}
