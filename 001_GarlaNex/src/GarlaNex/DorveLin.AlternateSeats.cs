/*
 * Picks a substitute seat when the seat typed for a passenger is taken, and writes it into the
 * next empty passenger seat box. SetAlternateSeat finds that box, and GetAlternateSeatNo chooses a
 * finder by the shape of the typed seat: all digits, a "U" or "S" series, a single letter, or a
 * letter with a number. When a finder returns an empty string, GetAlternateSeatNo tries other
 * finders in turn. Each finder looks through the Button controls of pnlCurrentSeatChart for one
 * whose text equals the candidate seat and whose back color equals AppShared.ChartSeatBackColor.
 * The finders share the searchSeatBackward field, which switches the letter-based searches from
 * walking up toward 'Z' to walking down from the starting letter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Crystal = CrystalDecisions.CrystalReports.Engine;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Keeps its value between calls. The letter searches set it to true when they run past
        /// 'Z', and GetAlternateSeatNo sets it before its backward fallbacks. Only
        /// GetNearestAisleSeat and GetAnotherSideWindowSeat reset it to false, so its value can
        /// carry over from one SetAlternateSeat call to the next.
        /// </summary>
        bool searchSeatBackward;
        #endregion

        /// <summary>
        /// Function to Get Alternatve Seat
        /// </summary>
        /// <param name="seatNo">seatNo</param>
        /// <param name="seatNoHolder">seatNoHolder</param>
        /// <param name="returnSeatNo">returnSeatNo</param>
        /// <returns>ReturnAlternateSeat</returns>
        string GetAlternativeSeat(string seatNo, string seatNoHolder, string returnSeatNo)
        {
            // Stays empty unless a free button with the candidate letter is found; an empty string
            // is what makes GetAlternateSeatNo try its next fallback.
            string ReturnAlternateSeat = "";
            try
            {
                char s = '0';
                bool set = false;
                // Convert.ToInt32 on a char gives its UTF-16 character code, not a parsed digit,
                // so seatNoHolder[0] becomes a letter position (A = 1) that is turned back into a
                // code point below; "U" is treated as a start of 0.
                int Tseat = seatNoHolder == "U" ? 0 : Convert.ToInt32(seatNoHolder[0]) - 64;
                // returnSeat keeps the character code of the starting letter, so the backward walk
                // begins just below it; with "U" it is 0, and the first backward step drops below
                // 'A' and ends the search.
                int returnSeat = seatNo == "U" ? 0 : Convert.ToInt32(seatNo[0]);
                // Adds back the 64 taken off above, so for "C" Tseat goes from 67 - 64 = 3 back to
                // 67, and the scan starts at 'C' itself rather than at the letter after it.
                if (seatNoHolder != "U")
                {
                    Tseat = Tseat + 64;
                }
                s = (char)(Tseat);
                // Worked case for seatNo "C" with no free seats: the forward passes test C, D and
                // so on up to Z. At 91 the backward walk sets returnSeat to 66 ('B') and then 65
                // ('A'). At 64 it leaves the range 65 to 90 ('A' to 'Z'), and the method returns
                // the empty result.
                while (true)
                {
                    if (!StringCheckEmpty(s.ToString(), StringEnmType.StringIsEmpty))
                    {
                        // A seat counts as free when a Button carries exactly that text and still
                        // shows AppShared.ChartSeatBackColor; the first such button in control
                        // order is taken.
                        foreach (Control btn in pnlCurrentSeatChart.Controls)
                        {
                            if (btn is Button)
                            {
                                if (btn.Text.ToString() == s.ToString())
                                {
                                    if (btn.Text.Trim() != "")
                                    {
                                        if (btn.BackColor == AppShared.ChartSeatBackColor)
                                        {
                                            ReturnAlternateSeat = s.ToString();
                                            set = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // No match for this letter, so the code steps to the next candidate and
                        // restarts the loop, skipping the match handling below.
                        if (!set)
                        {
                            Tseat = Tseat + 1;
                            // searchSeatBackward is a form field shared by all the
                            // seat finders; once true, this method never searches forward again
                            // until another method resets it.
                            if (Tseat <= 90 && !searchSeatBackward)
                            {
                                s = (char)Tseat;
                            }
                            else
                            {
                                searchSeatBackward = true;
                                // Steps returnSeat down one code at a time and takes the first
                                // code inside 'A' to 'Z'. Leaving that range ends the whole method
                                // with whatever result it holds.
                                while (true)
                                {
                                    returnSeat -= 1;
                                    if (returnSeat >= 65 && returnSeat <= 90)
                                    {
                                        Tseat = returnSeat;
                                        s = (char)Tseat;
                                        if (!StringCheckEmpty(s.ToString(), StringEnmType.StringIsEmpty))
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        return ReturnAlternateSeat;
                                    }
                                }
                            }
                            continue;

                        }

                        if (!StringCheckEmpty(ReturnAlternateSeat, StringEnmType.StringIsNotEmpty))
                        {
                            break;
                        }
                        // After a match, s moves to the letter after the matched seat and the loop
                        // runs again with set still true, so a match on that letter replaces the
                        // result.
                        int nextSeat = Convert.ToInt32(ReturnAlternateSeat[0]);
                        nextSeat = nextSeat + 1;
                        s = (char)(nextSeat);
                    }
                    else
                    {
                        // A candidate that is blank after trimming is skipped the same way as an
                        // unmatched one: forward while below 'Z' and not in backward mode,
                        // otherwise down from returnSeat.
                        Tseat = Tseat + 1;
                        if (Tseat <= 90 && !searchSeatBackward)
                        {
                            s = (char)Tseat;
                        }
                        else
                        {
                            searchSeatBackward = true;
                            while (true)
                            {
                                returnSeat -= 1;
                                if (returnSeat >= 65 && returnSeat <= 90)
                                {
                                    Tseat = returnSeat;
                                    s = (char)Tseat;
                                    if (!StringCheckEmpty(s.ToString(), StringEnmType.StringIsEmpty))
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    return ReturnAlternateSeat;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Exceptions, such as indexing [0] of an empty seatNoHolder, are caught above and end
            // here with whatever result was found so far.
            return ReturnAlternateSeat;
        }

        /// <summary>
        /// Function to Get Nearest Aisle Seat
        /// </summary>
        /// <param name="seatNo">seatNo</param>
        /// <param name="seatNoHolder">seatNoHolder</param>
        /// <returns>ReturnAlternateSeat</returns>
        string GetNearestAisleSeat(string seatNo, string seatNoHolder)
        {
            string ReturnAlternateSeat = "";
            try
            {
                // Clears the shared backward flag, so a later letter search in this form starts in
                // forward mode again.
                searchSeatBackward = false;
                string seatNumber = "S";
                bool set = false;
                // "S4" gives 4 and the search starts at S5; a holder without "S" starts at S1. A
                // remainder that is not a number, such as in "SX", makes Convert.ToInt32 throw,
                // and the catch turns that into an empty result.
                int Tseat = seatNoHolder.Contains("S") ? Convert.ToInt32(seatNoHolder.Replace("S", "")) : 0;
                Tseat = Tseat + 1;
                while (true)
                {
                    if (StringCheckEmpty((seatNumber + Tseat.ToString()), StringEnmType.StringIsEmpty))
                    {
                        break;
                    }
                    // Uses the same free-seat test as GetAlternativeSeat, against the text "S"
                    // followed by the number.
                    foreach (Control btn in pnlCurrentSeatChart.Controls)
                    {
                        if (btn is Button)
                        {
                            if (btn.Text.ToString() == (seatNumber + Tseat.ToString()))
                            {
                                if (btn.Text.Trim() != "")
                                {
                                    if (btn.BackColor == AppShared.ChartSeatBackColor)
                                    {
                                        ReturnAlternateSeat = seatNumber + Tseat.ToString();
                                        set = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!set)
                    {
                        // Before any match the numbers climb one at a time, and the search stops
                        // once Tseat passes 15, so starting from "S4" it tries S5 through S16.
                        if (Tseat > 15)
                        {
                            break;
                        }
                        Tseat = Tseat + 1;
                    }
                    else
                    {
                        // After a match, set is worked out again from the result, which is not
                        // empty here, and the number jumps two ahead; a later match overwrites the
                        // result.
                        set = StringCheckEmpty(ReturnAlternateSeat, StringEnmType.StringIsNotEmpty);
                        if (!set)
                        {
                            break;
                        }
                        Tseat = Tseat + 2;
                    }
                }
            }
            catch
            {
            }
            return ReturnAlternateSeat;
        }


        /// <summary>
        /// Function to Get Another Side Window Seat
        /// </summary>
        /// <param name="seatNo">seatNo</param>
        /// <param name="seatNoHolder">seatNoHolder</param>
        /// <returns>ReturnAlternateSeat</returns>
        string GetAnotherSideWindowSeat(string seatNo, string seatNoHolder)
        {
            string ReturnAlternateSeat = "";
            try
            {
                searchSeatBackward = false;
                char s = '0';
                bool set = false;
                int Tseat = 0;
                // The first character is the row letter, and seatLetter and returnSeat both start
                // from its code; an empty seatNoHolder or seatNo throws here, and the method
                // returns "".
                int seatLetter = Convert.ToInt32(seatNoHolder[0]);
                int returnSeat = Convert.ToInt32(seatNo[0]);
                s = (char)seatLetter;
                if (seatNoHolder.Length > 1)
                {
                    // The number is whatever remains after the letter is removed, so "B3" gives
                    // Tseat 3. Replace removes every copy of the letter, not just the first. With
                    // no number Tseat stays 0, and the candidates are bare letters.
                    Tseat = AppShared.ConvertToInt32(seatNoHolder.Replace(s.ToString(), ""));
                }
                // The search starts at the next letter and keeps the same number, so "B3" first
                // tries "C3".
                seatLetter = seatLetter + 1;
                s = (char)seatLetter;
                while (true)
                {
                    if (!StringCheckEmpty(s.ToString() + (Tseat == 0 ? "" : Tseat.ToString()), StringEnmType.StringIsEmpty))
                    {
                        foreach (Control btn in pnlCurrentSeatChart.Controls)
                        {
                            if (btn is Button)
                            {
                                if (btn.Text.ToString() == s.ToString() + (Tseat == 0 ? "" : Tseat.ToString()).Trim())
                                {
                                    if (btn.Text.Trim() != "")
                                    {
                                        // Candidates with the letter 'U' are never accepted here,
                                        // even when a free button shows that text.
                                        if (s.ToString() != "U")
                                        {
                                            if (btn.BackColor == AppShared.ChartSeatBackColor)
                                            {
                                                ReturnAlternateSeat = s.ToString() + (Tseat == 0 ? "" : Tseat.ToString()).Trim();
                                                set = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (!set)
                        {
                            seatLetter = seatLetter + 1;
                            // Moves forward through 'Z', then backward from the original letter:
                            // for "B3" it tries "C3" through "Z3", then "A3", and code 64 then
                            // ends the method.
                            if (seatLetter <= 90 && !searchSeatBackward)
                            {
                                s = (char)seatLetter;
                            }
                            else
                            {
                                searchSeatBackward = true;
                                while (true)
                                {
                                    returnSeat -= 1;
                                    if (returnSeat >= 65 && returnSeat <= 90)
                                    {
                                        seatLetter = returnSeat;
                                        s = (char)seatLetter;
                                        if (!StringCheckEmpty(s.ToString(), StringEnmType.StringIsEmpty))
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        return ReturnAlternateSeat;
                                    }
                                }
                            }
                            continue;
                        }
                        if (!StringCheckEmpty(ReturnAlternateSeat, StringEnmType.StringIsNotEmpty))
                        {
                            break;
                        }
                        int nextSeat = Convert.ToInt32(ReturnAlternateSeat[0]);
                        nextSeat = nextSeat + 1;
                        s = (char)nextSeat;
                    }
                    else
                    {
                        seatLetter = seatLetter + 1;
                        // Only reached for a blank candidate; unlike the other paths, it stops at
                        // 'Z' without a backward walk.
                        if (seatLetter > 90)
                        {
                            break;
                        }
                        s = (char)seatLetter;
                    }
                }
            }
            catch
            {
            }
            return ReturnAlternateSeat;
        }

        /// <summary>
        /// Function to Get Alternative Anothe Seat
        /// </summary>
        /// <param name="seatNo">seatNo</param>
        /// <param name="seatNoHolder">seatNoHolder</param>
        /// <returns>string</returns>
        string GetAlternativeAnotheSeat(string seatNo, string seatNoHolder)
        {
            // Works like GetNearestAisleSeat but on the "U" series, and it leaves the shared
            // backward flag untouched.
            string _seatNumber = "U";
            string ReturnAlternateSeat = "";
            try
            {
                bool set = false;
                // "U2" starts the search at U3; a holder without "U" starts at U1. A remainder
                // that is not a number throws, and the result is "".
                int Tseat = seatNoHolder.Contains(_seatNumber) ? Convert.ToInt32(seatNoHolder.Replace(_seatNumber, "")) : 0;
                Tseat = Tseat + 1;
                while (true)
                {
                    if (StringCheckEmpty((_seatNumber + Tseat.ToString()), StringEnmType.StringIsEmpty))
                    {
                        break;
                    }
                    foreach (Control btn in pnlCurrentSeatChart.Controls)
                    {
                        if (btn is Button)
                        {
                            if (btn.Text.ToString() == (_seatNumber + Tseat.ToString()))
                            {
                                if (btn.Text.Trim() != "")
                                {
                                    if (btn.BackColor == AppShared.ChartSeatBackColor)
                                    {
                                        ReturnAlternateSeat = _seatNumber + Tseat.ToString();
                                        set = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!set)
                    {
                        // Before any match the search tries numbers up to U11, then gives up.
                        if (Tseat > 10)
                        {
                            break;
                        }
                        Tseat = Tseat + 1;
                    }
                    else
                    {
                        // After a match the result is not empty, so there is no break; the number
                        // skips two ahead, and a later match replaces the result.
                        if (!StringCheckEmpty(ReturnAlternateSeat, StringEnmType.StringIsNotEmpty))
                        {
                            break;
                        }
                        Tseat = Tseat + 2;
                    }
                }
            }
            catch
            {
            }
            return ReturnAlternateSeat;
        }

        /// <summary>
        /// Function to Get Alternate Seat No
        /// </summary>
        /// <param name="seatNo">seatNo</param>
        /// <param name="alternateSeat">alternateSeat</param>
        void GetAlternateSeatNo(string seatNo, out string alternateSeat)
        {
            // Assigned before the try, so the out parameter is "" when anything throws, including
            // Contains on a null seatNo.
            alternateSeat = "";
            try
            {
                bool isNumber = false;
                int seatNumber = 0;
                // Branch order matters. Digits are checked first, then "U", so text holding both
                // "U" and "S" goes to the U series. Single characters come next, and everything
                // else, such as "B3" or an empty string, goes to the window search.
                isNumber = int.TryParse(seatNo, out seatNumber);
                if (isNumber)
                {
                    // The third argument depends on the flag's current value, which may still be
                    // set from an earlier call.
                    alternateSeat = FindNextAvailableSeat(seatNo, seatNo, searchSeatBackward ? "UNREADABLE_3581" : "UNREADABLE_5485");
                    if (alternateSeat == "")
                    {
                        // Last fallback: with a "U" start, returnSeat is 0, so the backward walk
                        // ends at once. This search therefore only moves forward, and only while
                        // the flag is false.
                        alternateSeat = GetAlternativeSeat("U", "U", "UNREADABLE_5485");
                    }
                }
                else if (seatNo.Contains("U") && seatNo.Length > 1)
                {
                    alternateSeat = GetAlternativeAnotheSeat(seatNo, seatNo);
                    if (alternateSeat == "")
                    {
                        // Setting the flag before this fallback also leaves it true for later
                        // calls, until GetNearestAisleSeat or GetAnotherSideWindowSeat clears it.
                        searchSeatBackward = true;
                        alternateSeat = FindNextAvailableSeat("UNREADABLE_3247", "UNREADABLE_3247", "UNREADABLE_5485");
                    }
                    if (alternateSeat == "")
                    {
                        alternateSeat = GetAlternativeSeat("U", "U", "UNREADABLE_5485");
                    }
                }
                else if (seatNo.Contains("S") && seatNo.Length > 1)
                {
                    alternateSeat = GetNearestAisleSeat(seatNo, seatNo);
                    if (alternateSeat == "")
                    {
                        alternateSeat = GetAlternativeSeat("U", "U", "UNREADABLE_5485");
                    }
                }
                else if (seatNo.Length == 1)
                {
                    // A single letter is used both as the start of the forward scan and as the
                    // point the backward walk steps down from.
                    alternateSeat = GetAlternativeSeat(seatNo, seatNo, "UNREADABLE_5485");
                    if (alternateSeat == "")
                    {
                        searchSeatBackward = true;
                        alternateSeat = FindNextAvailableSeat("UNREADABLE_3247", "UNREADABLE_35704", "UNREADABLE_5485");
                    }
                }
                else
                {
                    alternateSeat = GetAnotherSideWindowSeat(seatNo, seatNo);
                    if (alternateSeat == "")
                    {
                        alternateSeat = GetAlternativeSeat("U", "U", "UNREADABLE_5485");
                    }
                    if (alternateSeat == "")
                    {
                        searchSeatBackward = true;
                        alternateSeat = FindNextAvailableSeat("UNREADABLE_3247", "UNREADABLE_35704", "UNREADABLE_5485");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Function to Set Alternate Seat in the next seat box
        /// </summary>
        /// <param name="sender">sender</param>
        void SetAlternateSeat(object sender)
        {
            try
            {
                // The seat count is parsed with AppShared.ConvertToInt32 and passed to
                // LoadLockedSeat.
                int seatCount = AppShared.ConvertToInt32(t_NoOfSeats.Text.ToString());
                // The sender must be a TextBox; any other sender throws here, and the error is
                // logged below.
                string seatNo = (sender as TextBox).Text;
                TextBox nextSeatTextBox = GetNextSeatTextBox();
                // When every passenger seat box is already filled, nothing is written and the
                // locked seats are not reloaded.
                if (nextSeatTextBox != null)
                {
                    string alternateSeat = "";
                    GetAlternateSeatNo(seatNo.ToString(), out alternateSeat);
                    nextSeatTextBox.Text = alternateSeat.ToString();
                    // Uses the same panel rule as GetNextSeatTextBox, so the reload covers the
                    // panel the seat was just written into.
                    Panel seatPanel = chkFetchAllPaxDetail.Checked || SelectedCompanyRights.OS_AllowToFetchAllPaxDetail ? pnl_multiSeat : pnl_currentBookingSeats;
                    // Called only after the chosen seat has been written into the box.
                    lockedSeats = LoadLockedSeat(seatCount, seatPanel, "");
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("UNREADABLE_50186" + ex.ToString());
            }
        }
        /// <summary>
        /// True when the text is empty (StringIsEmpty) or holds something (StringIsNotEmpty).
        /// </summary>
        bool StringCheckEmpty(string text, StringEnmType checkType)
        {
            // Whitespace-only text counts as empty, so "  " with StringIsNotEmpty returns false.
            bool isEmpty = string.IsNullOrEmpty(text) || text.Trim() == "";
            return checkType == StringEnmType.StringIsEmpty ? isEmpty : !isEmpty;
        }

        /// <summary>
        /// The first seat box of the passenger rows that is still empty, or null when all are
        /// filled.
        /// </summary>
        TextBox GetNextSeatTextBox()
        {
            // The multi-seat panel is used when fetching all passenger details is checked or
            // allowed by the company rights; otherwise the current-booking panel is used.
            Panel seatPanel = chkFetchAllPaxDetail.Checked || SelectedCompanyRights.OS_AllowToFetchAllPaxDetail ? pnl_multiSeat : pnl_currentBookingSeats;
            foreach (Control control in seatPanel.Controls)
            {
                // Only boxes tagged as generated passenger text boxes count, and whitespace-only
                // text is treated as empty; the first match in Controls order is returned.
                if (control is TextBox && AppShared.SafeString(control.Tag) == ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX && control.Text.Trim() == "")
                {
                    return (TextBox)control;
                }
            }
            return null;
        }
    }
}
