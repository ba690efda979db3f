/*
 * Works over seat and booking DataTables keyed by the drpseat column, and computes fare surcharge
 * amounts for the DorveLin form. Seat lookups copy a table, set a RowFilter on the copy's
 * DefaultView and materialize it with ToTable, so the caller's tables and their views stay
 * unfiltered. JoinMatchingValues reads a seat's position from the seat list and checks the booking
 * rows of its neighbours. BlinkMFsheat collects seats whose Available value is 17 into
 * matchedValues. CalculateAdjustedAmount chooses between ExtractBaseAmount and ApplyRoundedRate
 * and reports the differences through ref outputs, and SplitInputIntoParts fills three
 * index-aligned arrays from a backtick-separated cancellation string.
 */
using System;
using System.Data;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Booking rows read by JoinMatchingValues, which looks up each neighbouring seat's
        /// Available value here by drpseat.
        /// </summary>
        DataTable bookingTable = new DataTable();
        /// <summary>
        /// firstParts, secondParts and inputParts are written together by SplitInputIntoParts and
        /// share one index per cancellation reason.
        /// </summary>
        string[] firstParts;
        string[] inputParts;
        /// <summary>
        /// Seat names found by BlinkMFsheat; null when the table is empty or no row has Available =
        /// 17.
        /// </summary>
        string[] matchedValues;
        string[] secondParts;
        #endregion

        /// <summary>
        /// Returns strReturnValue once for each seat at the same X and Y in the adjacent group
        /// (TerminalGroupNo one lower, then one higher) whose booking row has Available = 0,
        /// provided the given seat's TerminalType is "Standard". The result is therefore "",
        /// strReturnValue, or strReturnValue twice joined by a comma. For example, a Standard seat
        /// in group 3 at X=2, Y=1 whose only neighbour with Available = 0 sits at X=2, Y=1 in group
        /// 2 returns strReturnValue once.
        /// </summary>
        private string JoinMatchingValues(string strComputer, DataTable dtSeatList, string strReturnValue)
        {
            string strRet = "";
            DataTable dtStatusTerminal = bookingTable.Copy();
            DataTable dtStatusTeminal2 = dtSeatList.Copy();
            DataTable dtStatusTeminal3 = dtSeatList.Copy();
            dtStatusTeminal2.DefaultView.RowFilter = "drpseat ='" + strComputer + "'";
            dtStatusTeminal2 = dtStatusTeminal2.DefaultView.ToTable();
            // Rows[0] needs at least one seat-list row whose drpseat equals strComputer; when
            // several match, only the first supplies the type, group and position.
            string terminaltype = AppShared.SafeString(dtStatusTeminal2.Rows[0]["TerminalType"]);
            int groupnum = AppShared.ConvertToInt32(dtStatusTeminal2.Rows[0]["TerminalGroupNo"]);
            int x = AppShared.ConvertToInt32(dtStatusTeminal2.Rows[0]["X"]);
            int y = AppShared.ConvertToInt32(dtStatusTeminal2.Rows[0]["Y"]);
            DataTable dtStatusTerminal2;

            if (dtStatusTeminal3.Rows.Count > 0)
            {
                dtStatusTeminal3.DefaultView.RowFilter = "X = " + x + " AND TerminalGroupNo = " + (groupnum - 1) + " AND Y = " + y;
            }
            dtStatusTeminal3 = dtStatusTeminal3.DefaultView.ToTable();
            if (dtStatusTeminal3.Rows.Count > 0)
            {
                dtStatusTerminal2 = dtStatusTerminal.Copy();
                if (dtStatusTerminal2.Rows.Count > 0)
                {
                    // Only the first seat found in the neighbouring group, and only its first
                    // booking row, are checked.
                    dtStatusTerminal2.DefaultView.RowFilter = "drpseat ='" + AppShared.SafeString(dtStatusTeminal3.Rows[0]["drpseat"]) + "'";
                }
                dtStatusTerminal2 = dtStatusTerminal2.DefaultView.ToTable();
                if (dtStatusTerminal2.Rows.Count > 0)
                {
                    // The type tested here is the given seat's, not the neighbour's.
                    if (terminaltype == "Standard" && AppShared.ConvertToInt32(dtStatusTerminal2.Rows[0]["Available"]) == 0)
                    {
                        strRet += strRet == "" ? (strReturnValue) : "," + strReturnValue;
                    }
                }
            }

            // A fresh copy is needed because dtStatusTeminal3 now holds only the lower-group
            // matches.
            dtStatusTeminal3 = dtSeatList.Copy();

            if (dtStatusTeminal3.Rows.Count > 0)
            {
                dtStatusTeminal3.DefaultView.RowFilter = "X = " + x + " AND TerminalGroupNo = " + (groupnum + 1) + " AND Y = " + y;
            }
            dtStatusTeminal3 = dtStatusTeminal3.DefaultView.ToTable();
            if (dtStatusTeminal3.Rows.Count > 0)
            {
                dtStatusTerminal2 = dtStatusTerminal.Copy();
                if (dtStatusTerminal2.Rows.Count > 0)
                {
                    dtStatusTerminal2.DefaultView.RowFilter = "drpseat ='" + AppShared.SafeString(dtStatusTeminal3.Rows[0]["drpseat"]) + "'";
                }
                dtStatusTerminal2 = dtStatusTerminal2.DefaultView.ToTable();
                if (dtStatusTerminal2.Rows.Count > 0)
                {
                    if (terminaltype == "Standard" && AppShared.ConvertToInt32(dtStatusTerminal2.Rows[0]["Available"]) == 0)
                    {
                        strRet += strRet == "" ? (strReturnValue) : "," + strReturnValue;
                    }
                }
            }

            return strRet;
        }
        /// <summary>
        /// Leaves matchedValues null unless some row has Available = 17. Otherwise it holds the
        /// drpseat of every row that shares a seat name with such a row, so a seat listed twice
        /// appears twice.
        /// </summary>
        protected void BlinkMFsheat(DataTable paraDtApplyColor)
        {
            matchedValues = null;

            if (paraDtApplyColor.Rows.Count > 0)
            {
                DataTable dtComputer = paraDtApplyColor.Copy();
                DataTable dtTempComputer = paraDtApplyColor.Copy();

                dtComputer.DefaultView.RowFilter = "Available = 17";
                dtComputer = dtComputer.DefaultView.ToTable();

                string strSheatCase = "";
                for (int i = 0; i < dtComputer.Rows.Count; i++)
                {
                    // For seats A and B this builds " OR drpseat ='A' OR drpseat ='B'"; the
                    // Substring below drops the first four characters, leaving "drpseat ='A' OR
                    // drpseat ='B'".
                    strSheatCase = strSheatCase + " OR drpseat ='" + dtComputer.Rows[i]["drpseat"] + "'";
                }

                if (strSheatCase.Length > 0)
                {
                    int end = strSheatCase.Length;
                    strSheatCase = strSheatCase.Substring(4, end - 4);

                    // The filter runs on the unfiltered copy rather than on dtComputer, so rows
                    // for those seats with other Available values are kept too.
                    dtTempComputer.DefaultView.RowFilter = strSheatCase;
                    dtTempComputer = dtTempComputer.DefaultView.ToTable();

                    matchedValues = new string[dtTempComputer.Rows.Count];

                    for (int i = 0; i < dtTempComputer.Rows.Count; i++)
                    {
                        matchedValues[i] = AppShared.SafeString(dtTempComputer.Rows[i]["drpseat"]);
                    }
                }
            }
        }

        /// <summary>
        /// The fare passes through unchanged when isCakAhBalik is false, when BUSTYPE is outside
        /// the three OUTROUND constants, or when the flags fail the condition below: num and gstAMT
        /// then equal result, and caddAMount and changeAMT are zero. Otherwise num is the base or
        /// surcharged amount, caddAMount is its absolute difference from result, and gstAMT is the
        /// larger of the two.
        /// </summary>
        private double CalculateAdjustedAmount(double result, int custChargeEnable, bool isCakAhBalik, bool isCreditCard, bool forceCreditCardSurcharge, double creditCardCharge, bool isCounterSalesForSC, bool isSrvChg, double serviceCharge, bool includeSrvChgGST, int BUSTYPE, ref double caddAMount, ref double changeAMT, ref double gstAMT, int paraOutroundServiceCharge, bool isDisplayOutroundSC)
        {
            double num = 0.0d;

            if (isCakAhBalik == false)
            {
                caddAMount = 0.0d;
                num = result;
                gstAMT = result;
                changeAMT = 0.0d;

                return num;
            }

            // The adjustment applies to these bus types in mode 0 with includeSrvChgGST, or in
            // mode 1 with isDisplayOutroundSC.
            if ((includeSrvChgGST == true && ((BUSTYPE == clsFunctionALL.OUTROUND_X1300) || (BUSTYPE == clsFunctionALL.OUTROUND_X1400) || (BUSTYPE == clsFunctionALL.OUTROUND_X1600)) && (custChargeEnable == 0)) || (isDisplayOutroundSC == true && ((BUSTYPE == clsFunctionALL.OUTROUND_X1300) || (BUSTYPE == clsFunctionALL.OUTROUND_X1400) || (BUSTYPE == clsFunctionALL.OUTROUND_X1600)) && (custChargeEnable == 1)))
            {
                // In credit-card mode, a forced surcharge treats result as already including
                // creditCardCharge and extracts the base; otherwise the charge is added and
                // rounded. With result 100 and rate 2, the forced path gives 98.04 (caddAMount
                // 1.96, gstAMT 100). The unforced path with no rounding gives 102 (caddAMount 2,
                // gstAMT 102).
                if (custChargeEnable == 0 && isCreditCard == true)
                {
                    if (forceCreditCardSurcharge == true)
                    {
                        num = ExtractBaseAmount(result, creditCardCharge);
                    }
                    else
                    {
                        num = ApplyRoundedRate(result, creditCardCharge, ref changeAMT, paraOutroundServiceCharge);
                    }
                }
                else if (custChargeEnable == 1 && isCounterSalesForSC == true)
                {
                    // Same choice for the service charge: isSrvChg means result already includes
                    // serviceCharge.
                    if (isSrvChg == true)
                    {
                        num = ExtractBaseAmount(result, serviceCharge);
                    }
                    else
                    {
                        num = ApplyRoundedRate(result, serviceCharge, ref changeAMT, paraOutroundServiceCharge);
                    }
                }
                else if (custChargeEnable == 2)
                {
                    if (isDisplayOutroundSC == true)
                    {
                        if (isSrvChg == true)
                        {
                            num = ExtractBaseAmount(result, serviceCharge);
                        }
                        else
                        {
                            num = ApplyRoundedRate(result, serviceCharge, ref changeAMT, paraOutroundServiceCharge);
                        }
                    }
                }

                // If no inner branch set num, for example mode 1 without counter sales, it is
                // still 0. The fare then passes through unchanged with no added amount.
                if (num.ToString() != "0")
                {
                    caddAMount = num > result ? num - result : result - num;
                }
                else
                {
                    caddAMount = 0.0d;
                    num = result;
                }

                if (num > result)
                {
                    gstAMT = num;
                }
                else
                {
                    gstAMT = result;
                }
            }
            else
            {
                caddAMount = 0.0d;
                num = result;
                gstAMT = result;
                changeAMT = 0.0d;
            }

            return num;
        }

        /// <summary>
        /// Reverses a percentage markup by returning the amount before rate percent was added,
        /// rounded to two decimals; for example, 102 at rate 2 gives 100.
        /// </summary>
        private double ExtractBaseAmount(double totalAMT, double rate)
        {
            double result = 0.0d;
            result = Math.Round(totalAMT / (1.0d + rate / 100.0d), 2);
            return result;
        }

        /// <summary>
        /// Adds rate percent of totalAMT, rounded to two decimals, then raises the sum to the next
        /// multiple of roundTo when roundTo is non-zero. With 100 at rate 3 and roundTo 5, 103 % 5
        /// is 3, so 2 is added to give 105 and roundingAMT is 2.
        /// </summary>
        private double ApplyRoundedRate(double totalAMT, double rate, ref double roundingAMT, int roundTo)
        {
            double result = 0.0d;
            if (roundTo == 0)
            {
                result = totalAMT + Math.Round(totalAMT * (rate / 100.0d), 2);
            }
            else if ((totalAMT + Math.Round(totalAMT * (rate / 100.0d), 2)) % roundTo == 0.0d)
            {
                result = totalAMT + Math.Round(totalAMT * (rate / 100.0d), 2);
            }
            else
            {
                result = totalAMT + Math.Round(totalAMT * (rate / 100.0d), 2) + (roundTo - (totalAMT + Math.Round(totalAMT * (rate / 100.0d), 2)) % roundTo);
            }
            // Subtracts the unrounded surcharge, so roundingAMT also absorbs the two-decimal
            // rounding of the surcharge, not only the step up to roundTo.
            roundingAMT = result - totalAMT - totalAMT * (rate / 100.0d);
            return result;
        }

        /// <summary>
        /// Each backtick-separated cancellation reason starts with its remark character; the
        /// characters and the remark texts come back as two backtick-separated lists in the same
        /// order.
        /// </summary>
        private void ExtTranCacellationRemarks(string cancelReason, out string remarkchar, out string remark)
        {
            string[] reasons = cancelReason.Split('`');
            string[] chars = new string[reasons.Length];
            string[] texts = new string[reasons.Length];
            for (int i = 0; i < reasons.Length; i++)
            {
                // An empty reason, as between two adjacent backticks, still yields an empty entry,
                // so both lists keep one slot per reason. For example, "Aoverbooked`B late" gives
                // "A`B" and "overbooked`late".
                chars[i] = reasons[i].Length > 0 ? reasons[i].Substring(0, 1) : "";
                texts[i] = reasons[i].Length > 1 ? reasons[i].Substring(1).Trim() : "";
            }
            remarkchar = string.Join("`", chars);
            remark = string.Join("`", texts);
        }

        /// <summary>
        /// The split entries hold no backtick, so re-splitting the joined lists gives three arrays
        /// of equal length, index-aligned with inputParts. An empty cancelReason gives one empty
        /// entry in each.
        /// </summary>
        private void SplitInputIntoParts(string cancelReason)
        {
            string remarkchar = "";
            string remark = "";
            this.ExtTranCacellationRemarks(cancelReason, out remarkchar, out remark);
            this.secondParts = remark.Split('`');
            this.firstParts = remarkchar.Split('`');
            this.inputParts = cancelReason.Split('`');
        }

    }
}
