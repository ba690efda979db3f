/*
 * Resets and lays out the panels, grids and input controls of the DorveLin booking form, and holds
 * the per-booking state fields that the reset returns to their starting values. ResetBookingForm
 * does most of the work: it clears state flags, text boxes and labels, and hides panels directly
 * and through SetPanelsVisible. It then rebinds routes through Bind_routeandfacility, re-enables
 * inputs through ToggleBookingControls, and picks the default booking type. It finishes with
 * ShowStatusPanel(false) and SetDefaults. Most numeric and text values, such as flags, positions,
 * sizes and theme ids, come from Literals lookups at run time rather than from inline constants.
 */
using TelsaRio.Class;
using GalveVex;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        bool AllowOffline;
        /// <summary>
        /// Set back to AppShared.EmailSms.None by ResetBookingForm.
        /// </summary>
        AppShared.EmailSms SMSNOTIFYOPTION;
        string SingleReturn;
        bool allowGds;
        bool isCustomerLoaded;
        bool isDateSelected;
        bool isEditMode;
        bool isPaymentDone;
        bool isSeatSelected;
        bool is_resticket;
        /// <summary>
        /// Built once with the form and replaced by a fresh instance on every reset, so no
        /// modification data carries over from the previous booking.
        /// </summary>
        TelsaRio.Class.PROP.PROP_ModifyData modifyData = new TelsaRio.Class.PROP.PROP_ModifyData();
        bool refuneable;
        string selectedRouteId;
        string selectedScheduleId;
        string selectedSeats;
        double totalDiscount;
        /// <summary>
        /// Set back to AppShared.TransactionType.None by ResetBookingForm.
        /// </summary>
        AppShared.TransactionType trans_type;
        /// <summary>
        /// Emptied in place by setting Length to zero on reset rather than being replaced, so the
        /// same builder instance is reused across bookings.
        /// </summary>
        System.Text.StringBuilder Email_To = new System.Text.StringBuilder();
        /// <summary>
        /// Null until a layout is loaded and set back to null by ResetBookingForm.
        /// </summary>
        DataTable seatLayoutData;
        #endregion

        /// <summary>
        /// Switches between two arrangements of the date-range, detail-time and area grids and the
        /// return-date panel. Seat-grid visibility and both border styles are set the same way
        /// whatever the flag; only visibility and placement depend on it.
        /// </summary>
        private void ApplyPanelLayout(bool blnChecked)
        {
            // These three settings are applied before the branch, so both arrangements share them.
            rdgseat.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24448) != 0;
            grddettimes.BorderStyle = (BorderStyle)Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24452);
            rdgdaterange.BorderStyle = (BorderStyle)Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24456);
            if (blnChecked == true)
            {
                grddettimes.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24508) != 0;
                rdgarea.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24512) != 0;
                rdgdaterange.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24516) != 0;
                pnl_rdate.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24520) != 0;
                // In this branch only pnl_rdate and rdgdaterange are moved and resized; rdgarea
                // and grddettimes keep whatever bounds they last had.
                pnl_rdate.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24524), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24528));
                pnl_rdate.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24532), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24536));
                rdgdaterange.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24540), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24544));
                rdgdaterange.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24548), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24552));
            }
            else
            {
                grddettimes.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24460) != 0;
                rdgarea.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24464) != 0;
                rdgdaterange.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24468) != 0;
                pnl_rdate.Visible = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24472) != 0;
                // The opposite applies here: only rdgarea and grddettimes are repositioned, and
                // pnl_rdate and rdgdaterange keep their last bounds.
                rdgarea.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24476), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24480));
                rdgarea.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24484), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24488));
                grddettimes.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24492), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24496));
                grddettimes.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24500), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24504));
            }
        }

        /// <summary>
        /// Shows or hides the area and seat grids together. Their locations and sizes are applied
        /// whether the flag is true or false, so both grids sit at fixed bounds before they are
        /// next shown.
        /// </summary>
        private void ShowStatusPanel(bool blnshow)
        {
            rdgarea.Visible = blnshow;
            rdgseat.Visible = blnshow;
            // SendToBack moves the seat grid to the bottom of its parent's z-order, so any sibling
            // that overlaps it is drawn on top.
            rdgseat.SendToBack();
            rdgseat.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24556), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24560));
            rdgseat.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24564), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24568));
            rdgarea.Location = new Point(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24572), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24576));
            rdgarea.Size = new Size(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24580), Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24584));

            lbl_loading.TextAlign = ContentAlignment.MiddleCenter;
            lbl_loadingmsg.TextAlign = ContentAlignment.MiddleCenter;
            if (blnshow)
            {
                // Stopping before starting restarts the timer's countdown. The interval is then
                // set to 5000 milliseconds, and Enabled ends as false, so the timer is not running
                // when this method returns.
                tmr_bloading.Stop();
                tmr_bloading.Start();
                tmr_bloading.Interval = 5000;
                tmr_bloading.Enabled = false;
            }
        }

        /// <summary>
        /// Controls only the OK and Cancel buttons; other panels are shown or hidden elsewhere.
        /// </summary>
        private void SetPanelsVisible(bool blnshow)
        {
            btn_ok.Visible = blnshow;
            btnCancel.Visible = blnshow;
        }


        /// <summary>
        /// Binds the services of the selected cities (route) and applies the facility filters
        /// (return, transit, multi-stage, multi-axle, AC) to them.
        /// </summary>
        private void Bind_routeandfacility(bool blnRoute, bool blnFacility)
        {
            // The two flags are independent; when both are set, routes are bound before route
            // details.
            if (blnRoute) Bind_Routes();
            if (blnFacility) Bind_RouteDetails();
        }

        /// <summary>
        /// Clears the error message that the booking form shows in its loading message label.
        /// </summary>
        private void frm_booking_Error()
        {
            lbl_loadingmsg.Text = "";
            tmr_bloading.Enabled = false;
        }

        /// <summary>
        /// Turns the booking inputs on or off; their buttons follow the inputs.
        /// </summary>
        private void ToggleBookingControls(bool blnEnable)
        {
            // Passes the flag and its opposite, so the two arguments given to EnableControls
            // always differ.
            EnableControls(blnEnable, !blnEnable);
        }

        /// <summary>
        /// Returns the booking form to a blank state for a new booking. The whole body runs inside
        /// one try block, so any exception stops the reset at the failing step and leaves the
        /// remaining controls and fields unchanged.
        /// </summary>
        private void ResetBookingForm()
        {
            try
            {
                Email_To.Length = 0;
                // Also disables tmr_bloading, as well as emptying the loading message label.
                frm_booking_Error();
                this.Cursor = Cursors.Default;
                btn_printall.Enabled = false;
                drp_jdate.Text = modErrorhandling.Msg17;
                btn_printall.Checked = false;

                pnl_quick_booking.Visible = false;
                lbl_lazchecker.Visible = false;

                chk_turntime.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24624) != 0;
                btn_updateticket.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24628) != 0;
                cmb_japprox.Enabled = false;
                cmb_jtime.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24636) != 0;
                AllowOffline = false;
                allowGds = false;
                txt_atoken.ReadOnly = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24648) != 0;
                isDateSelected = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24652) != 0;
                txt_btoken.Text = "";
                is_resticket = false;
                drp_jdate.Enabled = false;
                drp_jdate.ReadOnly = false;
                drp_jdate.BackColor = Color.White;
                drp_jdate.ForeColor = Color.Black;
                isEditMode = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24668) != 0;
                isSeatSelected = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24672) != 0;
                isPaymentDone = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24676) != 0;
                selectedSeats = "";
                cmb_returnbookingtype.Visible = false;
                refuneable = false;
                selectedRouteId = "";
                selectedScheduleId = "";
                totalFare = Literals.Numbers.c3623ddfc0ba43f8f112b2365bd39d178(24688);
                totalDiscount = Literals.Numbers.c3623ddfc0ba43f8f112b2365bd39d178(24696);
                isCustomerLoaded = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24704) != 0;
                refuneable = false;
                trans_type = AppShared.TransactionType.None;
                SingleReturn = "";
                SMSNOTIFYOPTION = AppShared.EmailSms.None;
                txt_cellre.Text = "";
                txt_compny.Text = "";
                txt_name.Tag = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(28739);
                txt_name.Text = "";
                txt_bookingno.Text = "";
                txt_bookingno.ReadOnly = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24720) != 0;
                txt_bookingno.BackColor = pnl_booking.BackColor;
                txt_bookingno.ForeColor = Color.White;
                txt_cell.Text = "";
                txt_nic.Text = "";

                txt_lemail.Text = "";
                txt_remarks.Text = modErrorhandling.Msg17;
                txt_queue.Text = modErrorhandling.Msg17;

                grddettimes.Visible = false;
                rdgdaterange.Visible = false;
                rdgseat.Visible = false;
                pnl_rdate.Visible = false;
                btn_printtime.Visible = false;

                Rb_all.Visible = false;
                btn_PrintMulti.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24748) != 0;
                btn_cartordr.Visible = false;
                pnl_scan.Visible = false;

                // Setting DataSource to null unbinds the quick-booking grid, so its rows from the
                // last booking disappear.
                grd_QuickBooking.DataSource = null;
                SetPanelsVisible(false);

                chk_turntime.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24764) != 0;
                chk_otIService.Enabled = false;

                // Both route and detail binding run here, before the booking controls are enabled
                // again.
                Bind_routeandfacility(true, true);
                ToggleBookingControls(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24780) != 0);
                btn_print.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24784) != 0;
                btn_cancelticket.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24788) != 0;

                // Themes listed in neither group leave the paid and balance colors as they were.
                // Theme id 0 is always in the gray group.
                if (AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24792) || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24796))
                {
                    txt_paid.ForeColor = Color.DarkGray;
                    txt_balance.ForeColor = Color.DarkGray;
                }
                else if (AppShared.Theme_Id == 0 || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24800) || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24804) || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24808) || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24812) || AppShared.Theme_Id == Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24816))
                {
                    txt_paid.ForeColor = Color.Gray;
                    txt_balance.ForeColor = Color.Gray;
                }

                // The route and detail binding is called a second time, with both flags taken from
                // Literals lookups, after the theme colors are applied.
                Bind_routeandfacility(Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24820) != 0, Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24824) != 0);
                chk_otIService.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24828) != 0;
                txt_name.ReadOnly = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24832) != 0;
                chk_officialtrip.Enabled = false;
                chk_officialtrip.Checked = false;
                btn_printall.Enabled = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24844) != 0;
                btn_printall.Checked = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24848) != 0;
                dynamicpanel.Visible = false;

                txt_to.Text = modErrorhandling.Msg17;
                txt_from.Text = modErrorhandling.Msg17;
                edt_booktime.Text = modErrorhandling.Msg17;
                edt_bkset.Text = modErrorhandling.Msg17;
                txtCName.Text = modErrorhandling.Msg17;
                txtccontact.Text = modErrorhandling.Msg17;
                lbl_fare.Text = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(27223);
                lbl_tax.Text = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(27223);
                lbl_total.Text = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(27223);
                lbl_total.Tag = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(27223);
                lbl_seatcount.Text = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(27223);
                btn_updateticket.Visible = false;
                // A new instance discards any modification data collected for the previous ticket.
                modifyData = new TelsaRio.Class.PROP.PROP_ModifyData();
                lbl_save.Text = Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(24495);
                pb_save.Image = Shell.ImageResources2.SaveTicket;
                pb_save.BorderStyle = (BorderStyle)Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24860);

                cmb_fcity.Enabled = false;
                cmb_tocity.Enabled = false;
                cmb_btype.Enabled = false;
                cmb_fcity.BackColor = Color.WhiteSmoke;
                cmb_tocity.BackColor = Color.WhiteSmoke;
                cmb_btype.BackColor = Color.WhiteSmoke;
                cmb_fcity.ForeColor = Color.Black;
                cmb_tocity.ForeColor = Color.Black;
                cmb_btype.ForeColor = Color.Black;
                drp_jdate.ReadOnly = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24876) != 0;
                drp_jdate.BackColor = Color.WhiteSmoke;
                drp_jdate.ForeColor = Color.Black;
                // Clearing the cached layout and the child controls of both grids means that no
                // seats or times from the previous booking remain.
                seatLayoutData = null;
                grddettimes.Controls.Clear();
                rdgdaterange.Controls.Clear();
                // The refresh timer is started on every reset, and its interval comes from a
                // Literals lookup.
                tmr_refresh.Start();
                tmr_refresh.Interval = Literals.Numbers.c25e96d6b1a2eea348b396ebed9c5bb15(24880);

                txtcustid.Text = "";

                // Selects the default booking type only if it appears among the combo's rows. For
                // example, if DefaultBookingType is 2 and some row's column value converts to 2,
                // SelectedValue becomes 2 and the loop stops. If no row matches, the current
                // selection is left unchanged.
                DataTable dtBookingType = new DataTable();
                if (cmb_btype.DataSource != null)
                {
                    // With a null DataSource the empty table above is kept and the loop does not
                    // run. A DataSource that is not a DataTable makes the as cast yield null, and
                    // reading Rows then throws into the catch block below.
                    dtBookingType = cmb_btype.DataSource as DataTable;
                }
                for (int i = 0; i < dtBookingType.Rows.Count; i++)
                {
                    if (AppShared.ConvertToInt32(dtBookingType.Rows[i][Literals.Strings.c7047b0bb41c4073519622d543cb0cb23(45288)]) == AppShared.DefaultBookingType)
                    {
                        cmb_btype.SelectedValue = AppShared.DefaultBookingType;
                        break;
                    }
                }

                // These run last, so they are skipped whenever an earlier step throws.
                ShowStatusPanel(false);
                SetDefaults();
            }
            catch (Exception ex)
            {
                // The exception is logged with its full text and is not rethrown, so the caller
                // sees no failure even when the form is only partly reset.
                AppShared.ErrorLog("Function loading process stop on ::::" + ex.ToString());
            }
        }
    }
}
