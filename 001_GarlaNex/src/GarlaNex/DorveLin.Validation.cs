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
        TelsaRio.Class.PROP.PROP_ModifyData c048866b9fcb3b987d77092b571a558e2
        {
            get { return BookingHistory_edit; }
        }
        string[] c375282adec48c7ac4c5482c0a9d0227c;
        bool c675b141f5d6c493f1146f0f2bb88c685;
        string c8cbc8401c7822f4e767d0ebc1d1ef51a;
        string[] cd84d14a8895a95925df8a64faf66d950;
        /// <summary>
        /// Rights of the company of the selected service (set by GetSelectedRouteDetails).
        /// </summary>
        AppShared.AgentRights cea57c95a1c5fbce8f0fcdf5dabcff346
        {
            get { return c15802a782a8374846b6abddc2834cf94.CurrentAgentRIGHTS ?? new AppShared.AgentRights(); }
        }
        #endregion

        #region Methods

        #region Private
        /// <summary>
        /// Checks each passenger entry against the quick-entry buttons, fills the journey-type
        /// arrays, then writes the fare, sub total, service tax and grand total to the summary
        /// labels. It returns false only when a journey-type assignment reports a message. Any
        /// exception is logged and swallowed, and the method then returns whatever bolResult held
        /// at that point.
        /// </summary>
        private bool IsValidData()
        {
            c1fc6c089f3f473e695e9855363f9f97f.Length = 0;
            bool bolResult = true;
            try
            {
                Panel _panelUIControls;
                // The second panel is used when the check box is ticked or the setting allows
                // fetching all passenger details. Otherwise the first panel is used. The same
                // panel is scanned both for sizing and for matching, so the array sizes always
                // match the entries read.
                if ((c262b6b2258fca277b2bb60a3b0797ae5.Checked == false) && (!cea57c95a1c5fbce8f0fcdf5dabcff346.OS_AllowToFetchAllPaxDetail))
                {
                    _panelUIControls = pnl_currentBookingSeats;
                }
                else
                {
                    _panelUIControls = pnl_multiSeat;
                }

                Control.ControlCollection collControls = _panelUIControls.Controls;
                // The array length is the base journey-type length plus one block for each
                // passenger-generating text box. For example, a base of B with 3 such boxes and
                // blocks of P gives B + 3P.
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

                // All five arrays are created afresh on every call with the same length, so values
                // from an earlier check are dropped. The same index always addresses the same
                // passenger slot in each array.
                c6e1ba3ce430220fa2964e8d50e421e4b = new string[intArrLength];
                c59ad65836ce2d1b17e13140303d9ca0e = new string[intArrLength];
                c375282adec48c7ac4c5482c0a9d0227c = new string[intArrLength];
                c6074fa915c626e80cfcc52bfe80996f3 = new string[intArrLength];
                cd84d14a8895a95925df8a64faf66d950 = new string[intArrLength];

                Control.ControlCollection _ButtonCollection = cf7040c0dbdb1a0a666ec969e16680968.Controls;
                int intIndex = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                bool isLt90Shown = true;
                string strFocusControl = "";
                // The outer loop goes over the panel controls and the inner loop over the buttons.
                // A control that is not a TextBox leaves the inner loop at the first button it
                // meets.
                foreach (Control _ControlTextbox in collControls)
                {
                    foreach (Control _ControlButton in _ButtonCollection)
                    {
                        if (_ControlButton is Button)
                        {
                            if (!(_ControlTextbox is TextBox))
                                break;
                            // The key-hint markers are stripped from the button caption so that it
                            // can equal the text typed in the box.
                            string strTextBoxText = ((_ControlButton as Button).Text.Trim());
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_ENTER, "");
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_TOP_ARROW, "");
                            strTextBoxText = strTextBoxText.Replace(ClassConstants.CONST_KEY_BOTTOM_ARROW, "");
                            if (strTextBoxText == ((_ControlTextbox as TextBox).Text.Trim()))
                            {
                                if (AppShared.SafeString((_ControlTextbox as TextBox).Tag) ==
                                    ClassConstants.CONST_TAG_GENERATE_PASSENGER_TEXTBOX)
                                {
                                    string strClientName = (_ControlButton as Button).Name;

                                    // An empty button name or empty text skips assignment. This
                                    // keeps the Substring below away from an empty name.
                                    if (strClientName != "" && strTextBoxText != "")
                                    {
                                        // Substring throws when the button name is shorter than
                                        // the open index plus the open length. The outer catch
                                        // then logs it, and the method returns true because
                                        // bolResult has not yet been changed.
                                        string strOpenName =
                                            strClientName.Substring(ClassConstants.CONST_JOURNEY_TYPE_CLIEMT_OPEN_INDEX,
                                                                    ClassConstants.CONST_JOURNEY_TYPE_CLIEMT_OPEN_LENGTH
                                                                );
                                        string strMessage = "";
                                        isLt90Shown = true;
                                        strFocusControl = "";
                                        CheckRightsReleventBusType(strTextBoxText, c8cbc8401c7822f4e767d0ebc1d1ef51a);
                                        // intIndex is passed in and returned so that each
                                        // assignment writes to the next free slot after the
                                        // previous one.
                                        intIndex = FillTextBox(strOpenName, strTextBoxText,
                                                                         intIndex
                                                                         );
                                        // A non-empty message stops the scan. It records which
                                        // field to focus, marks the result false and shows the
                                        // error.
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
                                            BillingEntryPopup();
                                        }
                                        // Only the first matching button is used for each text
                                        // box, so an entry is never assigned twice.
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    // Leaves the outer loop as well, so no further entries are assigned after an
                    // error.
                    if (!isLt90Shown)
                    {
                        break;
                    }
                }
                bolResult = isLt90Shown;
                // Puts the caret in the field the message names and selects all of its text, so
                // the user can retype it straight away. A name that matches none of the keys
                // leaves focus where it was.
                if (!isLt90Shown)
                {
                    if (strFocusControl == ClassConstants.CONST_KEY_NUMBER_OPEN_FOR_TEXTBOX)
                    {
                        cfd37a142f914ce5e13e843f9293e6275.SelectionStart = 0;
                        cfd37a142f914ce5e13e843f9293e6275.SelectionLength = cfd37a142f914ce5e13e843f9293e6275.Text.Length;
                        cfd37a142f914ce5e13e843f9293e6275.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_NAME_OPEN_FOR_TEXTBOX)
                    {
                        ce87f1e114c80737769d9dc3fd3d219e0.SelectionStart = 0;
                        ce87f1e114c80737769d9dc3fd3d219e0.SelectionLength = ce87f1e114c80737769d9dc3fd3d219e0.Text.Length;
                        ce87f1e114c80737769d9dc3fd3d219e0.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_MOBILE_OPEN_FOR_TEXTBOX)
                    {
                        c633dc173cfe8716ef6406bb2fb7ed290.SelectionStart = 0;
                        c633dc173cfe8716ef6406bb2fb7ed290.SelectionLength = c633dc173cfe8716ef6406bb2fb7ed290.Text.Length;
                        c633dc173cfe8716ef6406bb2fb7ed290.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_AGENT_TICKET_NO_OPEN_FOR_TEXTBOX)
                    {
                        c886f00ed8bd72b0044fad0ba8cef849b.SelectionStart = 0;
                        c886f00ed8bd72b0044fad0ba8cef849b.SelectionLength = c886f00ed8bd72b0044fad0ba8cef849b.Text.Length;
                        c886f00ed8bd72b0044fad0ba8cef849b.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_FORM_NO_OPEN_FOR_TEXTBOX)
                    {
                        c684c50b5796039b57cda93f9c2dbad77.SelectionStart = 0;
                        c684c50b5796039b57cda93f9c2dbad77.SelectionLength = c684c50b5796039b57cda93f9c2dbad77.Text.Length;
                        c684c50b5796039b57cda93f9c2dbad77.Focus();
                    }
                    else if (strFocusControl == ClassConstants.CONST_KEY_FORM_EMAILID_NO_OPEN_FOR_TEXTBOX)
                    {
                        c97305c24bc034428b12ec2e3ec055fe9.SelectionStart = 0;
                        c97305c24bc034428b12ec2e3ec055fe9.SelectionLength = c97305c24bc034428b12ec2e3ec055fe9.Text.Length;
                        c97305c24bc034428b12ec2e3ec055fe9.Focus();
                    }
                }

                double dblPerSeat = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                double dblTotalAmount = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                // The per-seat amount is read from the Tag only when the flag is set. Otherwise it
                // is zero and the fares are left unchanged.
                dblPerSeat = c675b141f5d6c493f1146f0f2bb88c685 == true
                                 ? AppShared.ConvertToDouble(cf107639a8926b1eb9466dd0bf46824f5.Tag.ToString())
                                 : ClassConstants.
                                       CONST_DOUBLE_VALUE_ZERO;
                if (c375282adec48c7ac4c5482c0a9d0227c != null)
                {
                    // Steps through the fare array by the journey-type stride, reading one fare
                    // slot per passenger block.
                    for (int intCounter = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                         intCounter < c375282adec48c7ac4c5482c0a9d0227c.Length;
                         intCounter = intCounter +
                                      ClassConstants.
                                          CONST_JOURNEY_TYPE_INDEX_CALCULATION_INCREMENT_AFTER_EVERY_ITERATION)
                    {
                        if (c375282adec48c7ac4c5482c0a9d0227c[intCounter] != null &&
                            c375282adec48c7ac4c5482c0a9d0227c[intCounter] != "" &&
                            c6074fa915c626e80cfcc52bfe80996f3 != null)
                        {
                            // The fare slot is overwritten in place with the fare plus the
                            // per-seat amount. The service-tax loop below reads these updated
                            // values, so this step must come first.
                            c375282adec48c7ac4c5482c0a9d0227c[intCounter] = AppShared.SafeString(
                                AppShared.ConvertToDouble(c375282adec48c7ac4c5482c0a9d0227c[intCounter]) + dblPerSeat);

                            // An empty slot counts as zero toward the total.
                            dblTotalAmount += AppShared.ConvertToDouble(string.IsNullOrEmpty(c375282adec48c7ac4c5482c0a9d0227c[intCounter])
                                                                 ? ClassConstants.
                                                                       CONST_NUMBER_PASSENGERS_IN_JOURNEYTYPE_ZERO
                                                                 : c375282adec48c7ac4c5482c0a9d0227c[
                                                                     intCounter]);
                        }
                    }
                }

                // For an open ticket with a value entered in the field, the cancellation lookup
                // runs on the trimmed text.
                if ((AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                     ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_OPEN_TICKET) && (c00b569f17576cbf782676e007fadf065.Text.Trim() != ""))
                {
                    LT90UserCancelledForSameBookingAndSameBusAndSameDate(c00b569f17576cbf782676e007fadf065.Text.Trim());
                }
                // This label shows the total before any other-state tax is removed for a duplicate
                // ticket.
                cd53d68029470ddf443767a6e8a09fc25.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);

                if (AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                    ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_DUPLICATE_TICKET)
                {
                    // For a duplicate ticket, the other-state tax on the total is removed from it.
                    // For example, a total of 1000 with a tax of 50 becomes 950.
                    dblTotalAmount = AppShared.ConvertToDouble(dblTotalAmount - OtherStateTaxPer(dblTotalAmount));
                    c3d010095c7369c24dfbb0c1d19fdd0ee.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                }
                // The label always ends up holding the final total. It is read back as a number at
                // 379 and 386, so it must be set before those lines run.
                c3d010095c7369c24dfbb0c1d19fdd0ee.Text = dblTotalAmount.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);

                double dblACServiceTaxPer = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                double dblNonACServiceTaxPer = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                int intDefaultFromCityStateID = ClassConstants.CONST_POPUP_STATE_ID_DEFAULT;

                // The route minutes and other-state tables are copied before being filtered by
                // company. This leaves the shared cached tables unchanged.
                PROP_CurBookingVars _propCurBookingVars = GetSelectedRouteDetails();
                DataTable _dtMinutes4Route = ITSCache.ds_Minutes4Route.Tables[ClassConstants.CONST_KEY_TABLE_NAME_0].Copy();
                _dtMinutes4Route.DefaultView.RowFilter = ClassConstants.CONST_KEY_COMPANY_ID + _propCurBookingVars.CM_CompanyID;
                _dtMinutes4Route = _dtMinutes4Route.DefaultView.ToTable();
                DataTable dt_OtherState = AppShared.dt_OtherStateTax.Copy();
                dt_OtherState.DefaultView.RowFilter = ClassConstants.CONST_KEY_COMPANY_ID + _propCurBookingVars.CM_CompanyID;
                dt_OtherState = dt_OtherState.DefaultView.ToTable();
                // Rates are read from the first row only when there are rows. With no rows, both
                // rates stay zero and the state keeps the popup default.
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

                ITS_ServiceTax _objServiceTax = new ITS_ServiceTax();
                // With no route row, every service-tax setting keeps the default of a new
                // ITS_ServiceTax.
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

                // Per-seat tax is worked out only when there is no transaction type, or when
                // adding with the given booking type. Other modes use the stored journey amounts
                // instead.
                if ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.NA) ||
                    ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.AddUI) &&
                     (c048866b9fcb3b987d77092b571a558e2.BTM_BookingTypeID ==
                      ClassConstants.CONST_AUTO_SPELLCHECK_NONE_I_BOOKING_TYPE_ID)))
                {
                    for (int intCounter = ClassConstants.CONST_JOURNEY_TYPE_INDEX_CALCULATION_INITIALIZE;
                         intCounter < c6074fa915c626e80cfcc52bfe80996f3.Length;
                         intCounter = intCounter +
                                      ClassConstants.
                                          CONST_JOURNEY_TYPE_INDEX_CALCULATION_INCREMENT_AFTER_EVERY_ITERATION)
                    {
                        double dblOriginalValue = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        if (AppShared.ConvertToInt32(cmb_btype.SelectedValue) ==
                            ClassConstants.CONST_BOOKING_CANCELED_VALUE_INT_OPEN_TICKET)
                        {
                            // For an open ticket, every slot is taxed on the whole total rather
                            // than on its own fare.
                            dblOriginalValue = dblTotalAmount;
                        }
                        else
                        {
                            dblOriginalValue = AppShared.ConvertToDouble(c375282adec48c7ac4c5482c0a9d0227c[intCounter]);
                        }
                        double dblCalculatedServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblCalculatedSubTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblCalculatedGrandTotal = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        double dblPackageACServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;
                        double dblPackageNonACServiceTax = ClassConstants.CONST_DOUBLE_VALUE_ZERO;

                        // The route type chooses between the package rates, the own-schedule rates
                        // and the bus rates. The last branch also stores the bus rates in static
                        // fields on ITS_ServiceTax.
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

                        // CalculateServiceTax fills the sub total, tax and grand total for one
                        // slot through the ref arguments. These are added into the running totals
                        // below.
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
                    // In deactivation mode with tax not included, the stored service tax is added
                    // on top of the shown total. In add mode with tax included, the shown total is
                    // used as it is.
                    if ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.ActionTypeSelectDeactivationUI) &&
                        (c048866b9fcb3b987d77092b571a558e2.JM_IsTaxInclude != true))
                    {
                        dblSubTotal += c048866b9fcb3b987d77092b571a558e2.JM_ServiceTax;
                        dblGrandTotal += (AppShared.ConvertToDouble(c3d010095c7369c24dfbb0c1d19fdd0ee.Text.ToString()) + c048866b9fcb3b987d77092b571a558e2.JM_ServiceTax);
                        dblSTaxTotal += c048866b9fcb3b987d77092b571a558e2.JM_RoundUp;
                    }
                    else if ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.AddUI) &&
                             (c048866b9fcb3b987d77092b571a558e2.JM_IsTaxInclude == true))
                    {
                        dblSubTotal += c048866b9fcb3b987d77092b571a558e2.JM_ServiceTax;
                        dblGrandTotal += (AppShared.ConvertToDouble(c3d010095c7369c24dfbb0c1d19fdd0ee.Text.ToString()));
                        dblSTaxTotal += c048866b9fcb3b987d77092b571a558e2.JM_RoundUp;
                    }
                }

                cdee9b3119c925b10f21f51e68dc65718.Text = dblSubTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                cc1e51f4ac20f7f74179fb56dcc65d323.Text = dblGrandTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                // The sub total label's Tag carries the total service tax, not the sub total.
                cdee9b3119c925b10f21f51e68dc65718.Tag = dblSTaxTotal.ToString(ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2);
                // The save pays the grand total and sends the tax (its round-up included).
                txt_payNow.Text = txtPNRAmount.Text = txt_originalTotal.Text = cc1e51f4ac20f7f74179fb56dcc65d323.Text;
                lblRoundUp.Text = AppShared.SafeString(cdee9b3119c925b10f21f51e68dc65718.Tag);
                //Service tax calculation(End)
            }
            catch (Exception _ex)
            {
                AppShared.ErrorLog(ClassConstants.CONST_EXCEPTION_MESSAGE_ISVALIDDATA + _ex.ToString());
            }
            return bolResult;
        }

        /// <summary>
        /// Clears the summary text fields and resets the total labels. The sub total text and Tag
        /// are reset only under the same condition that makes IsValidData recompute them.
        /// </summary>
        private void ResetValue()
        {
            cb13abf58215fa60393cd4c297ca23aa3.Text = "";
            cdc9bf561b2ea3a761554e54961c0b85a.Text = "";

            c8f1699a5377fcf86e9637998101ef4df.Text = "";
            c6f162b6ae20c7e289f3cecb9f6617c74.Text = "";

            c41811119dae772e166ead3cd7a09fc97.Text = "";
            c6e123613b55e20f13b2baf92ae66cce7.Text = "";

            c3d010095c7369c24dfbb0c1d19fdd0ee.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            cc1e51f4ac20f7f74179fb56dcc65d323.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            if ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.NA) ||
                ((ce31da12173444a5cf6c9ed3c75b4de0f == AppShared.TransactionType.AddUI) &&
                 (c048866b9fcb3b987d77092b571a558e2.BTM_BookingTypeID == ClassConstants.CONST_AUTO_SPELLCHECK_NONE_I_BOOKING_TYPE_ID)))
            {
                cdee9b3119c925b10f21f51e68dc65718.Text = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
                cdee9b3119c925b10f21f51e68dc65718.Tag = ClassConstants.CONST_NUMBER_FORMAT_DECIMAL_2;
            }
        }
        /// <summary>
        /// The per-seat agent commission (Tag of the commission picture) is added only when the
        /// service carries a fare item and the commission picture is shown for it.
        /// </summary>
        private void CheckRightsReleventBusType(string seatNo, string itemId)
        {
            c675b141f5d6c493f1146f0f2bb88c685 = seatNo != "" && !string.IsNullOrEmpty(itemId) && cf107639a8926b1eb9466dd0bf46824f5.Visible;
        }

        /// <summary>
        /// Lists every seat type filled so far with its net rate in the cash-detail builder.
        /// </summary>
        private void BillingEntryPopup()
        {
            c1fc6c089f3f473e695e9855363f9f97f.Length = 0;
            for (int i = 0; strSeatType != null && i < strSeatType.Length; i++)
            {
                if (!string.IsNullOrEmpty(strSeatType[i]))
                {
                    BusScheduleSubItemLINK(strSeatType[i], AppShared.SafeString(strSeatRate[i]));
                }
            }
        }

        /// <summary>
        /// An open ticket cannot reuse a PNR that was cancelled on the same bus and the same
        /// journey date: the agent is told and the PNR box is cleared.
        /// </summary>
        private void LT90UserCancelledForSameBookingAndSameBusAndSameDate(string pnrNo)
        {
            DataTable dtPNR = ITSBGW.FetchAllBookingDataByPNRNO(AppShared.ConvertToInt32(pnrNo), AppShared.Agent_ID);
            PROP_CurBookingVars curVars = GetSelectedRouteDetails();
            if (dtPNR.Rows.Count > 0 && AppShared.ConvertToInt32(dtPNR.Rows[0]["BP_Status"]) == (int)AppShared.Status.Cancelled
                && AppShared.ConvertToInt32(dtPNR.Rows[0]["RT_RouteTimeID"]) == curVars.RT_RouteTimeID
                && Convert.ToDateTime(dtPNR.Rows[0]["JM_JourneyStartDate"]).Date == curVars.JM_JourneyStartDate.Date)
            {
                ITSMessageBox.Show("PNR " + pnrNo + " was cancelled for the same bus and date.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);
                c00b569f17576cbf782676e007fadf065.Text = "";
            }
        }

        /// <summary>
        /// Other-state booking-charge tax of the selected company on the given amount.
        /// </summary>
        private double OtherStateTaxPer(double amount)
        {
            DataTable dtState = AppShared.dt_OtherStateTax.Copy();
            dtState.DefaultView.RowFilter = "RT_ID = " + GetSelectedRouteDetails().CM_CompanyID;
            dtState = dtState.DefaultView.ToTable();
            if (dtState.Rows.Count == 0)
                return 0;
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
            bool isAC = busCategoryID == (int)AppShared.ITSBusType.Ac;
            bool applies = isRouteServiceTax && (isAC ? isACTax && isSTLogin : isNonACTax && isSTNonAcLoginAgent);
            double taxPer = applies ? (isAC ? acTaxPer : nonACTaxPer) : 0;
            if (isAC ? isACTaxIncluded : isNonACTaxIncluded)
            {
                subTotal = amount * 100 / (100 + taxPer);
                serviceTax = amount - subTotal;
            }
            else
            {
                subTotal = amount;
                serviceTax = amount * taxPer / 100;
            }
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
