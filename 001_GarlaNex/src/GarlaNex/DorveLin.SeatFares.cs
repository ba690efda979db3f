/*
 * Fills parallel per-slot arrays of commission codes, rates and seat types for one seat type, then
 * records the current combo-box selections from the booking panel. UpdatefareNdcount takes a write
 * position iCountV and writes one slot for each rate text box whose Tag equals the seat type. It
 * returns the advanced position, so the caller can pass it back in for the next seat type. Rates
 * come from the text boxes, with a fallback chain over the other boxes when the city flag read
 * from the cached Minutes4Route table is false. A cached seat-wise fare for the commission code
 * then overrides the last slot written, and its bank-rate version is stored per code in
 * BankRateVersions. strSeatCode and strSeatRate are indexed without null checks, so they must be
 * allocated and ncity_id set before the call.
 */
using System;



using System.IO.Compression;





using System.Windows.Forms;


using System.Data;



namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Rebuilt on each UpdatefareNdcount call from the selected item of each combo box paired
        /// with a text box on the active booking panel, in panel control order. It has the same
        /// length as strSeatCode, and entries past the last pair stay null.
        /// </summary>
        string[] Seatrcode;
        /// <summary>
        /// City id concatenated unquoted into the Minutes4Route row filter, so it must be text the
        /// DataView filter accepts as a value compared with city_nc.
        /// </summary>
        string ncity_id;
        /// <summary>
        /// Commission code for each filled slot, indexed by the running count that
        /// UpdatefareNdcount returns; its length also bounds that count.
        /// </summary>
        string[] strSeatCode;
        /// <summary>
        /// Gets a slot's seat-wise fare only when the cached seat-wise table has a row for the
        /// commission code; other slots keep their earlier content.
        /// </summary>
        string[] strSeatCode1;
        /// <summary>
        /// Rate text per slot; a slot keeps its earlier content when no source gives a nonzero
        /// rate.
        /// </summary>
        string[] strSeatRate;
        /// <summary>
        /// Seat type letter per slot, kept parallel to strSeatCode and strSeatRate at the same
        /// index.
        /// </summary>
        string[] strSeatType;
        /// <summary>
        /// Maps each commission code to the bank-rate version string of the seat-wise fare last
        /// taken for it.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> BankRateVersions = new System.Collections.Generic.Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Returns the next free slot index after writing one slot per matching rate text box.
        /// Returns 0 without writing anything when iCountV is past strSeatCode.Length - 2. Returns
        /// iCountV unchanged when no box's Tag matches. Message is set only when the last slot's
        /// rate converts to zero and the seat type is one of the six listed at the end.
        /// </summary>
        private int UpdatefareNdcount(string SeatType, string Comission_per, int iCountV, out string Message)
        {
            Message = "";

            try
            {
                // Example: with strSeatCode of length 10, iCountV 8 goes on but 9 returns 0, so
                // writing starts with the slot at iCountV and one more still available.
                if (iCountV > this.strSeatCode.Length - 2)
                {

                    return 0;

                }

               
                // Trimmed before being stored and used as the seat-wise filter key, so surrounding
                // spaces never affect the match.
                Comission_per = Comission_per.Trim();

                // The cached table is copied before filtering, so the shared table's DefaultView
                // filter is left untouched.
                DataTable dtMinutes4RoutenC = ITSCache.ds_Minutes4Route.Tables["Minutes4Route"].Copy();

                dtMinutes4RoutenC.DefaultView.RowFilter = "city_nc = " + this.ncity_id;

                dtMinutes4RoutenC = dtMinutes4RoutenC.DefaultView.ToTable();

                // The first matching row's city_nc decides the mode: true limits each box to its
                // own value, and false enables the fallback chains below. With no matching row,
                // Rows[0] throws, the catch logs it, and no slot is written.
                bool AllowNcBank = AppShared.ConvertToBoolean(dtMinutes4RoutenC.Rows[0]["city_nc"].ToString());



                // The six boxes are checked one after another, not as alternatives, so two boxes
                // tagged with the same seat type fill two consecutive slots.
                if (AppShared.SafeString(txtSCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    // In this mode a zero own value leaves strSeatRate[iCountV] as it was while
                    // the slot is still counted.
                    if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtSCommPer.Tag) == SeatType)
                {

                    // Fallback mode: the first nonzero box in the order S, RAgent, CInternet,
                    // Local, RInternet, CAgent supplies the rate. Example: S 0, RAgent 0,
                    // CInternet 12.5 gives 12.5.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    // The slot counts even when all six boxes are zero; its rate text is then
                    // whatever the array held before.
                    iCountV = iCountV + 1;

                }



                // Same pattern for the RInternet box; the own-value-only branch is taken when the
                // city flag is true.
                if (AppShared.SafeString(txtRInternetCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtRInternetCommPer.Tag) == SeatType)
                {

                    // Fallback order for RInternet: RInternet, CAgent, CInternet, Local, S,
                    // RAgent.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }



                // Same pattern for the CInternet box.
                if (AppShared.SafeString(txtCInternetCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtCInternetCommPer.Tag) == SeatType)
                {

                    // Fallback order for CInternet: CInternet, Local, RInternet, CAgent, S,
                    // RAgent.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }



                // Same pattern for the RAgent box.
                if (AppShared.SafeString(txtRAgentCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtRAgentCommPer.Tag) == SeatType)
                {

                    // Fallback order for RAgent: RAgent, S, Local, CInternet, CAgent, RInternet.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }



                // Same pattern for the CAgent box.
                if (AppShared.SafeString(txtCAgentCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtCAgentCommPer.Tag) == SeatType)
                {

                    // Fallback order for CAgent: CAgent, RInternet, Local, CInternet, RAgent, S.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }



                // Same pattern for the Local box, which is checked last, so its slot comes after
                // all the others.
                if (AppShared.SafeString(txtLocalCommPer.Tag) == SeatType && AllowNcBank != false)
                {

                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }

                else if (AppShared.SafeString(txtLocalCommPer.Tag) == SeatType)
                {

                    // Fallback order for Local: Local, CInternet, CAgent, RInternet, RAgent, S.
                    this.strSeatCode[iCountV] = Comission_per;



                    if (AppShared.ConvertToDouble(txtLocalCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtLocalCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtCAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtCAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRInternetCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRInternetCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtRAgentCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtRAgentCommPer.Text).ToString();

                    }

                    else if (AppShared.ConvertToDouble(txtSCommPer.Text) != 0)
                    {

                        this.strSeatRate[iCountV] = AppShared.ConvertToDouble(txtSCommPer.Text).ToString();

                    }

                    this.strSeatType[iCountV] = SeatType;

                    iCountV = iCountV + 1;

                }


                #region get fare from ITSCache.dtSeatWiseFare

                // A cached seat-wise fare for the commission code takes precedence over any
                // text-box rate.
                if (ITSCache.dtSeatWiseFare != null)
                {

                    if (ITSCache.dtSeatWiseFare.Rows.Count > 0)
                    {

                        // Filtering a copy keeps the shared cached table's view filter unchanged.
                        DataTable dt = ITSCache.dtSeatWiseFare.Copy();



                        // Single quotes are doubled so a code containing one stays a valid filter
                        // literal; for example, O'B becomes 'O''B'.
                        dt.DefaultView.RowFilter = "Comm_Code ='" + Comission_per.Replace("'", "''") + "'";

                        dt = dt.DefaultView.ToTable();



                        if (dt.Rows.Count > 0)
                        {

                            // Writes to iCountV - 1, the last slot filled above, replacing the
                            // text-box rate there. Only that one slot is overridden, even when
                            // several boxes matched.
                            this.strSeatRate[iCountV - 1] = AppShared.ConvertToDouble(dt.Rows[0]["Comm_Rate"]).ToString();

                            this.strSeatCode1[iCountV - 1] = this.strSeatRate[iCountV - 1];



                            string strBankRateVersion = "";

                            // The version column is optional; without it an empty version is
                            // recorded.
                            if (dt.Columns.Contains("BankRateVersion"))
                            {

                                strBankRateVersion = dt.Rows[0]["BankRateVersion"].ToString();

                            }

                            // An empty version is stored too, and it replaces any earlier version
                            // for the same code.
                            AddBankRateVersion(Comission_per, strBankRateVersion);

                        }

                    }

                }

                #endregion get fare from ITSCache.dtSeatWiseFare



            }

            catch (Exception ex)
            {
                // The error is only logged; the combo collection and the fare message below still
                // run with whatever iCountV had reached.
                AppShared.ErrorLog("BookingApp.UpdatefareNdcount(): On Version: 4, " + ex.ToString());

            }

            // Rate of the last slot written, used only to decide on the missing-fare message.
            // Example: a call starting at 3 that fills one slot ends at 4 and reads
            // strSeatRate[3]. With iCountV 0 this is 0.
            double a = iCountV > 0 ? AppShared.ConvertToDouble(this.strSeatRate[iCountV - 1]) : 0;



            // A fresh array on every call, so selections recorded by earlier calls are discarded.
            this.Seatrcode = new string[strSeatCode.Length];

            Control[] ctl;

            int r = 0;

            // The group panel is read when chkbx_ticketallown is checked or the company right
            // OS_AllowToFetchAllPaxDetail is set; otherwise the individual panel is read.
            var g = (chkbx_ticketallown.Checked || SelectedCompanyRights.OS_AllowToFetchAllPaxDetail) ? pnl_BookingForGroup : pnl_BookingForIndividual;
            foreach (Control ctrl in g.Controls)
            {
                if (ctrl is TextBox)
                {
                    // Pairs each text box txt_X with a combo box cbo_X found anywhere in the
                    // panel's control tree. Text boxes without a partner are skipped and take no
                    // index.
                    ctl = g.Controls.Find("cbo_" + ctrl.Name.Replace("txt_", ""), true);
                    if (ctl.Length > 0)
                    {
                        // Only the first match is used, and r advances only on a match, so
                        // Seatrcode is filled from index 0 with no gaps.
                        this.Seatrcode[r] = ((ComboBox)ctl[0]).SelectedItem.ToString();

                        r = r + 1;
                    }
                }
            }



            // Only seat types S, R, C, D, L and E produce a message; any other type leaves Message
            // empty even when no fare was found.
            if (a == 0)
            {

                if (SeatType == "S")
                {

                    Message = "Net fare not found for seat type SS";

                }

                else if (SeatType == "R")
                {

                    Message = "Net fare not found for seat type Rinternet";

                }

                else if (SeatType == "C")
                {

                    Message = "Net fare not found for seat type CINternet";

                }

                else if (SeatType == "D")
                {

                    Message = "Net fare not found for seat type Ragent";

                }

                else if (SeatType == "L")
                {

                    Message = "Net fare not found for seat type Cagent";

                }

                else if (SeatType == "E")
                {

                    // Type E reports the same text as type C.
                    Message = "Net fare not found for seat type CINternet";

                }

            }



            // The advanced index, which the caller passes back as iCountV to append the next seat
            // type's slots.
            return iCountV;
        }
        /// <summary>
        /// Keeps the bank-rate version of the seat-wise fare taken for a commission code; a later
        /// fare for the same code replaces it.
        /// </summary>
        private void AddBankRateVersion(string commissionCode, string bankRateVersion)
        {
            // The indexer set adds a new key or overwrites an existing one; unlike Add, it does
            // not throw on a duplicate code.
            BankRateVersions[commissionCode] = bankRateVersion;
        }
    }
}
