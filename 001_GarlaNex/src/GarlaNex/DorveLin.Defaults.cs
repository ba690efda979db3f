/*
 * Sets up the booking form's default state: it switches groups of input controls on or off, picks
 * the source city and journey date, and shows the user's collection total. SetDefaults chooses the
 * city from TempFillSourceCities, then calls SetJourneyDate, which matches the picked date against
 * rows in drFilteredRow to select an entry in cmbJourneyDate. The IsFillCitiesFromDate flag is set
 * to true only around these programmatic selections. SetDefaults and User_Collection catch any
 * exception and write it to the error log instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Media;
using System.Net.Mail;
using System.Net.Sockets;
using System.Timers;
using System.Web.Security;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace GarlaNex
{
	public partial class DorveLin : System.Windows.Forms.Form
	{
        bool isFillSourceCity;  // Used to fill fcity if user_city_id is not available in data base
        /// <summary>
        /// True only while SetJourneyDate or SetDefaults changes a selection in code, so any
        /// handler run during that change sees true.
        /// </summary>
        bool IsFillCitiesFromDate;
        /// <summary>
        /// drFilteredRow holds the journey-date rows searched by day, month and year.
        /// TempFillSourceCities holds the source-city rows used by SetDefaults.
        /// </summary>
        DataTable drFilteredRow, TempFillSourceCities;

        Panel BodP_SPL_cancel_captcha;
        Panel BodP_SPL_Seats;
        Label BodL_ActualDateYear;
        GroupBox GroupSPL_Agent;
        GroupBox BodG_SPL_Filter;
        GroupBox BodG_SPL_PrintTickerType;
        GroupBox BodG_SPL_BusTypes;
        GroupBox BodG_SPL_Reports;
        Panel BodP_Form_name;
        Panel BodP_SPL_name;
        Panel BodP_SPL_mobile;
        Panel BodP_SPL_pobile;
        Panel pnlMainInput;

        /// <summary>
        /// Buttons in BodP_SPL_pobile, pnlMainInput and panel13 follow !disableButtons, while every
        /// other control touched here follows enable. So a call with (true, true) enables inputs
        /// but leaves those buttons disabled.
        /// </summary>
        private void EnableControls(bool enable, bool disableButtons)
        {
            BodP_SPL_mobile.Enabled = enable;
            panel4.Enabled = enable;

            foreach (Control ctrl in BodP_SPL_pobile.Controls)
            {
                if (ctrl is Button)
                    ctrl.Enabled = !disableButtons;
            }

            foreach (Control ctrl in pnlMainInput.Controls)
            {
                if (ctrl is Button)
                    ctrl.Enabled = !disableButtons;
            }

            // panel13 is the only container checked for null before its controls are walked.
            if (panel13 != null)
            {
                foreach (Control ctrl in panel13.Controls)
                {
                    if (ctrl is Button)
                        ctrl.Enabled = !disableButtons;
                }
            }

            foreach (Control ctrl in groupBox3.Controls)
            {
                if (ctrl is ComboBox || ctrl is PictureBox || ctrl is LinkLabel)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodG_SPL_BusTypes.Controls)
            {
                if (ctrl is ComboBox)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodG_SPL_PrintTickerType.Controls)
            {
                if (ctrl is ComboBox || ctrl is PictureBox)
                    ctrl.Enabled = enable;
            }

            // A picture box whose Tag equals the fixed string is skipped, so its Enabled state
            // stays as it was.
            foreach (Control ctrl in BodG_SPL_Filter.Controls)
            {
                if (ctrl is PictureBox && AppShared.SafeString(ctrl.Tag) != A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45395))
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodP_SPL_name.Controls)
            {
                if (ctrl is Button)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodG_SPL_Reports.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodP_Form_name.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodP_SPL_Seats.Controls)
            {
                if (ctrl is TextBox || ctrl is ComboBox)
                    ctrl.Enabled = enable;
            }

            foreach (Control ctrl in BodP_SPL_cancel_captcha.Controls)
            {
                if (ctrl is TextBox || ctrl is ComboBox)
                    ctrl.Enabled = enable;
            }
        }

        /// <summary>
        /// Shows the date in the picker and the year label, then selects the matching journey-date
        /// entry if one exists.
        /// </summary>
        private void SetJourneyDate(DateTime date)
        {
            dtp_date.Value = date;
            dtp_date.Format = DateTimePickerFormat.Custom;
            dtp_date.CustomFormat = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5362);

            int day = dtp_date.Value.Day;
            int month = dtp_date.Value.Month;
            int year = dtp_date.Value.Year;
            // Rebuilding the date from day, month and year drops the time. A picker value at 14:30
            // becomes the same day at midnight before it is formatted.
            DateTime selectedDate = new DateTime(year, month, day);
            BodL_ActualDateYear.Text = string.Format(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45410), selectedDate);

            // Filtering a copy leaves the RowFilter on drFilteredRow's own DefaultView unchanged.
            DataTable dtDates = drFilteredRow.Copy();
            dtDates.DefaultView.RowFilter = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45427) + day
                + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45450) + month
                + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45487) + year;
            dtDates = dtDates.DefaultView.ToTable();
            // When no row matches, cmbJourneyDate keeps its current selection.
            if (dtDates.Rows.Count > 0)
            {
                IsFillCitiesFromDate = true;
                cmbJourneyDate.SelectedValue = AppShared.ConvertToInt32(dtDates.Rows[0][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5222)]);
                IsFillCitiesFromDate = false;
            }
        }

        private void SetDefaults()
        {
            try
            {
                // With the flag false, the agent's city is selected only if TempFillSourceCities
                // contains it. Otherwise the first listed city is selected and the flag is
                // cleared, so that path runs once per setting.
                if (!isFillSourceCity)
                {
                    IsFillCitiesFromDate = true;
                    TempFillSourceCities.DefaultView.RowFilter = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45522) + AppShared.Agent_CityID;
                    DataTable dtCity = TempFillSourceCities.DefaultView.ToTable();
                    // Clears the filter right after copying, so the shared view is not left
                    // narrowed to one city.
                    TempFillSourceCities.DefaultView.RowFilter = "";
                    IsFillCitiesFromDate = false;
                    if (dtCity.Rows.Count > 0)
                    {
                        cmb_fcity.SelectedValue = AppShared.Agent_CityID;
                    }
                }
                else if (isFillSourceCity)
                {
                    if (TempFillSourceCities.Rows.Count > 0)
                    {
                        cmb_fcity.SelectedValue = AppShared.ConvertToInt32(TempFillSourceCities.Rows[0][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45557)]);
                    }
                    isFillSourceCity = false;
                }

                // The date is set after the city and before Bind_Routes runs.
                SetJourneyDate(DateByCompanyHour);
                cmb_Reports.SelectedIndex = 0;
                Bind_Routes();
                cmbJourneyDate.Focus();
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45586) + ex.ToString());
            }
        }

        /// <summary>
        /// Reads the first row's total for the current agent, branch and user identifiers and
        /// formats it into linkCollection. An empty result shows fixed text instead, and a failure
        /// leaves the link text unchanged.
        /// </summary>
        public void User_Collection()
        {
            try
            {
                DataTable dtCollection = ITSBGW.FetchCollectionByUser(AppShared.Agent_ID, AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                if (dtCollection.Rows.Count > 0)
                {
                    double collection = AppShared.ConvertToDouble(dtCollection.Rows[0][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45623)]);
                    linkCollection.Text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45640) + collection.ToString(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(27223));
                }
                else
                {
                    linkCollection.Text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45671);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(45710) + ex.ToString());
            }
        }
	}
}
