using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using CrystalDecisions.Shared;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        private void cmbJourneyDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while a handler is setting a combo value itself, or when the date table is
            // empty, since there is nothing to filter.
            if (cb2da8946bbabe70c74799c61f5f75d0f || cc45277572883c95b7f755aa18b19b4e0.Rows.Count == 0) return;
            cmbJourneyDate_LoadChart(sender, e);

            DataTable dtblJourney;
            // While this flag is set, the date is only matched from the text field to a
            // DateOfJourney_ID. The flag is cleared after one pass, so the next change runs the
            // full reload below.
            if (c1a68c36b8315e2d44438fb5b6dc3bcfb)
            {
                dtblJourney = cc45277572883c95b7f755aa18b19b4e0.Copy();
                if (dtblJourney.Rows.Count > 0)
                {
                    // String filter, so the text must match the JourneyDate column exactly as
                    // stored. If no row matches, the selection stays as it is, but the flag is
                    // still cleared.
                    dtblJourney.DefaultView.RowFilter = "JourneyDate='" + c29813e6aa6dd9505522500c606cb3336.Text + "'";
                }
                // ToTable with no filter set returns all rows, so an empty copy passes through
                // unchanged.
                dtblJourney = dtblJourney.DefaultView.ToTable();
                if (dtblJourney.Rows.Count > 0)
                {
                    // The flag is raised around this assignment because setting SelectedValue
                    // fires this handler again; the check at the top then returns at once instead
                    // of running the full reload.
                    cb2da8946bbabe70c74799c61f5f75d0f = true;
                    cmbJourneyDate.SelectedValue = AppShared.ConvertToInt32(dtblJourney.Rows[0]["DateOfJourney_ID"]);
                    cb2da8946bbabe70c74799c61f5f75d0f = false;
                }
                c1a68c36b8315e2d44438fb5b6dc3bcfb = false;
                return;
            }

            int day = 0;
            int month = 0;
            int year = 0;
            int journeyDateId = AppShared.ConvertToInt32(cmbJourneyDate.SelectedValue);
            DataTable dtblSelected = cc45277572883c95b7f755aa18b19b4e0.Copy();
            // Numeric filter, so a selection that converts to 0 matches no row and the date is
            // left unset.
            dtblSelected.DefaultView.RowFilter = "DateOfJourney_ID=" + journeyDateId;
            dtblSelected = dtblSelected.DefaultView.ToTable();
            if (dtblSelected.Rows.Count > 0)
            {
                day = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Day"]);
                month = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Month"]);
                year = AppShared.ConvertToInt32(dtblSelected.Rows[0]["Year"]);
                // new DateTime throws if the stored Day, Month or Year do not form a valid date,
                // for example day 31 with month 2.
                c0263ff7a57aa07685a1a4a16a94b0efd(new DateTime(year, month, day));
            }
            c15802a782a8374846b6abddc2834cf94.MainArragementID = 0;
            c14361132982cbc6b5f537c9cba545934 = true;
            c67b9370d2549261566cebc0c2c786bb2 = 0;
            c9d9d24613b1efb5e187dd041ba00e8ca = false;
            cd7f56d90bd37eef116b332d5f50fd317 = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            ca2b41885861d88445693ad17780bc388(true);
            c0affa9c953d3b0763485b7674ebbbbd1 = 0;
            ce95b18c2c7434a84bf70bc89dc720df5 = true;
        }

        private void cmb_tocity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb2da8946bbabe70c74799c61f5f75d0f || cc16eef0db4cc57526c106e703b77976b.Rows.Count == 0) return;

            c9d9d24613b1efb5e187dd041ba00e8ca = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            c452391b8fc1044a0839b01b9a76a3be4 = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            cbfe83f30d510acc140c9d53c371428cc = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);
            c0affa9c953d3b0763485b7674ebbbbd1 = 0;
            c499365736b31dd3ec1227867790ecd27(c452391b8fc1044a0839b01b9a76a3be4, cbfe83f30d510acc140c9d53c371428cc);
            ResetServiceCombos();
        }

        private void cmb_fcity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb2da8946bbabe70c74799c61f5f75d0f || c2de2d759cf71cf299894f7cfa88eef36.Rows.Count == 0) return;

            int fromCity = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            c452391b8fc1044a0839b01b9a76a3be4 = fromCity;

            if (c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables.Count > 0)
            {
                if (c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables[1].Rows.Count > 0)
                {

                    // Destinations are narrowed to routes leaving the chosen departure city. If
                    // the table has no rows, the previous destination table is kept.
                    c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables[1].DefaultView.RowFilter = "FromCity_ID=" + fromCity;
                    cc16eef0db4cc57526c106e703b77976b = c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables[1].DefaultView.ToTable();
                    // Clears the filter on the shared table so later readers of Tables[1] see
                    // every row, not only this city's.
                    c3849d5aa1cc71a80cc53a3ea2a38acd1.Tables[1].DefaultView.RowFilter = "";
                }
            }
            cc4856679710ef66fe9de635119a7da1e(cc16eef0db4cc57526c106e703b77976b);

            // Read again after the destination list is rebound, because rebinding can change
            // cmb_tocity's selected value.
            int fromCityId = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
            int toCityId = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);


            c0affa9c953d3b0763485b7674ebbbbd1 = 0;
            c499365736b31dd3ec1227867790ecd27(fromCityId, toCityId);

            ResetServiceCombos();
            c4fb1901ab4e3ba6ed6e65842a3a5087c = true;
            c9d9d24613b1efb5e187dd041ba00e8ca = false;
            cbf7ae05646f751cf150054c5624a0ebe = true;
        }

        private void cmb_RouteTimeCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_RouteTimeCount_LoadChart(sender, e);
            int count = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
            cf107639a8926b1eb9466dd0bf46824f5.Visible = false;
            cf107639a8926b1eb9466dd0bf46824f5.Tag = AboutAgent.BLANK;

            // Keeps the index, not the value, so it points at the list position even when service
            // ids are not in order.
            cf727e28edc02b7637edbc4f61b216aec = cmb_RouteTimeCount.SelectedIndex;
            cmb_RouteTimeCount.Tag = "";

            DataTable dtbl = ceca1e8c285e48bf72d0f925ded3d9cc0.Copy();
            if (dtbl.Rows.Count > 0)
            {
                dtbl.DefaultView.RowFilter = "RT_RouteTimeID=" + count;
            }
            // Filter on RT_RouteTimeID. When no row matches, the label keeps its earlier text, but
            // the index and count are still updated.
            dtbl = dtbl.DefaultView.ToTable();
            c0affa9c953d3b0763485b7674ebbbbd1 = count;
            if (dtbl.Rows.Count > 0)
            {

                PROP_CurBookingVars pCurBookingVars = cbd4fbc3c0f1d67baf51cc8fc7349e5dc();
                int val = AppShared.ConvertToInt32(dtbl.Rows[0]["ServiceType"]);
                string strServiceType = "";
                if (val == 0)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    DateTime dt = time.AddDays(0);
                    strServiceType = dt.ToString("dd-MM-yyyy");
                }
                else if (val == 1)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    // ServiceType 1 shows the day after the journey start date, for example
                    // 05-03-2024 becomes 06-03-2024. Types 0 and 2 show the start date itself, and
                    // any other value shows no date.
                    DateTime dt = time.AddDays(1);
                    strServiceType = dt.ToString("dd-MM-yyyy");
                }
                else if (val == 2)
                {
                    DateTime time = pCurBookingVars.JM_JourneyStartDate;
                    strServiceType = time.AddDays(0).ToString("dd-MM-yyyy");
                }
                c990a901e7dbf0b7e3334f30f45f8ea5b.Text = AppShared.SafeString(dtbl.Rows[0]["Stype"]) + "    " + AppShared.SafeString(dtbl.Rows[0]["departureTime"]);
                // Flags are compared with the string "True", which relies on SafeString turning a
                // boolean column into "True" or "False".
                if (AppShared.SafeString(dtbl.Rows[0]["DepartureNightBoolean"]) == "True")
                {
                    if (AppShared.SafeString(dtbl.Rows[0]["arrivalNightBoolean"]) == "True")
                    {
                        c990a901e7dbf0b7e3334f30f45f8ea5b.Text += "(Day) / ";
                    }
                    else
                    {
                        c990a901e7dbf0b7e3334f30f45f8ea5b.Text += "  /  ";
                    }
                }
                else if (AppShared.SafeString(dtbl.Rows[0]["arrivalNightBoolean"]) == "True")
                {
                    c990a901e7dbf0b7e3334f30f45f8ea5b.Text += "(Day) / ";
                }
                // The date goes in front of the type and time text built above, for example
                // "06-03-2024   Sleeper    22:30(Day) / ".
                c990a901e7dbf0b7e3334f30f45f8ea5b.Text = (strServiceType != "" ? strServiceType + "   " : "") + c990a901e7dbf0b7e3334f30f45f8ea5b.Text;
            }


            c14361132982cbc6b5f537c9cba545934 = true;
            c67b9370d2549261566cebc0c2c786bb2 = 0;
            cbf7ae05646f751cf150054c5624a0ebe = false;
            c4fb1901ab4e3ba6ed6e65842a3a5087c = false;
            // Shows a 1-based position, for example the third of five items reads "3 / 5".
            c2183e55357704ec809a9952367447805.Text = (cmb_RouteTimeCount.SelectedIndex + 1).ToString() + " / " + cmb_RouteTimeCount.Items.Count;
            c9d9d24613b1efb5e187dd041ba00e8ca = false;
            ResetServiceCombos();
        }

        private void ResetServiceCombos()
        {
            try
            {
                // New tables are built on every call, so each list holds only the "Select"
                // placeholder until it is filled again.
                ccd15cb533960dc0a3195d880dcad1458 = new DataTable();
                DataColumn dcol1 = ccd15cb533960dc0a3195d880dcad1458.Columns.Add("Name", typeof(string));
                DataColumn dcol2 = ccd15cb533960dc0a3195d880dcad1458.Columns.Add("Id", typeof(int));
                DataRow dr = ccd15cb533960dc0a3195d880dcad1458.NewRow();
                dr["Name"] = "Select";
                // The Id column is typed int, so AboutAgent.BLANK must convert to an int or the
                // row assignment throws.
                dr["Id"] = AboutAgent.BLANK;
                ccd15cb533960dc0a3195d880dcad1458.Rows.Add(dr);

                cc8323e3807397e82a864ff83da945dc5.ForeColor = System.Drawing.Color.Red;

                c3f79ed632a93167a54d3a29c6eadc1fd = new DataTable();
                c3f79ed632a93167a54d3a29c6eadc1fd.Columns.Add("Name", typeof(string));
                DataColumn dcol3 = c3f79ed632a93167a54d3a29c6eadc1fd.Columns.Add("Id", typeof(int));
                dr = c3f79ed632a93167a54d3a29c6eadc1fd.NewRow();
                dr["Name"] = "Select";
                dr["Id"] = AboutAgent.BLANK;
                c3f79ed632a93167a54d3a29c6eadc1fd.Rows.Add(dr);

                cd4668989b35360c5f461236dbe0842ed.ForeColor = System.Drawing.Color.Red;
                c3f7f3104ef830626f5b49cdae3347b1a.Text = "Available Service";

                // DisplayMember and ValueMember are set after DataSource, and both name columns
                // that exist in the new table.
                cc8323e3807397e82a864ff83da945dc5.DataSource = ccd15cb533960dc0a3195d880dcad1458;
                cc8323e3807397e82a864ff83da945dc5.DisplayMember = "Name";
                cc8323e3807397e82a864ff83da945dc5.ValueMember = "Id";

                cd4668989b35360c5f461236dbe0842ed.DataSource = c3f79ed632a93167a54d3a29c6eadc1fd;
                cd4668989b35360c5f461236dbe0842ed.DisplayMember = "Name";
                cd4668989b35360c5f461236dbe0842ed.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure can leave the combos bound to their earlier
                // data.
                AppShared.ErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the to-city list.
        /// </summary>
        private void cc4856679710ef66fe9de635119a7da1e(DataTable p_ToCities)
        {
            cb2da8946bbabe70c74799c61f5f75d0f = true;
            cmb_tocity.DataSource = p_ToCities;
            cmb_tocity.DisplayMember = "ToCityName";
            cmb_tocity.ValueMember = "SourceToAvlRouteID";
            cb2da8946bbabe70c74799c61f5f75d0f = false;
        }

        /// <summary>
        /// Loads the services between the two cities into the service list.
        /// </summary>
        private void c499365736b31dd3ec1227867790ecd27(int p_FromCityID, int p_ToCityID)
        {
            DataTable dt = ceca1e8c285e48bf72d0f925ded3d9cc0.Copy();
            dt.DefaultView.RowFilter = "RTM_FromCityID=" + p_FromCityID + " AND RTM_ToCityID=" + p_ToCityID;
            if (AppShared.CM_CompanyIDCSV != "")
                dt.DefaultView.RowFilter += " AND CM_CompanyID IN (" + AppShared.CM_CompanyIDCSV + ")";
            dt = dt.DefaultView.ToTable();
            BindRouteTimeCount(dt);
            c2183e55357704ec809a9952367447805.Text = (dt.Rows.Count > 0 ? "1" : "0") + " / " + dt.Rows.Count;
        }

        /// <summary>
        /// Marks the journey date as changed and reloads the services of the selected cities.
        /// </summary>
        private void ca2b41885861d88445693ad17780bc388(bool p_DateChanged)
        {
            _IsJorneyDateChanged = p_DateChanged;
            Bind_Routes();
        }
    }

    /// <summary>
    /// Blank value of the agent-commission icon and the service pickers' "Select" row.
    /// </summary>
    public static class AboutAgent
    {
        public const int BLANK = 0;
    }
}
