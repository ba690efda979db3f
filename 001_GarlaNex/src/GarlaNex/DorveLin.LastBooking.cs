/*
 * Fills a panel of labels with the details of a last booking, loads per-company booking-type
 * colours into summary text boxes and shared AppShared colour fields, builds a de-duplicated and
 * sorted id/name table, and tints input controls when they gain focus. LoadBookingTypeColors
 * writes AppShared.ConfirmColor, AgentConfirmColor, AgentPhoneColor and AgentCompanyCardBackColor,
 * and ShowLastBooking reads those same fields to colour its type label, so that label uses
 * whatever the most recent load stored. ShowLastBooking and SetControlColors swallow every
 * exception silently, while LoadBookingTypeColors and GetDistinctRows pass theirs to
 * AppShared.ErrorLog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Clears the booking labels and refills them from lastBooking; on null it puts back the
        /// earlier texts instead. The header and PNR labels are written only when lastBooking is
        /// non-null, so a null call leaves them showing whatever they held before.
        /// </summary>
        private void ShowLastBooking(DorveLin.LastBooking lastBooking)
        {
            try
            {
                // The old texts are captured first because the next block overwrites the labels
                // before the null check, and both null branches need the originals to restore
                // them.
                string oldRouteText = lblLastBookingRoute.Text;
                string oldDateText = lblLastBookingDate.Text;
                string oldTimeText = lblLastBookingTime.Text;
                string oldStatusText = lblLastBookingStatus.Text;
                string oldTypeText = lblLastBookingType.Text;
                string oldAmountText = lblLastBookingAmount.Text;
                // Border styles are reapplied on every call, including to
                // c03b1993c07967b56416add1ed3446b12, which this method touches nowhere else.
                lblLastBookingRoute.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(24992);
                lblLastBookingDate.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(24996);
                lblLastBookingTime.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25000);
                lblLastBookingType.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25004);
                lblLastBookingStatus.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25008);
                lblLastBookingAmount.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25012);
                c03b1993c07967b56416add1ed3446b12.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25016);
                lblLastBookingPNR.BorderStyle = (BorderStyle)ObfuscatedNumbers.Get(25020);
                // This placeholder text is the same value the null branch compares against, so a
                // route label already showing it is blanked rather than restored.
                lblLastBookingRoute.Text = ObfuscatedStrings.Get(39626);
                lblLastBookingDate.Text = "";
                lblLastBookingTime.Text = "";
                lblLastBookingType.Text = "";
                lblLastBookingStatus.Text = "";
                lblLastBookingAmount.Text = "";
                if (lastBooking != null)
                {
                    lblLastBookingHeader.Text = ObfuscatedStrings.Get(45749);
                    // The header keeps the default text from the line above unless the main route
                    // name is non-empty after SafeString, in which case the prefix plus the name
                    // replaces it.
                    if (AppShared.SafeString(lastBooking.MainRouteName) != "")
                    {
                        lblLastBookingHeader.Text = ObfuscatedStrings.Get(45798) + AppShared.SafeString(lastBooking.MainRouteName);
                    }
                    lblLastBookingRoute.Text = ObfuscatedStrings.Get(45873) + AppShared.SafeString(lastBooking.SubRouteName);
                    // routeLabel is the same Label object, so this appends the seat names to the
                    // sub-route text already set.
                    Label routeLabel = lblLastBookingRoute;
                    routeLabel.Text = routeLabel.Text + ObfuscatedStrings.Get(45896) + AppShared.SafeString(lastBooking.SeatNames);
                    lblLastBookingPNR.Text = ObfuscatedStrings.Get(45923) + AppShared.SafeString(lastBooking.PNRNo);
                    lblLastBookingDate.Text = ObfuscatedStrings.Get(45942) + AppShared.SafeString(lastBooking.JDate);
                    lblLastBookingTime.Text = ObfuscatedStrings.Get(45971) + AppShared.SafeString(lastBooking.JTime);
                    lblLastBookingStatus.Text = ObfuscatedStrings.Get(46000) + AppShared.SafeString(lastBooking.TranStatus);
                    // These twelve checks are separate ifs rather than an else-if chain, so every
                    // match writes in turn and the last one wins; if none match, the type label
                    // keeps the empty text set at the start.
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25024))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46041);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25028))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46084);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25032))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46123);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25036))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46162);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25040))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46203);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25044))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46242);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25048))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46289);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25052))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46342);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25056))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46385);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25060))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46436);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25064))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46473);
                    }
                    if (lastBooking.BTypeID == ObfuscatedNumbers.Get(25068))
                    {
                        lblLastBookingType.Text = ObfuscatedStrings.Get(46524);
                    }
                    lblLastBookingAmount.Text = ObfuscatedStrings.Get(46575) + AppShared.SafeString(lastBooking.PNRAmount);
                    lblLastBookingType.TextAlign = (ContentAlignment)ObfuscatedNumbers.Get(25072);
                    int bookingTypeId = lastBooking.BTypeID;
                    // The background is reset to the header's colour before the chain, so only the
                    // three branches that set BackColor change it. ForeColor is not reset, so an
                    // unmatched type id keeps the foreground left by an earlier call.
                    lblLastBookingType.BackColor = lblLastBookingHeader.BackColor;
                    // Unlike the text checks above, this chain stops at the first matching id.
                    if (bookingTypeId == ObfuscatedNumbers.Get(25076))
                    {
                        // ConfirmColor is used here as a foreground, while LoadBookingTypeColors
                        // applies the same colour as the background of the confirm count box.
                        lblLastBookingType.ForeColor = AppShared.ConfirmColor;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25080))
                    {
                        lblLastBookingType.ForeColor = c1b0e209f0eb61c83c798f5181bf7dc9f;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25084))
                    {
                        lblLastBookingType.BackColor = AppShared.AgentConfirmColor;
                        lblLastBookingType.ForeColor = AppShared.AgentConfirmForeColor;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25088))
                    {
                        lblLastBookingType.ForeColor = cf59daa1faa29932a0c720eb910496943;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25092))
                    {
                        lblLastBookingType.ForeColor = c7cd27edb90e1c9f574d5adb0ba4d4c80;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25096))
                    {
                        lblLastBookingType.ForeColor = cfbba064b0d81611908f3992523c9e672;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25100))
                    {
                        lblLastBookingType.ForeColor = ce1bcb6764909b58709ddf245e50a2c84;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25104))
                    {
                        lblLastBookingType.ForeColor = cda3309576f09e3a9b3325e9324790546;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25108))
                    {
                        lblLastBookingType.ForeColor = cfe06a2589a7d21fc80f771860b19c372;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25112))
                    {
                        lblLastBookingType.ForeColor = c075f987766981876f93dc7f75747c8ce;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25116))
                    {
                        lblLastBookingType.ForeColor = AppShared.AgentPhoneForeColor;
                        lblLastBookingType.BackColor = AppShared.AgentPhoneColor;
                    }
                    else if (bookingTypeId == ObfuscatedNumbers.Get(25120))
                    {
                        lblLastBookingType.ForeColor = AppShared.AgentCompanyCardForeColor;
                        // AgentCompanyCardBackColor is the field LoadBookingTypeColors sets from
                        // the company-card row.
                        lblLastBookingType.BackColor = AppShared.AgentCompanyCardBackColor;
                    }
                }
                else if (oldRouteText == ObfuscatedStrings.Get(39626))
                {
                    // Null booking with the placeholder already in the route label: the route is
                    // emptied and the other five labels get their pre-call texts back.
                    lblLastBookingRoute.Text = "";
                    lblLastBookingDate.Text = oldDateText;
                    lblLastBookingTime.Text = oldTimeText;
                    lblLastBookingType.Text = oldTypeText;
                    lblLastBookingStatus.Text = oldStatusText;
                    lblLastBookingAmount.Text = oldAmountText;
                }
                else
                {
                    // Null booking otherwise: all six cleared labels are put back exactly as they
                    // were.
                    lblLastBookingRoute.Text = oldRouteText;
                    lblLastBookingDate.Text = oldDateText;
                    lblLastBookingTime.Text = oldTimeText;
                    lblLastBookingType.Text = oldTypeText;
                    lblLastBookingStatus.Text = oldStatusText;
                    lblLastBookingAmount.Text = oldAmountText;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the booking-type table, keeps the rows for
        /// AppShared.SelectedBookedBy_CM_CompanyID, and for each row with a colour value and one of
        /// four type ids sets the matching count box's background and the matching shared colour
        /// field.
        /// </summary>
        private void LoadBookingTypeColors(int mode)
        {
            try
            {
                // The new DataSet is only a starting value; both branches below replace it.
                var dataSet = new DataSet();
                if (AppShared.XmlSourceMemory)
                {
                    // Copy gives an independent DataSet, so the RowFilter set below changes the
                    // copy's view and not the view of the cached ITSCache.ds_BookingType.
                    dataSet = ITSCache.ds_BookingType.Copy();
                }
                else
                {
                    dataSet = AppShared.Decrypt_ReadXml(ObfuscatedStrings.Get(43746));
                }

                if (dataSet.Tables.Count > ObfuscatedNumbers.Get(25124))
                {
                    // The filter is built by appending the company id to a fixed expression;
                    // DefaultView.ToTable then copies out only the rows that pass it.
                    dataSet.Tables[ObfuscatedNumbers.Get(25128)].DefaultView.RowFilter =
                        ObfuscatedStrings.Get(26087) +
                        AppShared.SelectedBookedBy_CM_CompanyID;
                    DataTable dataTable = dataSet.Tables[ObfuscatedNumbers.Get(25132)].DefaultView.ToTable();
                    for (int i = ObfuscatedNumbers.Get(25136); i < dataTable.Rows.Count; i += ObfuscatedNumbers.Get(25156))
                    {
                        // The colour text comes from one column and the type id from another; a
                        // row with an empty colour is skipped by all four blocks.
                        string value = AppShared.SafeString(dataTable.Rows[i][ObfuscatedStrings.Get(43765)]);
                        if (AppShared.SafeString(value) != "")
                        {
                            if (
                                AppShared.ConvertToInt32(
                                    dataTable.Rows[i][ObfuscatedStrings.Get(44931)]) == ObfuscatedNumbers.Get(25140))
                            {
                                var colorConverter = new ColorConverter();
                                // The colour string is a fixed prefix plus the stored value,
                                // parsed by ColorConverter.ConvertFromString. A value it cannot
                                // parse throws, and the outer catch then ends the whole loop, so
                                // rows after it are not applied.
                                var color = (Color)colorConverter.ConvertFromString(
                                    ObfuscatedStrings.Get(5495) + value);
                                txtConfirmCount.BackColor = color;
                                AppShared.ConfirmColor = color;
                                // The foreground comes from AppShared.ConfirmForeColor, which this
                                // method reads but never sets.
                                txtConfirmCount.ForeColor =
                                    AppShared.ConfirmForeColor;
                                // continue skips the three later blocks once a row has matched one
                                // type id.
                                continue;
                            }
                        }
                        if (AppShared.SafeString(value) != "")
                        {
                            if (
                                AppShared.ConvertToInt32(
                                    dataTable.Rows[i][ObfuscatedStrings.Get(44931)]) == ObfuscatedNumbers.Get(25144))
                            {
                                var colorConverter2 = new ColorConverter();
                                var color2 = (Color)colorConverter2.ConvertFromString(
                                    ObfuscatedStrings.Get(5495) + value);
                                txtAgentConfirmCount.BackColor = color2;
                                AppShared.AgentConfirmColor = color2;
                                txtAgentConfirmCount.ForeColor =
                                    AppShared.AgentConfirmForeColor;
                                continue;
                            }
                        }
                        if (AppShared.SafeString(value) != "")
                        {
                            if (
                                AppShared.ConvertToInt32(
                                    dataTable.Rows[i][ObfuscatedStrings.Get(44931)]) == ObfuscatedNumbers.Get(25148))
                            {
                                var colorConverter3 = new ColorConverter();
                                var color3 = (Color)colorConverter3.ConvertFromString(
                                    ObfuscatedStrings.Get(5495) + value);
                                txtAgentPhoneCount.BackColor = color3;
                                AppShared.AgentPhoneColor = color3;
                                txtAgentPhoneCount.ForeColor =
                                    AppShared.AgentPhoneForeColor;
                                continue;
                            }
                        }
                        if (AppShared.SafeString(value) != "")
                        {
                            if (
                                AppShared.ConvertToInt32(
                                    dataTable.Rows[i][ObfuscatedStrings.Get(44931)]) == ObfuscatedNumbers.Get(25152))
                            {
                                var colorConverter4 = new ColorConverter();
                                var color4 = (Color)colorConverter4.ConvertFromString(
                                    ObfuscatedStrings.Get(5495) + value);
                                // No continue is needed in this last block because nothing follows
                                // it in the loop body.
                                txtCompanyCardCount.BackColor = color4;
                                AppShared.AgentCompanyCardBackColor = color4;
                                txtCompanyCardCount.ForeColor =
                                    AppShared.AgentCompanyCardForeColor;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or an unparseable colour, is logged with
                // the full exception text, and the colours applied so far remain in place.
                AppShared.ErrorLog(ObfuscatedStrings.Get(46592) +
                                   ex.ToString());
            }
        }

        /// <summary>
        /// Returns a new two-column table (int id, string name) holding the first source row for
        /// each distinct id, sorted by name. It finds duplicates by scanning the rows already
        /// added, one row at a time. Example: source (3,"B"), (1,"A"), (3,"C") gives (1,"A"),
        /// (3,"B"), because the second id-3 row is dropped and the sort puts "A" first.
        /// </summary>
        private DataTable GetDistinctRows(DataTable source)
        {
            var dataTable2 = new DataTable(ObfuscatedStrings.Get(46623));
            dataTable2.Columns.Add(ObfuscatedStrings.Get(46632), typeof(int));
            dataTable2.Columns.Add(ObfuscatedStrings.Get(46651), typeof(string));
            try
            {
                if (source.Rows.Count > ObfuscatedNumbers.Get(25160))
                {
                    for (int i = ObfuscatedNumbers.Get(25164); i < source.Rows.Count; i += ObfuscatedNumbers.Get(25184))
                    {
                        // The match flag is set from fixed lookup values: one at the start and
                        // another when the inner scan finds the id, so a row is added only when no
                        // earlier output row has the same id.
                        bool found = ObfuscatedNumbers.Get(25168) != 0;
                        int num =
                            AppShared.ConvertToInt32(
                                source.Rows[i][ObfuscatedStrings.Get(46632)]);
                        for (int j = ObfuscatedNumbers.Get(25172); j < dataTable2.Rows.Count; j += ObfuscatedNumbers.Get(25180))
                        {
                            if (AppShared.ConvertToInt32(
                                    dataTable2.Rows[j][ObfuscatedStrings.Get(46632)]) == num)
                            {
                                found = (ObfuscatedNumbers.Get(25176) != 0);
                                break;
                            }
                        }
                        if (!found)
                        {
                            var dataRow = dataTable2.NewRow();
                            // The id is converted with ConvertToInt32 and the name with ToString,
                            // so a DBNull name is stored as an empty string.
                            dataRow[ObfuscatedStrings.Get(46632)] = AppShared.ConvertToInt32(source.Rows[i][ObfuscatedStrings.Get(46632)]);
                            dataRow[ObfuscatedStrings.Get(46651)] = source.Rows[i][ObfuscatedStrings.Get(46651)].ToString();
                            dataTable2.Rows.Add(dataRow);
                        }
                    }
                }

                // AcceptChanges marks the added rows as unchanged before the sorted view is
                // copied.
                dataTable2.AcceptChanges();
                dataTable2.DefaultView.Sort = ObfuscatedStrings.Get(46651);
                // ToTable returns a new table in sorted order; if an exception occurs before this
                // point, the caller gets the unsorted table built so far, or an empty two-column
                // table if source itself is null.
                dataTable2 = dataTable2.DefaultView.ToTable();
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(ObfuscatedStrings.Get(46674) +
                                   ex.ToString());
            }

            return dataTable2;
        }

        /// <summary>
        /// Colours a control for one of two states, each compared with a fixed lookup string: the
        /// first gives Wheat on Black (WhiteSmoke for a ComboBox), and the second resets the form
        /// cursor and gives WhiteSmoke on Black. Any other state does nothing.
        /// </summary>
        private void SetControlColors(object sender, string state)
        {
            try
            {
                // If sender is not a Control, control is null and the first property write throws,
                // which the empty catch swallows.
                var control = sender as Control;
                if (state == ObfuscatedStrings.Get(46721))
                {
                    Color backColor = default;
                    Color foreColor = default;
                    backColor = Color.Wheat;
                    foreColor = Color.Black;
                    if (sender is ComboBox)
                    {
                        backColor = Color.WhiteSmoke;
                        foreColor = Color.Black;
                    }
                    control.BackColor = backColor;
                    control.ForeColor = foreColor;
                }
                else if (state == ObfuscatedStrings.Get(46726))
                {
                    Cursor = Cursors.Default;
                    control.BackColor = Color.WhiteSmoke;
                    control.ForeColor = Color.Black;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter handler: applies the first colour state, then for a non-empty TextBox whose
        /// upper-cased Tag equals one of three strings, selects its whole text so that typing
        /// replaces it.
        /// </summary>
        protected void txt_SeatNo_Enter(object sender, EventArgs e)
        {
            SetControlColors(sender, ObfuscatedStrings.Get(46721));
            if (sender is TextBox)
            {
                // With non-empty text, the Tag must be non-null, because ToString on a null Tag
                // throws here and this handler has no catch.
                if (((TextBox)sender).Text.ToString() != "")
                {
                    // Upper-casing the Tag makes the comparison with the three strings
                    // case-insensitive on the Tag side.
                    if (((TextBox)sender).Tag.ToString().ToUpper() == ObfuscatedStrings.Get(46731) ||
                            ((TextBox)sender).Tag.ToString().ToUpper() == ObfuscatedStrings.Get(46742) ||
                        ((TextBox)sender).Tag.ToString().ToUpper() == ObfuscatedStrings.Get(46751))
                    {
                        ((TextBox)sender).SelectionStart = ObfuscatedNumbers.Get(25188);
                        ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                    }
                }
            }
        }
    }
}
