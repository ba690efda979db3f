/*
 * Validates the passenger entries on the booking form against the seat-chart buttons, then fills
 * the fare, tax and total boxes shown before a save. IsValidData sizes the per-slot arrays from
 * the number of passenger boxes and matches each box to a seat button. FillSeatSlots fills the
 * arrays and BillingEntryPopup rebuilds the cash-detail text, after which the fares are summed
 * with any agent commission. The company's tax settings are read from filtered copies of cached
 * tables, and CalculateServiceTax runs per slot; in edit modes the edited booking's stored tax is
 * used instead. State passes through form fields: the slot arrays, addAgentCommission, and the
 * text and Tag of the total boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using TelsaRio.Class;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// The booking being changed (the save's BookingHistory_edit).
        /// </summary>
        TelsaRio.Class.PROP.PROP_ModifyData EditedBooking
        {
            // Alias over the edited booking, so the mode checks below can read its booking type,
            // tax-included flag and stored tax.
            get { return BookingHistory_edit; }
        }
        /// <summary>
        /// Fares per journey-type slot, sized and filled in IsValidData. The commission loop there
        /// rewrites each filled entry with the per-seat commission added, so later reads see
        /// commission-inclusive fares.
        /// </summary>
        string[] seatSlotFares;
        /// <summary>
        /// Set by SetAgentCommissionFlag for each matched entry, so the last match decides. Because
        /// it is a field, a run with no matched entry keeps the value from an earlier run.
        /// </summary>
        bool addAgentCommission;
        /// <summary>
        /// Item id tested by SetAgentCommissionFlag; a null or empty value turns the commission
        /// off.
        /// </summary>
        string fareItemID;
        /// <summary>
        /// Reallocated by IsValidData with the same length as the other slot arrays.
        /// </summary>
        string[] cd84d14a8895a95925df8a64faf66d950;
        /// <summary>
        /// Rights of the company of the selected service (set by GetSelectedRouteDetails).
        /// </summary>
        AppShared.AgentRights SelectedCompanyRights
        {
            // Falls back to a fresh AgentRights object when none is set, so callers can read
            // rights flags without a null check.
            get { return selectedRouteVars.CurrentAgentRIGHTS ?? new AppShared.AgentRights(); }
        }
        #endregion

        #region Methods

        #region Private
        /// <summary>
        /// Checks each passenger entry against the quick-entry buttons, fills the journey-type
        /// arrays, then writes the fare, sub total, service tax and grand total to the summary
        /// labels. It returns false when a journey-type assignment reports a message, or when an
        /// exception is thrown; the exception is logged.
        /// </summary>
        private bool IsValidData()
        {
            // Cleared first, so a run with no matched entry leaves no cash detail from an earlier
            // run.
            cashDetailBuilder.Length = 0;
            bool bolResult = true;
            try
            {
                Panel _panelUIControls;
                // Passenger boxes come from the single-booking panel unless fetching all pax
                // details is checked or allowed by the company's rights; in either of those cases
                // the multi-seat panel is used.
                if ((chkFetchAllPaxDetail.Checked == false) && (!SelectedCompanyRights.OS_AllowToFetchAllPaxDetail))
                {
                    _panelUIControls = pnl_currentBookingSeats;
                }
                else
                {
                    _panelUIControls = pnl_multiSeat;
                }

                Control.ControlCollection collControls = _panelUIControls.Controls;
                // Array length is a base length plus a fixed block per passenger box. For example,
                // with a base of B, a block of P and three passenger boxes, every slot array holds
                // B + 3P entries.
                int intArrLength = ClassConstants.CONST_JOURNEY_TYPE_ARR_LENGTH;

                foreach (Control _Control in collControls)
                {
                    if (_Control is TextBox)
                    {
                        if (AppShared.SafeString((_Control as TextBox).Tag) ==
                            ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX)
                        {
                            intArrLength += ClassConstants.CONST_PASSENGERS_IN_JOURNEYTYPE_ARR_LENGTH;
                        }
                    }

                }

                // Fresh arrays on every run, so slots from an earlier validation cannot leak into
                // these totals; FillSeatSlots writes into them at intIndex.
                seatSlotNos = new string[intArrLength];
                seatSlotOptions = new string[intArrLength];
                seatSlotFares = new string[intArrLength];
                seatSlotCategories = new string[intArrLength];
                cd84d14a8895a95925df8a64faf66d950 = new string[intArrLength];

                Control.ControlCollection _ButtonCollection = pnlCurrentSeatChart.Controls;
                // Running write position into the slot arrays. FillSeatSlots returns the next
                // position, so each matched entry lands after the previous one.
                int intIndex = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                // Result flag. It stays true unless a journey-type message is shown; false stops
                // the outer loop and drives the focus choice below.
                bool isLt90Shown = true;
                string strFocusControl = "";
                foreach (Control _ControlTextbox in collControls)
                {
                    foreach (Control _ControlButton in _ButtonCollection)
                    {
                        if (_ControlButton is Button)
                        {
                            // A panel control that is not a TextBox is skipped by leaving the
                            // button loop at the first button.
                            if (!(_ControlTextbox is TextBox))
                                break;
                            // Button captions may carry key-hint strings. Removing the Enter and
                            // arrow markers lets the bare caption be compared with the typed text.
                            string strTextBoxText = ((_ControlButton as Button).Text.Trim());
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_ENTER, "");
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_TOP_ARROW, "");
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_BOTTOM_ARROW, "");
                            if (strTextBoxText == ((_ControlTextbox as TextBox).Text.Trim()))
                            {
                                if (AppShared.SafeString((_ControlTextbox as TextBox).Tag) ==
                                    ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX)
                                {
                                    // The button's name, not its caption, supplies the key: a
                                    // fixed slice of it is passed to FillSeatSlots and kept for
                                    // the focus choice.
                                    string strClientName = (_ControlButton as Button).Name;

                                    if (strClientName != "" && strTextBoxText != "")
                                    {
                                        // Substring throws when the name is shorter than the fixed
                                        // start plus length. The outer catch then logs the error
                                        // and the method returns false.
                                        string strOpenName =
                                            strClientName.Substring(ClassConstants.CONST_JOURNEY_TYPE_CLIEMT_OPEN_INDEX,
                                                                    ClassConstants.CONST_JOURNEY_TYPE_CLIEMT_OPEN_LENGTH
                                                                );
                                        string strMessage = "";
                                        isLt90Shown = true;
                                        strFocusControl = "";
                                        // Evaluated for each matched entry; only the latest call's
                                        // result reaches the commission loop below.
                                        SetAgentCommissionFlag(strTextBoxText, fareItemID);
                                        // FillSeatSlots writes this entry into the slot arrays
                                        // starting at intIndex and returns where the next entry
                                        // starts.
                                        intIndex = FillSeatSlots(strOpenName, strTextBoxText,
                                                                         intIndex
                                                                         );
                                        if (strMessage != "")
                                        {
                                            strFocusControl = strOpenName;
                                            isLt90Shown = false;
                                            ITSMessageBox.Show(strMessage, AppShared.MessageTitle,
                                                               ITSMessageBox.MessageIcon.Error);
                                            break;
                                        }
                                        else
                                        {
                                            // The cash-detail text is rebuilt after each matched
                                            // entry from the seat-type and rate arrays.
                                            BillingEntryPopup();
                                        }
                                        // Only the first button whose cleaned caption matches is
                                        // used for a passenger box.
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    if (!isLt90Shown)
                    {
                        break;
                    }
                }
                bolResult = isLt90Shown;
                if (!isLt90Shown)
                {
                    // A failing entry key is mapped to one summary box. That box's whole text is
                    // selected before focusing, so retyping replaces it; an unlisted key leaves
                    // focus where it is.
                    if (strFocusControl == ClassConstants.CONST_KEY_NUMBER_OPEN_FOR_TEXTBOX)
                    {
                        txtFareAmount.SelectionStart = 0;
                        txtFareAmount.SelectionLength = txtFareAmount.Text.Length;
                        txtFareAmount.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_NAME_OPEN_FOR_TEXTBOX)
                    {
                        txtServiceCharges.SelectionStart = 0;
                        txtServiceCharges.SelectionLength = txtServiceCharges.Text.Length;
                        txtServiceCharges.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_MOBILE_OPEN_FOR_TEXTBOX)
                    {
                        txtTCAmount.SelectionStart = 0;
                        txtTCAmount.SelectionLength = txtTCAmount.Text.Length;
                        txtTCAmount.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_AGENT_TICKET_NO_OPEN_FOR_TEXTBOX)
                    {
                        txtSTax.SelectionStart = 0;
                        txtSTax.SelectionLength = txtSTax.Text.Length;
                        txtSTax.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_FORM_NO_OPEN_FOR_TEXTBOX)
                    {
                        txtTempleTax.SelectionStart = 0;
                        txtTempleTax.SelectionLength = txtTempleTax.Text.Length;
                        txtTempleTax.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_FORM_EMAILID_NO_OPEN_FOR_TEXTBOX)
                    {
                        txtGBSTax.SelectionStart = 0;
                        txtGBSTax.SelectionLength = txtGBSTax.Text.Length;
                        txtGBSTax.Focus();
                    }
                }

                double dblPerSeat = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                double dblTotalAmount = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                // The per-seat commission comes from the commission picture's Tag. For example, a
                // slot fare of 500 with a Tag of 20 becomes 520 and adds 520 to the total. A null
                // Tag with the flag set throws and ends in the catch.
                dblPerSeat = addAgentCommission == true
                                 ? AppShared.ConvertToDouble(picAgentCommission.Tag.ToString())
                                 : ClassConstants.
                                       CONST_DOUBLE_VALUE_ZERO;
                if (seatSlotFares != null)
                {
                    // Walks the slot arrays from a fixed start at a fixed stride; only non-empty
                    // fare entries are changed and summed.
                    for (int intCounter = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                         intCounter < seatSlotFares.Length;
                         intCounter = intCounter +
                                      ClassConstants.
                                          CONST_JOURNEY_TYPE_INDEX_CALCULATION_INCREMENT_AFTER_EVERY_ITERATION)
                    {
                        if (seatSlotFares[intCounter] != null &&
                            seatSlotFares[intCounter] != "" &&
                            seatSlotCategories != null)
                        {
                            // The fare is written back with the commission included, so the
                            // per-slot tax loop below taxes the commission-inclusive amount.
                            seatSlotFares[intCounter] = AppShared.SafeString(
                                AppShared.ConvertToDouble(seatSlotFares[intCounter]) + dblPerSeat);

                            dblTotalAmount += AppShared.ConvertToDouble(string.IsNullOrEmpty(seatSlotFares[intCounter])
                                                                 ? ClassConstants.
                                                                       CONST_NUMBER_PASSENGERS_IN_JOURNEYTYPE_ZERO
                                                                 : seatSlotFares[
                                                                     intCounter]);
                        }
                    }
                }

                // For an open ticket with a PNR typed, the PNR is checked against a cancellation
                // on the same bus and date; that check may clear the PNR box.
                if ((AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                     ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_OPEN_TICKET) && (txtOpenTicketPnr.Text.Trim() != ""))
                {
                    LT90UserCancelledForSameBookingAndSameBusAndSameDate(txtOpenTicketPnr.Text.Trim());
                }
                // The fare total shown here is taken before the duplicate-ticket deduction below.
                txtFareTotal.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);

                if (AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                    ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_DUPLICATE_TICKET)
                {
                    // Duplicate tickets have the company's other-state booking-charge tax taken
                    // off. For example, 1000 at a rate of 5 becomes 950.
                    dblTotalAmount = AppShared.ConvertToDouble(dblTotalAmount - OtherStateTaxPer(dblTotalAmount));
                    txtTotalAmount.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                }
                txtTotalAmount.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);

                double dblACServiceTaxPer = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                double dblNonACServiceTaxPer = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                int intDefaultFromCityStateID = ClassConstants.CONST_POPUP_STATE_ID_DEFAULT;

                // Route details give the company whose tax rows are used, plus the from-city
                // state, route type and bus category used below.
                PROP_CurBookingVars _propCurBookingVars = GetSelectedRouteDetails();
                // Cached tables are copied before filtering, so setting RowFilter does not change
                // the shared cache's default view.
                DataTable _dtMinutes4Route = ITSCache.ds_Minutes4Route.Tables[ClassConstants.CONST_KEY_TABLE_NAME_0].Copy();
                _dtMinutes4Route.DefaultView.RowFilter = ClassConstants.CONST_KEY_COMPANY_ID + _propCurBookingVars.CM_CompanyID;
                _dtMinutes4Route = _dtMinutes4Route.DefaultView.ToTable();
                DataTable dt_OtherState = AppShared.dt_OtherStateTax.Copy();
                dt_OtherState.DefaultView.RowFilter = ClassConstants.CONST_KEY_COMPANY_ID + _propCurBookingVars.CM_CompanyID;
                dt_OtherState = dt_OtherState.DefaultView.ToTable();
                // Only the first matching other-state row is read. Without one, both rates stay
                // zero and the state ID stays at its default constant.
                if (dt_OtherState.Rows.Count > ClassConstants.CONST_DATATABLE_COUNT_WHEN_TO_DO_ACTION)
                {
                    dblACServiceTaxPer =
                        AppShared.ConvertToDouble(
                            dt_OtherState.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_ACSERVICETAX_PER]);
                    dblNonACServiceTaxPer =
                        AppShared.ConvertToDouble(
                            dt_OtherState.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_NON_AC_SERVICE_TAX_PER]);
                    intDefaultFromCityStateID =
                        AppShared.ConvertToInt32(
                            dt_OtherState.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO]["CM_FromCityStateID"]);
                }

                // When the route table has no row for the company, the tax object keeps whatever
                // its constructor sets.
                ITS_ServiceTax _objServiceTax = new ITS_ServiceTax();
                if (_dtMinutes4Route.Rows.Count > ClassConstants.CONST_DATATABLE_COUNT_WHEN_TO_DO_ACTION)
                {
                    //Service Tax Calculation (Start)
                    if (intDefaultFromCityStateID == _propCurBookingVars.FromCityStateID)
                    {
                        _objServiceTax.IS_ACBusServiceTaxPer = dblACServiceTaxPer;
                        _objServiceTax.IS_NonACBusServiceTaxPer = dblNonACServiceTaxPer;
                    }
                    else
                    {
                        _objServiceTax.IS_ACBusServiceTaxPer =
                            AppShared.ConvertToDouble(
                                _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                    ClassConstants.CONST_KEY_IS_STTAXPER]);
                        _objServiceTax.IS_NonACBusServiceTaxPer =
                            AppShared.ConvertToDouble(
                                _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                    ClassConstants.CONST_KEY_NONAC_STTAPER]);
                    }
                    // The flags, round-up and package rates are read from the first route row,
                    // whichever percentages were chosen above.
                    _objServiceTax.IS_ACBusServiceTax =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_ISSTAX]);
                    _objServiceTax.IS_ACBusServiceTaxIncluded =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_ISSTINCL]);
                    _objServiceTax.IS_NonACBusServiceTax =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_TAX_AC]);
                    _objServiceTax.IS_NonACBusServiceTaxIncluded =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_TAX_INCLUDED_AC]);
                    _objServiceTax.CM_IsSTLogin =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_LOGIN]);
                    _objServiceTax.CM_ServiceTaxRoundUp =
                        AppShared.ConvertToInt32(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_COMP_TAX_ROUNDUP_VALUE]);
                    _objServiceTax.CM_ACPackageServiceTax =
                        AppShared.ConvertToDouble(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_COMP_AC_PACKAGE_SERVICETAX]);
                    _objServiceTax.CM_NonACPackageServiceTax =
                        AppShared.ConvertToDouble(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_COMP_NON_AC_PACKAGE_SERVICETAX]);
                    _objServiceTax.CM_ACOwnScheduleServiceTax =
                        AppShared.ConvertToDouble(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_COMP_AC_OWN_SCHEDULE_SERVICETAX]);
                    _objServiceTax.CM_NonACOwnScheduleServiceTax =
                        AppShared.ConvertToDouble(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_COMP_NON_AC_OWN_SCHEDULE_SERVICETAX]);
                    _objServiceTax.CM_IsSTNonAcLoginAgent =
                        AppShared.ConvertToBoolean(
                            _dtMinutes4Route.Rows[ClassConstants.CONST_TABLE_ROW_COUNT_ZERO][
                                ClassConstants.CONST_KEY_IS_TAX_LOGIN_NONAC]);
                }

                double dblSubTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                double dblGrandTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                double dblSTaxTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                // New bookings, and adds whose edited booking has the given booking type, are
                // taxed slot by slot. The other modes reuse the edited booking's stored tax.
                if ((currentTransactionType == AppShared.TransactionType.NA) ||
                    ((currentTransactionType == AppShared.TransactionType.AddUI) &&
                     (EditedBooking.BTM_BookingTypeID ==
                      ClassConstants.CONST_AUTO_SPELLCHECK_NONE_I_BOOKING_TYPE_ID)))
                {
                    for (int intCounter = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                         intCounter < seatSlotCategories.Length;
                         intCounter = intCounter +
                                      ClassConstants.
                                          CONST_JOURNEY_TYPE_INDEX_CALCULATION_INCREMENT_AFTER_EVERY_ITERATION)
                    {
                        double dblOriginalValue = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        // For an open ticket, every iteration taxes the whole fare total rather
                        // than the slot's own fare.
                        if (AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                            ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_OPEN_TICKET)
                        {
                            dblOriginalValue = dblTotalAmount;
                        }
                        else
                        {
                            dblOriginalValue = AppShared.ConvertToDouble(seatSlotFares[intCounter]);
                        }
                        double dblCalculatedServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblCalculatedSubTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblCalculatedGrandTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        double dblPackageACServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblPackageNonACServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        // Route type picks the rates: package rates, own-schedule rates, or the
                        // percentages chosen above. The last case also stores them in static
                        // ITS_ServiceTax fields, which any other reader of that type sees.
                        if (_propCurBookingVars.RT_RouteType ==
                            ClassConstants.CONST_GENERATE_PASSENGER_TXTBX_OPEN_IN_AUTO_SPELLCHECK)
                        {
                            dblPackageACServiceTax = _objServiceTax.CM_ACPackageServiceTax;
                            dblPackageNonACServiceTax = _objServiceTax.CM_NonACPackageServiceTax;
                        }
                        else if (_propCurBookingVars.RT_RouteType ==
                                 ClassConstants.CONST_GENERATE_PASSENGER_TXTBX_CLOSED_IN_AUTO_SPELLCHECK)
                        {
                            dblPackageACServiceTax = _objServiceTax.CM_ACOwnScheduleServiceTax;
                            dblPackageNonACServiceTax = _objServiceTax.CM_NonACOwnScheduleServiceTax;
                        }
                        else
                        {
                            dblPackageACServiceTax = ITS_ServiceTax.ACBusServiceTax =
                                                     _objServiceTax.IS_ACBusServiceTaxPer;
                            dblPackageNonACServiceTax = ITS_ServiceTax.NonACBusServiceTax =
                                                        _objServiceTax.IS_NonACBusServiceTaxPer;
                        }

                        // CalculateServiceTax fills the three ref values for this slot; they start
                        // at zero on each iteration and are summed below.
                        double dblBasicAmount =
                            CalculateServiceTax(dblOriginalValue,
                                                _propCurBookingVars.RT_BusCategoryID,
                                                _propCurBookingVars.RT_IsServiceTax,
                                                _objServiceTax.IS_ACBusServiceTax,
                                                _objServiceTax.IS_ACBusServiceTaxIncluded,
                                                dblPackageACServiceTax,
                                                _objServiceTax.IS_NonACBusServiceTax,
                                                _objServiceTax.IS_NonACBusServiceTaxIncluded,
                                                dblPackageNonACServiceTax,
                                                _objServiceTax.CM_IsSTLogin,
                                                AppShared.ConvertToInt32(cmb_btype.SelectedValue.ToString()),
                                                ref dblCalculatedSubTotal, ref dblCalculatedServiceTax,
                                                ref dblCalculatedGrandTotal,
                                                _objServiceTax.CM_ServiceTaxRoundUp,
                                                _objServiceTax.CM_IsSTNonAcLoginAgent
                                                );

                        dblSubTotal += dblCalculatedSubTotal;
                        dblGrandTotal += dblCalculatedGrandTotal;
                        dblSTaxTotal += dblCalculatedServiceTax;
                    }
                }
                else
                {
                    // Deactivation without included tax adds the stored service tax to the shown
                    // total, while an add with included tax keeps the shown total as the grand
                    // total. In both cases the stored round-up becomes the tax total; any other
                    // mode leaves all three totals at zero.
                    if ((currentTransactionType == AppShared.TransactionType.ActionTypeSelectDeactivationUI) &&
                        (EditedBooking.JM_IsTaxInclude != true))
                    {
                        dblSubTotal += EditedBooking.JM_ServiceTax;
                        dblGrandTotal += (AppShared.ConvertToDouble(txtTotalAmount.Text.ToString()) + EditedBooking.JM_ServiceTax);
                        dblSTaxTotal += EditedBooking.JM_RoundUp;
                    }
                    else if ((currentTransactionType == AppShared.TransactionType.AddUI) &&
                             (EditedBooking.JM_IsTaxInclude == true))
                    {
                        dblSubTotal += EditedBooking.JM_ServiceTax;
                        dblGrandTotal += (AppShared.ConvertToDouble(txtTotalAmount.Text.ToString()));
                        dblSTaxTotal += EditedBooking.JM_RoundUp;
                    }
                }

                txtSubTotal.Text = dblSubTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                txtGrandTotal.Text = dblGrandTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                // The tax total travels in the sub-total box's Tag rather than its text, and is
                // shown in the round-up label below.
                txtSubTotal.Tag = dblSTaxTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                // The save pays the grand total and sends the tax (its round-up included).
                txt_payNow.Text = txtPNRAmount.Text = txt_originalTotal.Text = txtGrandTotal.Text;
                lblRoundUp.Text = AppShared.SafeString(txtSubTotal.Tag);
                //Service tax calculation(End)
            }
            catch (Exception _ex)
            {
                // Any failure, such as a short button name or a missing Tag, is logged and makes
                // the result false. Arrays and boxes set before the failure keep their new values.
                AppShared.ErrorLog(ClassConstants.CONST_EXCEPTION_MESSAGE_ISVALIDDATA + _ex.ToString());
                bolResult = false;
            }
            return bolResult;
        }

        /// <summary>
        /// Blanks the per-line seat-count boxes and writes the two-decimal format constant's own
        /// text into the total boxes. The sub total and its Tag are reset only under the same mode
        /// condition in which IsValidData recomputes them per slot, so other modes keep the edited
        /// booking's figures.
        /// </summary>
        private void ResetValue()
        {
            chkSTaxSeatCount.Text = "";
            txtGBSTaxSeatCount.Text = "";

            txtTempleTaxSeatCount.Text = "";
            txtFareSeatCount.Text = "";

            txtTCAmountSeatCount.Text = "";
            txtServiceChargesSeatCount.Text = "";

            txtTotalAmount.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            txtGrandTotal.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            if ((currentTransactionType == AppShared.TransactionType.NA) ||
                ((currentTransactionType == AppShared.TransactionType.AddUI) &&
                 (EditedBooking.BTM_BookingTypeID == ClassConstants.CONST_AUTO_SPELLCHECK_NONE_I_BOOKING_TYPE_ID)))
            {
                txtSubTotal.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
                txtSubTotal.Tag = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            }
        }
        /// <summary>
        /// The per-seat agent commission (Tag of the commission picture) is added only when the
        /// service carries a fare item and the commission picture is shown for it.
        /// </summary>
        private void SetAgentCommissionFlag(string seatNo, string itemId)
        {
            // The seat text must also be non-empty. Each call overwrites the flag, so the latest
            // matched entry decides whether commission is added.
            addAgentCommission = seatNo != "" && !string.IsNullOrEmpty(itemId) && picAgentCommission.Visible;
        }

        /// <summary>
        /// Lists every seat type filled so far with its net rate in the cash-detail builder.
        /// </summary>
        private void BillingEntryPopup()
        {
            // Cleared before rebuilding, so calling this after every matched entry does not
            // duplicate lines.
            cashDetailBuilder.Length = 0;
            // strSeatType and strSeatRate are read at the same index, so strSeatRate must be at
            // least as long as strSeatType. A null strSeatType writes nothing, and empty seat
            // types are skipped.
            for (int i = 0; strSeatType != null && i < strSeatType.Length; i++)
            {
                if (!string.IsNullOrEmpty(strSeatType[i]))
                {
                    AppendCashDetail(strSeatType[i], AppShared.SafeString(strSeatRate[i]));
                }
            }
        }

        /// <summary>
        /// An open ticket cannot reuse a PNR that was cancelled on the same bus and the same
        /// journey date: the agent is told and the PNR box is cleared.
        /// </summary>
        private void LT90UserCancelledForSameBookingAndSameBusAndSameDate(string pnrNo)
        {
            // The PNR text is converted to an integer and looked up for the current agent; only
            // the first returned row is checked.
            DataTable dtPNR = ITSBGW.FetchAllBookingDataByPNRNO(AppShared.ConvertToInt32(pnrNo), AppShared.Agent_ID);
            PROP_CurBookingVars curVars = GetSelectedRouteDetails();
            // All three must hold: cancelled status, the same route time, and the same journey
            // date. Dates are compared by date part only, so a cancellation at any hour of that
            // day matches.
            if (dtPNR.Rows.Count > 0 && AppShared.ConvertToInt32(dtPNR.Rows[0]["BP_Status"]) == (int)AppShared.Status.Cancelled
                && AppShared.ConvertToInt32(dtPNR.Rows[0]["RT_RouteTimeID"]) == curVars.RT_RouteTimeID
                && Convert.ToDateTime(dtPNR.Rows[0]["JM_JourneyStartDate"]).Date == curVars.JM_JourneyStartDate.Date)
            {
                ITSMessageBox.Show("PNR " + pnrNo + " was cancelled for the same bus and date.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                txtOpenTicketPnr.Text = "";
            }
        }

        /// <summary>
        /// Other-state booking-charge tax of the selected company on the given amount.
        /// </summary>
        private double OtherStateTaxPer(double amount)
        {
            // A copy is filtered, so the shared table's default view is untouched.
            DataTable dtState = AppShared.dt_OtherStateTax.Copy();
            dtState.DefaultView.RowFilter = "RT_ID = " + GetSelectedRouteDetails().CM_CompanyID;
            dtState = dtState.DefaultView.ToTable();
            // No row for the selected company means no deduction.
            if (dtState.Rows.Count == 0)
                return 0;
            // The rate is a percentage: an amount of 1000 at a rate of 5 gives 50.
            return amount * AppShared.ConvertToDouble(dtState.Rows[0]["BkgChargeServiceTax"]) / 100;
        }

        /// <summary>
        /// Splits one fare into base amount, service tax and total by the AC / non-AC settings of
        /// the company: an included tax is taken out of the fare, any other is added on top, and
        /// the tax is rounded up to a multiple of roundUp when that is set. Returns the tax.
        /// </summary>
        private double CalculateServiceTax(double amount, int busCategoryID, bool isRouteServiceTax, bool isACTax, bool isACTaxIncluded, double acTaxPer,
            bool isNonACTax, bool isNonACTaxIncluded, double nonACTaxPer, bool isSTLogin, int bookingTypeID,
            ref double subTotal, ref double serviceTax, ref double grandTotal, int roundUp, bool isSTNonAcLoginAgent)
        {
            // Tax applies only when the route carries service tax and one of two conditions holds.
            // For AC buses, the AC tax and its login flag must both be on; for other buses, the
            // non-AC tax and its agent flag must be on. Otherwise the rate is 0.
            bool isAC = busCategoryID == (int)AppShared.ITSBusType.Ac;
            bool applies = isRouteServiceTax && (isAC ? isACTax && isSTLogin : isNonACTax && isSTNonAcLoginAgent);
            double taxPer = applies ? (isAC ? acTaxPer : nonACTaxPer) : 0;
            // An included tax is backed out of the amount. For example, 1050 at 5 percent gives a
            // sub total of 1000 and a tax of 50. With a rate of 0, the sub total is the whole
            // amount and the tax is 0.
            if (isAC ? isACTaxIncluded : isNonACTaxIncluded)
            {
                subTotal = amount * 100 / (100 + taxPer);
                serviceTax = amount - subTotal;
            }
            else
            {
                // An added tax sits on top of the amount. For example, 1000 at 5 percent gives a
                // tax of 50 and a grand total of 1050.
                subTotal = amount;
                serviceTax = amount * taxPer / 100;
            }
            // Rounding goes up to the next multiple of roundUp: 47.62 with roundUp 1 gives 48, and
            // with roundUp 5 gives 50. For an included tax, the grand total is then built from the
            // rounded tax, so 1000 at 5 percent included ends at 952.38 plus 48, which is 1000.38.
            if (roundUp > 0)
            {
                serviceTax = Math.Ceiling(serviceTax / roundUp) * roundUp;
            }
            grandTotal = subTotal + serviceTax;
            return serviceTax;
        }
        #endregion
        #endregion
    }
}
