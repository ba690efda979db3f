/*
 * Works out the fare for a clicked seat button on the DorveLin form and fills the booking-type
 * combo box. GetSeatFareFilter first takes an amount from whichever fare textbox's Tag names the
 * button, falling back through the other textboxes. A seat-wise fare from ITSCache can override
 * that amount. It then reads tax settings for the selected route's company and passes them to
 * CalculateServiceTax, and returns a row-filter string built from the seat, fare, base amount and
 * charge. BuildbookingtypeDS keeps its bound table in the shared dtBookType field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net.Mail;
namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Backing table for cmbBookType; BuildbookingtypeDS replaces it with a new table on every
        /// call, so no rows from an earlier call remain.
        /// </summary>
        DataTable dtBookType = new DataTable();
        #endregion

        /// <summary>
        /// Returns a DataView row-filter expression rather than a fare. It matches CE_SeatNo to the
        /// button's Text, CE_TotalTariff to the chosen fare, BaseTariff to the base amount from
        /// CalculateServiceTax, and scharge to the computed charge. Reads the fare textboxes,
        /// ITSCache, AppShared tables and cmb_btype, so those must be filled before a seat button
        /// is handled.
        /// </summary>
        private string GetSeatFareFilter(Button btnblock)
        {
            // Stays empty when no textbox Tag matches the button name and no seat-wise fare row is
            // found. The empty string is then what gets converted into amount and written into the
            // filter.
            string fare = "";
            fare = "";
            string btnname = btnblock.Name.ToString();
            // Each of the six blocks below is used only when that textbox's Tag holds this
            // button's Name. It takes its own textbox first, then the first other textbox whose
            // value differs from ConvertToDouble("0"), in a fixed order. Example: STax "0" and
            // FareAmount "450" gives fare "450".
            if (AppShared.SafeString(txtSTax.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    Double d1 = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = d1.ToString();
                }
                else if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d2 = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = d2.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d3 = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = d3.ToString();
                }
                else if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d4 = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = d4.ToString();
                }
                else if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d5 = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = d5.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d6 = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = d6.ToString();
                }
            }
            // The blocks are independent ifs, not else-ifs. If several Tags equal the button name,
            // the last matching block in this sequence decides the fare.
            if (AppShared.SafeString(txtGBSTax.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    Double d7 = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = d7.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d8 = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = d8.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double d9 = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = d9.ToString();
                }
                else if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double da = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = da.ToString();
                }
                else if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double db = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = db.ToString();
                }
                else if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dc = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = dc.ToString();
                }
            }
            // Fallback order for the TempleTax tag is ServiceCharges, GBSTax, TCAmount, STax,
            // FareAmount. A block sets nothing when every textbox converts to the same value as
            // "0".
            if (AppShared.SafeString(txtTempleTax.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dd = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = dd.ToString();
                }
                else if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double de = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = de.ToString();
                }
                else if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double df = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = df.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dg = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = dg.ToString();
                }
                else if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dh = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = dh.ToString();
                }
                else if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double di = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = di.ToString();
                }
            }
            // FareAmount-tagged button: own value first, then STax, ServiceCharges, TempleTax,
            // TCAmount, GBSTax.
            if (AppShared.SafeString(txtFareAmount.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dj = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = dj.ToString();
                }
                else if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dk = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = dk.ToString();
                }
                else if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dl = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = dl.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dm = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = dm.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dn = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = dn.ToString();
                }
                else if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dp = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = dp.ToString();
                }
            }
            // TCAmount-tagged button: own value first, then GBSTax, ServiceCharges, TempleTax,
            // FareAmount, STax.
            if (AppShared.SafeString(txtTCAmount.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dq = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = dq.ToString();
                }
                else if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dr = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = dr.ToString();
                }
                else if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double ds = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = ds.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dt = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = dt.ToString();
                }
                else if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double du = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = du.ToString();
                }
                else if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dv = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = dv.ToString();
                }
            }
            // ServiceCharges-tagged button: own value first, then TempleTax, TCAmount, GBSTax,
            // FareAmount, STax.
            if (AppShared.SafeString(txtServiceCharges.Tag) == btnname)
            {
                if (AppShared.ConvertToDouble(txtServiceCharges.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dw = AppShared.ConvertToDouble(txtServiceCharges.Text);
                    fare = dw.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTempleTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dx = AppShared.ConvertToDouble(txtTempleTax.Text);
                    fare = dx.ToString();
                }
                else if (AppShared.ConvertToDouble(txtTCAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dy = AppShared.ConvertToDouble(txtTCAmount.Text);
                    fare = dy.ToString();
                }
                else if (AppShared.ConvertToDouble(txtGBSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double dz = AppShared.ConvertToDouble(txtGBSTax.Text);
                    fare = dz.ToString();
                }
                else if (AppShared.ConvertToDouble(txtFareAmount.Text) != AppShared.ConvertToDouble("0"))
                {
                    double ea = AppShared.ConvertToDouble(txtFareAmount.Text);
                    fare = ea.ToString();
                }
                else if (AppShared.ConvertToDouble(txtSTax.Text) != AppShared.ConvertToDouble("0"))
                {
                    double eb = AppShared.ConvertToDouble(txtSTax.Text);
                    fare = eb.ToString();
                }
            }
            // A seat-wise fare overrides anything the textboxes chose. Example: textboxes give
            // 450, but a row for seat "12" has CE_TotalTariff 500, so fare becomes "500".
            if (ITSCache.dtSeatWiseFare != null)
            {
                if (ITSCache.dtSeatWiseFare.Rows.Count > 0)
                {
                    // Filtering a copy leaves the DefaultView of the cached table unchanged for
                    // other callers. ToTable then keeps only the matching rows.
                    DataTable TempSeatwisefare = ITSCache.dtSeatWiseFare.Copy();
                    TempSeatwisefare.DefaultView.RowFilter = "CE_SeatNo = '" + btnblock.Text + "'";
                    TempSeatwisefare = TempSeatwisefare.DefaultView.ToTable();
                    if (TempSeatwisefare.Rows.Count > 0)
                    {
                        // Only the first matching row is read when a seat number appears more than
                        // once.
                        double dtariff = AppShared.ConvertToDouble(TempSeatwisefare.Rows[0]["CE_TotalTariff"]);
                        fare = dtariff.ToString();
                    }
                }
            }
            // Neither tariffamount nor scharge's starting value reaches the result; scharge is
            // replaced by the return value of CalculateServiceTax.
            double tariffamount = AppShared.ConvertToDouble(fare);
            double scharge = AppShared.ConvertToDouble("0");
            double bookingcharge = AppShared.ConvertToDouble("0");
            // The selected route gives the company id used to filter both tax tables, and also the
            // state, route type, bus category and service-tax flag.
            PROP_CurBookingVars objSearch = GetSelectedRouteDetails();
            // Table index 1 of ds_Minutes4Route is assumed to hold per-company tax settings keyed
            // by RT_ID. It is copied before filtering for the same reason as the seat-wise table.
            DataTable dtreconfghrs = ITSCache.ds_Minutes4Route.Tables[1].Copy();
            dtreconfghrs.DefaultView.RowFilter = "RT_ID = " + objSearch.CM_CompanyID;
            dtreconfghrs = dtreconfghrs.DefaultView.ToTable();
            Double bkgChargeFrmStateTax = AppShared.ConvertToDouble("0");
            Double nACSerTaxFrmStateTax = AppShared.ConvertToDouble("0");
            int stateID = AppShared.ConvertToInt32("0");
            DataTable dtFrmStateTax = new DataTable();
            // Other-state tax rates for the same company. Only the first matching row is read, and
            // only if one exists; otherwise stateID stays at the converted "0".
            dtFrmStateTax = AppShared.dt_OtherStateTax.Copy();
            dtFrmStateTax.DefaultView.RowFilter = "RT_ID = " + objSearch.CM_CompanyID;
            dtFrmStateTax = dtFrmStateTax.DefaultView.ToTable();
            if (dtFrmStateTax.Rows.Count > 0)
            {
                bkgChargeFrmStateTax = AppShared.ConvertToDouble(dtFrmStateTax.Rows[0]["BkgChargeServiceTax"]);
                nACSerTaxFrmStateTax = AppShared.ConvertToDouble(dtFrmStateTax.Rows[0]["NonACBusServiceTax"]);
                stateID = AppShared.ConvertToInt32(dtFrmStateTax.Rows[0]["FromCityStateID"]);
            }
            // If the company filter finds no settings row, taxDetails keeps the values it was
            // constructed with and those go into CalculateServiceTax.
            ITS_ServiceTax taxDetails = new ITS_ServiceTax();
            if (dtreconfghrs.Rows.Count > 0)
            {
                // The other-state percentages replace the company's AC and non-AC rates only when
                // that table's FromCityStateID equals the route's origin state.
                if (stateID == objSearch.FromCityStateID)
                {
                    taxDetails.IS_ACBusServiceTaxPer = bkgChargeFrmStateTax;
                    taxDetails.IS_NonACBusServiceTaxPer = nACSerTaxFrmStateTax;
                }
                else
                {
                    taxDetails.IS_ACBusServiceTaxPer = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["IS_ACBusServiceTaxPer"]);
                    taxDetails.IS_NonACBusServiceTaxPer = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["IS_NonACBusServiceTaxPer"]);
                }
                // These flags, the round-up setting and the package and own-schedule rates always
                // come from the company row, whichever state branch set the percentages.
                taxDetails.IS_ACBusServiceTax = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["IS_ACBusServiceTax"]);
                taxDetails.IS_ACBusServiceTaxIncluded = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["IS_ACBusServiceTaxIncluded"]);
                taxDetails.IS_NonACBusServiceTax = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["IS_NonACBusServiceTax"]);
                taxDetails.IS_NonACBusServiceTaxIncluded = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["IS_NonACBusServiceTaxIncluded"]);
                taxDetails.CM_IsSTLogin = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["CM_IsSTLogin"]);
                taxDetails.CM_ServiceTaxRoundUp = AppShared.ConvertToInt32(dtreconfghrs.Rows[0]["CM_ServiceTaxRoundUp"]);
                taxDetails.CM_ACPackageServiceTax = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["CM_ACPackageServiceTax"]);
                taxDetails.CM_NonACPackageServiceTax = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["CM_NonACPackageServiceTax"]);
                taxDetails.CM_ACOwnScheduleServiceTax = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["CM_ACOwnScheduleServiceTax"]);
                taxDetails.CM_NonACOwnScheduleServiceTax = AppShared.ConvertToDouble(dtreconfghrs.Rows[0]["CM_NonACOwnScheduleServiceTax"]);
                taxDetails.CM_IsSTNonAcLoginAgent = AppShared.ConvertToBoolean(dtreconfghrs.Rows[0]["CM_IsSTNonAcLoginAgent"]);
            }
            // amount is the same conversion of fare as tariffamount. It is the value actually
            // taxed.
            Double amount = AppShared.ConvertToDouble(fare);
            Double baseamt = 0;
            Double totalscharge = 0;
            Double ACBusServiceTax = 0;
            Double NonACBusServiceTax = 0;
            // Route type 'P' uses the package rates and 'O' the own-schedule rates. Any other type
            // uses the per-company or per-state percentages chosen above.
            if (objSearch.RT_RouteType == 'P')
            {
                ACBusServiceTax = taxDetails.CM_ACPackageServiceTax;
                NonACBusServiceTax = taxDetails.CM_NonACPackageServiceTax;
            }
            else if (objSearch.RT_RouteType == 'O')
            {
                ACBusServiceTax = taxDetails.CM_ACOwnScheduleServiceTax;
                NonACBusServiceTax = taxDetails.CM_NonACOwnScheduleServiceTax;
            }
            else
            {
                // Only this branch also writes the static ITS_ServiceTax.ACBusServiceTax and
                // NonACBusServiceTax. Code that reads those statics therefore sees the rates from
                // the last general route handled, even after a 'P' or 'O' route.
                ITS_ServiceTax.ACBusServiceTax = ACBusServiceTax = taxDetails.IS_ACBusServiceTaxPer;
                ITS_ServiceTax.NonACBusServiceTax = NonACBusServiceTax = taxDetails.IS_NonACBusServiceTaxPer;
            }
            // CalculateServiceTax returns the charge and fills baseamt, bookingcharge and
            // totalscharge through ref; only baseamt and the return value reach the filter.
            // cmb_btype must have a selected value, because SelectedValue.ToString() is called on
            // it directly.
            scharge = CalculateServiceTax(amount, objSearch.RT_BusCategoryID,
                objSearch.RT_IsServiceTax,
                taxDetails.IS_ACBusServiceTax,
                taxDetails.IS_ACBusServiceTaxIncluded,
                ACBusServiceTax,
                taxDetails.IS_NonACBusServiceTax,
                taxDetails.IS_NonACBusServiceTaxIncluded,
                NonACBusServiceTax,
                taxDetails.CM_IsSTLogin,
                AppShared.ConvertToInt32(cmb_btype.SelectedValue.ToString()),
                ref baseamt,
                ref bookingcharge,
                ref totalscharge,
                taxDetails.CM_ServiceTaxRoundUp,
                taxDetails.CM_IsSTNonAcLoginAgent);
            // When the computed charge is zero or less, zero stands in for the scharge
            // value. For seat "12" with fare 450 and no charge, this gives "... and scharge =
            // 0".
            string AsParameter = string.Concat("CE_SeatNo = '", btnblock.Text.ToString(), "' AND CE_TotalTariff = ", fare, " AND BaseTariff = ", baseamt, " and scharge = ", scharge >
        0 ? scharge.ToString() : "0");
            // The filter text replaces the fare, so callers receive the full expression. Example:
            // seat "12", fare "450", base 450, charge 0 gives "CE_SeatNo = '12' AND CE_TotalTariff
            // = 450 AND BaseTariff = 450 and scharge = 0".
            fare = AsParameter;
            return fare;
        }
        /// <summary>
        /// Rebuilds the two-row booking-type list and binds it to cmbBookType, so SelectedValue is
        /// the Int32 ID and the list shows the BookType text.
        /// </summary>
        private void BuildbookingtypeDS()
        {
            dtBookType = new DataTable();
            // The returned column reference is not used again. Only the column names matter for
            // the bindings below.
            DataColumn dc = dtBookType.Columns.Add("BookType", typeof(string));
            dtBookType.Columns.Add("ID", typeof(Int32));
            // Row order sets the list order, and ID values 1 and 2 are what callers get back as
            // the selected value.
            DataRow dr = dtBookType.NewRow();
            dr["BookType"] = "TIN";
            dr["ID"] = 1;
            dtBookType.Rows.Add(dr);
            dr = dtBookType.NewRow();
            dr["BookType"] = "Counter";
            dr["ID"] = 2;
            dtBookType.Rows.Add(dr);
            // The data source is set before ValueMember and DisplayMember, so the member names are
            // resolved against this newly built table.
            cmbBookType.DataSource = dtBookType;
            cmbBookType.ValueMember = "ID";
            cmbBookType.DisplayMember = "BookType";
        }
    }
}
