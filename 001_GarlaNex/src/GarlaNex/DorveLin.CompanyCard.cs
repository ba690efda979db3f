/*
 * Shows fares and looks up company cards on the DorveLin booking form. Changing the from or to
 * stop text shows a fare taken from that stop's comma-separated text. F1 reads the selected
 * service's company into nSysCmpId and then fetches the card rows into dtCompanyCardDetails, which
 * fills the remarks label and the reference and telephone boxes. GetFare then works out a fare
 * from those same rows and the values in FareArr. The company id must be set before the fetch, and
 * the fetch must run before GetFare.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Set true once a card lookup has filled the remarks label and its height has been
        /// recorded in nCharLimitHeight.
        /// </summary>
        bool bCharLimitCheck;
        /// <summary>
        /// Set true whenever F1 or F2 is handled in CompanyCard_KeyDown.
        /// </summary>
        bool bNoNeedCheck;
        /// <summary>
        /// Replaced as a whole by each lookup; GetFare reads its rows, and an empty table makes F1
        /// report an invalid card.
        /// </summary>
        System.Data.DataTable dtCompanyCardDetails = new System.Data.DataTable();
        /// <summary>
        /// Company id sent with the card number; cmd_search_Click sets it from the selected
        /// service.
        /// </summary>
        int nSysCmpId;
        /// <summary>
        /// Unformatted text of the last fare GetFare computed.
        /// </summary>
        string strCalFare;
        string strCompName;
        int nCharLimitHeight;
        /// <summary>
        /// Values summed as whole numbers in GetFare; while it stays empty the total is 0 and
        /// GetFare returns 0.
        /// </summary>
        string[] FareArr = new string[0];
        #endregion

        private void cmb_from_TextChanged(object sender, EventArgs e)
        {
            string[] inArray;
            char[] strSplitter = {','};
            string strTemp = ((ComboBox)sender).Text;
            inArray = strTemp.Split(strSplitter);
            
            // The stop text is comma-separated, and its third field is shown as the fare. Text
            // with fewer than three fields shows the default all-age line.
            if (inArray.Length > 2)
            {
                lbl_fareData.Text = "WATER FRONT" + ":" + "  " + inArray[2].Trim();
            }
            else
            {
                lbl_fareData.Text = "All Age Group" + ":" + "  " + "FAR000.00";
            }
        }

        /// <summary>
        /// Same rule as the from box, but reads cmb_to directly; for "X, Y, 12.50" the label reads
        /// "WATER FRONT:  12.50".
        /// </summary>
        private void cmb_to_TextChanged(object sender, EventArgs e)
        {
            string[] inArray;
            char[] strSplitter = { ',' };
            string strTemp = cmb_to.Text;
            inArray = strTemp.Split(strSplitter);
            
            if (inArray.Length > 2)
            {
                lbl_fareData.Text = "WATER FRONT" + ":" + "  " + inArray[2].Trim();
               
            }
            else
            {
                lbl_fareData.Text = "All Age Group" + ":" + "  " + "FAR000.00";
               
            }
        }

        /// <summary>
        /// Picks the visible panel once the form is shown: the card panel when panel3 is visible,
        /// otherwise the main panel; the main panel is disabled only for a single-company setup.
        /// </summary>
        private void DorveLin_Shown(object sender, EventArgs e)
        {
            if (panel3.Visible)
            {
                pnl_main.Visible = false;
                pnl_Card.Visible = true;
                pnl_Card.Enabled = false;
            }
            else if (!AppShared.HasMultipleCompany)
            {
                pnl_main.Visible = true;
                pnl_Card.Visible = false;
                pnl_main.Enabled = false;
            }
            else
            {
                pnl_main.Visible = true;
                pnl_Card.Visible = false;
                pnl_Card.Enabled = false;
            }
        }

        private void lbl_CardRemarks_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F1 runs the card lookup and moves on to the name box only when rows come back; F2 skips
        /// straight to the booking type box.
        /// </summary>
        private void CompanyCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                bNoNeedCheck = true;

                // With an empty card box no lookup runs, and the card is invalid.
                if (txt_cardNo.Text.Trim() != "")
                {
                    // Sets the company id first, so the fetch on the next line queries the
                    // selected service's company.
                    cmd_search_Click(sender, e);
                    GetCompanyCardDetailData(txt_cardNo.Text.Trim());
                }

                if (txt_cardNo.Text.Trim() == "" || dtCompanyCardDetails.Rows.Count == 0)
                {
                    ITSMessageBox.Show("Invalid Card", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning );
                    // Selects the whole card number so the user can type over it.
                    txt_cardNo.SelectionStart = 0;
                    txt_cardNo.SelectionLength = txt_cardNo.Text.Length;
                    return;
                }
                else
                {
                    txt_name.Focus();
                }
            }

            if (e.KeyCode == Keys.F2)
            {
                bNoNeedCheck = true;

                cmb_btype.Focus();
            }
            
        }

        /// <summary>
        /// Takes the company of the selected service as the company the card is looked up for.
        /// </summary>
        private void cmd_search_Click(object sender, EventArgs e)
        {
            nSysCmpId = GetSelectedRouteDetails().CM_CompanyID;
        }

        /// <summary>
        /// Fetches the rows for a card and writes the holder, company, message and remarks into
        /// lbl_CardRemarks, or shows the fetch error, or shows "INVALID CARD", in red.
        /// </summary>
        private void GetCompanyCardDetailData(string strCardNo)
        {
            try
            {               
                string ErrMsg = "";
                dtCompanyCardDetails = ITSBGW.FetchCompanyCardDetailData(nSysCmpId, strCardNo, out ErrMsg);
                // Theme 0 gives black text, theme 1 white, and any other theme dark blue.
                if (AppShared.Theme_Id == 0)
                {
                    lbl_CardRemarks.ForeColor = Color.Black;
                }
                else if (AppShared.Theme_Id == 1)
                {
                    lbl_CardRemarks.ForeColor = Color.White;
                }
                else
                {
                    lbl_CardRemarks.ForeColor = Color.DarkBlue;
                }
                lbl_CardRemarks.Text = "";
                lbl_CardRemarks.AutoSize = true;
                    
                string chkResult = "";
                if (dtCompanyCardDetails.Rows.Count > 0)
                {
                    chkResult = "Card Holder : " + AppShared.SafeString(dtCompanyCardDetails.Rows[0]["cardholdername"]);
                    strCompName = AppShared.SafeString(dtCompanyCardDetails.Rows[0]["comp_name"]);
                    string chkRemarks = AppShared.SafeString(dtCompanyCardDetails.Rows[0]["comp_remarks"]);
                    string chkMsg = AppShared.SafeString(dtCompanyCardDetails.Rows[0]["comp_msg"]);

                    // Adds the company name only when it is not blank.
                    chkResult += strCompName != "" ? " (" + strCompName + "\r" : "";
                    
                    if (chkMsg != "")
                    {
                        chkResult += "\r " + chkMsg + "\r";
                    }

                    chkResult += "\r Remarks : ";
                    try
                    {
                        // Remarks are separated by '^'; "A^B" becomes "\r - A\r\r - B\r", one
                        // bulleted line per part.
                        string[] arrCompRemarks = chkRemarks.Split(Convert.ToChar("^"));

                        for (int j = 0; j < arrCompRemarks.Length; j++)
                        {
                            string strData = arrCompRemarks[j];
                            chkResult += "\r - " + strData.Trim() + "\r";
                        }
                    }
                    catch
                    {
                        chkResult += "\r - " + chkRemarks;
                    }

                    // Removes one trailing carriage return; after the remarks loop the text always
                    // ends with one.
                    if (chkResult.EndsWith("\r"))
                    {
                        chkResult = chkResult.Remove(chkResult.Length - 1);
                    }

                    // The card message goes to the reference box and the company name to the
                    // telephone box.
                    txt_reference.Text = chkMsg;
                    txt_tele.Text = strCompName;
                }
                else if (ErrMsg != "")
                {
                    chkResult = ErrMsg;
                    lbl_CardRemarks.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    chkResult = "INVALID CARD";

                    lbl_CardRemarks.ForeColor = System.Drawing.Color.Red;
                }
                
                if (chkResult.EndsWith("\r"))
                {
                    chkResult = chkResult.Remove(chkResult.Length - 1);
                }
                                
                lbl_CardRemarks.Text = chkResult;
                // Read after AutoSize has sized the label to the new text, so it holds the height
                // the text needs.
                nCharLimitHeight = lbl_CardRemarks.Height;
                lbl_CardRemarks.Location = new System.Drawing.Point(38, 96);
                bCharLimitCheck = true;
            }
            catch(Exception ex) 
            {
                // An exception is only logged, so the label may stay blank and the table keeps
                // whatever was last assigned.
                AppShared.ErrorLog("advance (Search)" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns 0 when FareArr sums to 0 or no card row matches; otherwise it uses the first row
        /// that qualifies.
        /// </summary>
        private double GetFare()
        {
            double dTotalAge = 0;

            for (int i = 0; i < FareArr.Length; i++)
            {
                dTotalAge = dTotalAge + AppShared.ConvertToInt32(FareArr[i]);
            }

            double dFare = 0;
            double dAge = 99;

            try
            {
                int i = 0;
                int j = 0;
                int nPerPax = 0;
                int nFixed = 0;

                // Age type, per-passenger flag, fixed flag and threshold are read from the first
                // row on every pass; only the age and fare columns come from the current row.
                while (i < dtCompanyCardDetails.Rows.Count)
                {
                    if (dTotalAge == 0)
                    {
                        break;
                    }
                    j = AppShared.ConvertToInt32(dtCompanyCardDetails.Rows[0]["Agetyp"]);
                    nPerPax = AppShared.ConvertToInt32(dtCompanyCardDetails.Rows[0]["per_pax"]);
                    nFixed = AppShared.ConvertToInt32(dtCompanyCardDetails.Rows[0]["fixed_fare"]);

                    // A threshold of 99 is used unless the first row's fare_id is non-zero.
                    if (AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[0]["fare_id"]) != 0)
                    {
                        dAge = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[0]["fare_id"]);
                    }

                    // Age type 0 is range mode: with a total of 40 in 30..50 and fare_00 25, the
                    // fare is 40 × 25 / 100 = 10; with fare_00 0 the fare_flat value is used
                    // instead.
                    if (j == 0)
                    {
                        double dFrom = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["Age_From"]);
                        double dTo = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["Age_To"]);

                        if (dTotalAge >= dFrom && dTotalAge <= dTo && dTotalAge != 0)
                        {
                            double dRate = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["fare_00"]);
                            double dFlat = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["fare_flat"]);

                            if (dRate != 0)
                            {
                                dFare = dTotalAge * (dRate / 100);
                                break;
                            }
                            dFare = dFlat;
                            break;
                        }
                    }
                    else if (dTotalAge >= dAge)
                    {
                        double dWhole = 0;
                        double dHalf = 0;

                        if (AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["Age_From"]) != 0)
                        {
                            dWhole = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["Age_From"]);
                        }
                        if (AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["fare_00"]) != 0)
                        {
                            dHalf = AppShared.ConvertToDouble(dtCompanyCardDetails.Rows[i]["fare_00"]);
                        }

                        if (nPerPax == 1)
                        {
                            dFare = dTotalAge * dHalf / 100;
                            break;
                        }
                        if (nFixed == 1)
                        {
                            dFare = dWhole;
                            break;
                        }
                    }

                    // A row that matches no rule moves the loop on; if every row is passed over,
                    // the fare stays 0.
                    i = i + 1;
                }

                lbl_fare.Text = "WATER FRONT" + ":" + "  " + dFare.ToString("0.00");
                // Only reformats the existing total to two decimals; the computed fare is not
                // added to it.
                double dTotal = AppShared.ConvertToDouble(lbl_total.Text);
                lbl_total.Text = dTotal.ToString("0.00");
                strCalFare = dFare.ToString();
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and whatever fare was already computed is
                // still returned.
                AppShared.ErrorLog("Calculate Fare Data Failed!:" + ex.ToString());
            }

            return dFare;
        }
    }
}
