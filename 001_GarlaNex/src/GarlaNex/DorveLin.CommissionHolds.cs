/*
 * Works out a booking's commission from the rows of dtCommissionSlabs, places and releases
 * temporary seat holds through ITSBGW, limits a key-press handler to digits and backspace, and
 * finds neighbouring company ids that carry a zero-amount 'B' booking. GrosssCommFromCity first
 * adds selected entries of seatSlotFares to the amount it is given. It then scans the slab rows in
 * order, stops at the first row that qualifies, and writes the result to txtCommissionTotal and
 * commissionAmountText. The two hold methods both read the current route through
 * GetSelectedRouteDetails. They pick a branch and user id from a filtered copy of a shared table
 * before calling the gateway. Each method catches its own exceptions and logs them through
 * AppShared.ErrorLog, except getEnterBy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Passed unchanged as the last argument of ITSBGW.InsertTempHold in DT_TEMP_TicketHolds.
        /// </summary>
        bool blTempHoldInternetType;
        /// <summary>
        /// Set by GrosssCommFromCity with plain double.ToString(), not with gCurrencyFormat as
        /// txtCommissionTotal is.
        /// </summary>
        string commissionAmountText;
        /// <summary>
        /// GrosssCommFromCity scans these rows top to bottom and breaks at the first row that
        /// qualifies, so row order decides the result. An empty table gives a commission of 0.
        /// </summary>
        DataTable dtCommissionSlabs = new DataTable();
        #endregion

        /// <summary>
        /// Calculating the commission amount
        /// </summary>
        private double GrosssCommFromCity(double AmountToBeConsidered)
        {
            double dteCommissionAmount = 0;
            // Adds every fourth entry from index 32 onward. For example, with an array of length
            // 41, the entries at indexes 32, 36 and 40 are added before any slab is matched.
            for (int iLoop = 32; iLoop < seatSlotFares.Length;
           iLoop += 4)
            {
                AmountToBeConsidered = AmountToBeConsidered + AppShared.ConvertToInt32(seatSlotFares[iLoop]);
            }//For
            // Starts at 0 and carries over between rows. It changes only on rows whose BCM_CType
            // is nonzero, so a row that is not company 5 and comes before any such row is tested
            // against 0 and matches any positive amount.
            double rangeToAmount = 0;
            //Range To Amount
            try
            {
                int iLoop = 0;
                while (iLoop < dtCommissionSlabs.Rows.Count)
                {
                    // A zero amount breaks out before any row is read, so the result stays 0. The
                    // text boxes below are still updated.
                    if (AmountToBeConsidered == 0)
                    {
                        break;
                    }
                    int intForCompanyId = AppShared.ConvertToInt32(
                   dtCommissionSlabs.Rows[iLoop]["BCM_ForCompanyId"]);
                    int intBookingFor = AppShared.ConvertToInt32(dtCommissionSlabs.Rows[iLoop]
                   ["BCM_BookingFor"]);
                    int intComm_Type = AppShared.ConvertToInt32(dtCommissionSlabs.Rows[iLoop]
                   ["BCM_CType"]);
                    if (AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]["BCM_CType"]) !=
                   0)
                    {
                        rangeToAmount = AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]
                       ["BCM_ToAmount"]);
                    }
                    // Company-5 rows are plain range slabs with inclusive bounds: an amount equal
                    // to BCM_FromAmount or BCM_ToAmount matches.
                    if (intForCompanyId == 5)
                    {
                        double rangeFromAmount = AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]
                       ["BCM_FromAmount"]);
                        double rangeUptoAmount = AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]
                       ["BCM_ToAmount"]);
                        if (AmountToBeConsidered >= rangeFromAmount && AmountToBeConsidered <=
                       rangeUptoAmount && AmountToBeConsidered != 0)
                        {
                            double dteCL_Operator = AppShared.ConvertToDouble(dtCommissionSlabs
                           .Rows[iLoop]["BCM_CL_Operator"]);
                            double dteTotalCommission = AppShared.ConvertToDouble(dtCommissionSlabs
                           .Rows[iLoop]["BCM_TotalCommission"]);
                            // A zero BCM_CL_Operator means a flat fee taken from
                            // BCM_TotalCommission. Otherwise BCM_CL_Operator is a percentage. For
                            // example, an amount of 1200 with operator 10 gives 1200 * (10 / 100)
                            // = 120.
                            if (dteCL_Operator == 0)
                            {
                                dteCommissionAmount = dteTotalCommission;
                            }
                            else
                            {
                                dteCommissionAmount = AmountToBeConsidered * (dteCL_Operator /
                               100);
                            }
                            break;
                        }
                    }
                    else if (AmountToBeConsidered >= rangeToAmount)
                    {
                        // Other rows qualify once the amount reaches rangeToAmount. If
                        // BCM_BookingFor is 5, BCM_CL_Operator is used as a percentage, so 3000 at
                        // 5 gives 150. Otherwise, if BCM_CType is 2, BCM_FromAmount is returned as
                        // a flat amount. When neither holds, the scan goes on to the next row.
                        double fromAmount = 0;
                        double dteTotalCommision = 0;
                        if (AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]["BCM_FromAmount"]) != 0)
                        {
                            fromAmount = AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]["BCM_FromAmount"]);
                        }
                        if (AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]["BCM_CL_Operator"]) != 0)
                        {
                            dteTotalCommision = AppShared.ConvertToDouble(dtCommissionSlabs.Rows[iLoop]["BCM_CL_Operator"]);
                        }
                        if (intBookingFor == 5)
                        {
                            dteCommissionAmount = AmountToBeConsidered * dteTotalCommision / 100;
                            break;
                        }
                        else if (intComm_Type == 2)
                        {
                            dteCommissionAmount = fromAmount;
                            break;
                        }
                    }
                    iLoop = iLoop + 1;
                }//While
                // Runs once after the scan, whether or not a row matched. When nothing matched it
                // shows 0 in the currency format.
                txtCommissionTotal.Text = "Total : Rs." + dteCommissionAmount.ToString(AppShared.gCurrencyFormat);
                double doubleVal = AppShared.ConvertToDouble(txtTotalAmount.Text);
                // Rewrites the total in the same currency format so both boxes display alike.
                txtTotalAmount.Text = doubleVal.ToString(AppShared.gCurrencyFormat);
                commissionAmountText = dteCommissionAmount.ToString();
            }
            catch (System.Exception Ex)
            {
                // On an exception the method returns whatever commission was set so far. The text
                // boxes and commissionAmountText may be left unchanged.
                AppShared.ErrorLog("Error GrosssCommFromCity of DorveLin : " + Ex.ToString());
            }
            return dteCommissionAmount;
        }
        /// <summary>
        /// Places a temporary hold for the ticket on the currently selected route. It returns true
        /// only when the gateway answers with an empty string, and hands any other text back
        /// through strSuccessMsg.
        /// </summary>
        private bool DT_TEMP_TicketHolds(string strContraticketNo, out string strSuccessMsg)
        {
            bool blState;
            blState = false;
            strSuccessMsg = "";
            try
            {
                PROP_CurBookingVars bvar = GetSelectedRouteDetails();
                // Filtering a copy puts the RowFilter on the copy's own DefaultView, so the view
                // of AppShared.dtRegisteredComBranch stays as it was.
                DataTable registeredCompanyAndBranches = AppShared.dtRegisteredComBranch.Copy();
                registeredCompanyAndBranches.DefaultView.RowFilter = "CM_CompanyID =" + bvar.CM_CompanyID;
                registeredCompanyAndBranches = registeredCompanyAndBranches.DefaultView.ToTable();
                int branchID = 0;
                int userID = 0;
                // When no row matches the company, the branch and user ids are sent to the gateway
                // as 0.
                if (registeredCompanyAndBranches.Rows.Count > 0)
                {
                    branchID = AppShared.ConvertToInt32(registeredCompanyAndBranches.Rows[0]["CM_BranchID"].ToString());
                    userID = AppShared.ConvertToInt32(registeredCompanyAndBranches.Rows[0]["CM_UserID"].ToString());
                }
                strSuccessMsg = ITSBGW.InsertTempHold(bvar.CM_CompanyID, bvar.JM_BookedBy_CM_CompanyID, branchID, userID, bvar.RTM_FromCityID, bvar.RTM_ToCityID, bvar.JM_JourneyStartDate.ToString(AppShared.gSystemDateFormat), bvar.RT_RouteTimeID, bvar.JM_JourneyCityTime, bvar.RM_RouteID, bvar.JM_JourneyStartTime, strContraticketNo, blTempHoldInternetType);
                // Any non-empty reply counts as a failure. ApplyColorCode is called and the reply
                // text reaches the caller through the out parameter.
                blState = strSuccessMsg == "";
                if (!blState)
                {
                    ApplyColorCode();
                }
            }
            catch (System.Exception Ex)
            {
                // On an exception the method returns false. strSuccessMsg then holds the gateway
                // reply if the call had returned, or an empty string if it had not.
                AppShared.ErrorLog("Error Temp TicketHold of DorveLin : " + Ex.ToString());
            }
            return blState;
        }
        /// <summary>
        /// Releases the temporary hold for the given ticket on the selected route, then moves focus
        /// to t_NoOfSeats. Exceptions are logged and not rethrown.
        /// </summary>
        private void Delete_TempHolds(string strContraticketNo)
        {
            try
            {
                PROP_CurBookingVars bvar = GetSelectedRouteDetails();
                DataTable dtItsc = c1392873774fab2ebeffad71812232a53.Copy();
                // The ticket number is quoted into the filter, so it is matched against
                // CM_ITSC_DCodeNo as text, together with the current agent code.
                dtItsc.DefaultView.RowFilter = "CM_IsCompanyAgency=0 And CM_AgencyCode='" + AppShared.Agent_ID + "' And CM_ITSC_DCodeNo='" + strContraticketNo + "'";
                dtItsc = dtItsc.DefaultView.ToTable();
                int BranchId = 0;
                int UserId = 0;
                // Uses the first matching row's branch and user. When no row matches, it falls
                // back to AppShared.Branch_Id and AppShared.Branch_User_Id.
                if (dtItsc.Rows.Count > 0)
                {
                    BranchId = AppShared.ConvertToInt32(dtItsc.Rows[0]["CM_BranchID"].ToString());
                    UserId = AppShared.ConvertToInt32(dtItsc.Rows[0]["CM_UserID"].ToString());
                }
                else
                {
                    BranchId = AppShared.Branch_Id;
                    UserId = AppShared.Branch_User_Id;
                }
                // The arguments are positional, and their order differs from InsertTempHold. Start
                // time comes before city time, and route id comes before route time id, so keep
                // this order when editing.
                ITSBGW.ReleaseTempHold(bvar.CM_CompanyID, BranchId, UserId, bvar.RTM_FromCityID, bvar.RTM_ToCityID, bvar.JM_JourneyStartDate.ToString(AppShared.gSystemDateFormat), bvar.JM_JourneyStartTime, bvar.JM_JourneyCityTime, bvar.RM_RouteID, bvar.RT_RouteTimeID, strContraticketNo);
                t_NoOfSeats.Focus();
                // Set only after a release call that did not throw, because an exception skips
                // these lines.
                t_NoOfSeats.Tag = "Secondary";
            }
            catch (System.Exception Ex)
            {
                AppShared.ErrorLog("Error Delete_TempHolds of DorveLin : " + Ex.ToString());
            }
        }
        /// <summary>
        /// To allow only Number
        /// </summary>
        private void TextBox3_KeyPress(object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // Only backspace (8) and the digits 0 to 9 (48 to 57) leave Handled false. Letters,
            // accented characters, space and every other key end with Handled true and are not
            // entered.
            int KeyAscii = Convert.ToInt32(eventArgs.KeyChar);
            if (KeyAscii == 8 || KeyAscii == 48 || KeyAscii == 49 || KeyAscii == 50 || KeyAscii == 51 || KeyAscii == 52 || KeyAscii == 53 || KeyAscii == 54 || KeyAscii == 55 || KeyAscii == 56 || KeyAscii == 57)
            {
                eventArgs.Handled = false;
                return;
            }
            else if (KeyAscii >= 65 && KeyAscii <= 90 || KeyAscii >= 97 && KeyAscii <= 122 || KeyAscii >= 192 && KeyAscii <= 255)
            {
                eventArgs.Handled = true;
                return;
            }
            else if (KeyAscii == 32)
            {
                eventArgs.Handled = true;
                return;
            }
            //any other key
            eventArgs.Handled = true;
        }
        /// <summary>
        /// Returns a comma-separated list of the neighbouring company ids, one below and one above
        /// strCompanyID, that have a 'B' booking with zero VS_Amount. Returns an empty string when neither
        /// qualifies. Amt_Desc is not read.
        /// </summary>
        private string getEnterBy(string strCompanyID, string Amt_Desc)
        {
            // Built up in order: the company just below strCompanyID first, then the one just
            // above, for example "11,13" for company 12.
            string getEnterBy = "";
            DataTable dtVSAMT = c819b6d70f14a0e00c643e365363e63e9.Copy();
            // dtCopy keeps the full table, because dtVSAMT is filtered down to the single company
            // just below.
            DataTable dtCopy = dtVSAMT.Copy();
            dtVSAMT.DefaultView.RowFilter = "CM_CompanyID=" + strCompanyID + "";
            dtVSAMT = dtVSAMT.DefaultView.ToTable();
            // Rows[0] is read without a count check, so a strCompanyID with no matching CM_CompanyID row
            // throws IndexOutOfRangeException, and this method has no catch.
            int CompanyId = AppShared.ConvertToInt32(dtVSAMT.Rows[0]["CM_CompanyID"]);
            int Branch_Id = AppShared.ConvertToInt32(dtVSAMT.Rows[0]["CM_BranchID"]);
            int UserId = AppShared.ConvertToInt32(dtVSAMT.Rows[0]["CM_UserID"]);
            // When the table is empty no filter is set, ToTable gives an empty table, and the
            // lower-neighbour check is skipped.
            if (dtCopy.Rows.Count > 0)
            {
                // The neighbour must have a 'D' row with the same branch and user as
                // strCompanyID's first row, and a company id exactly one lower.
                dtCopy.DefaultView.RowFilter = "VS_BookingType='D' And CM_BranchID=" + Branch_Id + " And CM_CompanyID=" + (CompanyId - 1) + " And CM_UserID=" + UserId;
            }
            dtCopy = dtCopy.DefaultView.ToTable();
            if (dtCopy.Rows.Count > 0)
            {
                DataTable dtBook = c819b6d70f14a0e00c643e365363e63e9.Copy();
                if (dtBook.Rows.Count > 0)
                {
                    // This picks the first row of the neighbour company in table order, which need
                    // not be the 'D' row found above.
                    dtBook.DefaultView.RowFilter = "CM_CompanyID=" + AppShared.SafeString(dtCopy.Rows[0]["CM_CompanyID"]) + "";
                }
                dtBook = dtBook.DefaultView.ToTable();
                if (dtBook.Rows.Count > 0)
                {
                    // That first row must have a zero VS_Amount and booking type 'B'. If the 'D'
                    // row comes first, the neighbour is not added.
                    if (AppShared.ConvertToInt32(dtBook.Rows[0]["VS_Amount"]) == 0)
                    {
                        if (AppShared.SafeString(dtBook.Rows[0]["VS_BookingType"]) == "B")
                        {
                            // The list is still empty here, so this adds the id with no comma.
                            getEnterBy += getEnterBy == "" ? AppShared.SafeString(dtBook.Rows[0]["CM_CompanyID"]) : "," + AppShared.SafeString(dtBook.Rows[0]["CM_CompanyID"]);
                        }
                    }
                }
            }
            // Reloads the full table, because dtCopy was narrowed by the lower-neighbour filter.
            dtCopy = c819b6d70f14a0e00c643e365363e63e9.Copy();
            if (dtCopy.Rows.Count > 0)
            {
                dtCopy.DefaultView.RowFilter = "VS_BookingType='D' And CM_BranchID=" + Branch_Id + " And CM_CompanyID=" + (CompanyId + 1) + " And CM_UserID=" + UserId;
            }
            dtCopy = dtCopy.DefaultView.ToTable();
            if (dtCopy.Rows.Count > 0)
            {
                DataTable dtBook1 = c819b6d70f14a0e00c643e365363e63e9.Copy();
                if (dtBook1.Rows.Count > 0)
                {
                    dtBook1.DefaultView.RowFilter = "CM_CompanyID = " + AppShared.SafeString(dtCopy.Rows[0]["CM_CompanyID"]) + "";
                }
                dtBook1 = dtBook1.DefaultView.ToTable();
                if (dtBook1.Rows.Count > 0)
                {
                    if (AppShared.ConvertToInt32(dtBook1.Rows[0]["VS_Amount"]) == 0)
                    {
                        if (AppShared.SafeString(dtBook1.Rows[0]["VS_BookingType"]) == "B")
                        {
                            // A comma goes in front only when the lower neighbour was already
                            // added.
                            getEnterBy += getEnterBy == "" ? AppShared.SafeString(dtBook1.Rows[0]["CM_CompanyID"]) : "," + AppShared.SafeString(dtBook1.Rows[0]["CM_CompanyID"]);
                        }
                    }
                }
            }
            return getEnterBy;
        }
    }
}
