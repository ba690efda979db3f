/*
 * Helpers for the DorveLin form that read route settings and mark delay rows. GetMinutesByRouteID
 * and IMRvOrFlag each filter a copy of the first table in ITSCache.ds_Minutes4Route by RouteID.
 * ShowIMRVORDelayTime calls both for every row of a delays table, using the row's Station value as
 * the route ID. It then weighs dtp_date, DateByCompanyHour and ServerDateTime to set each row's
 * DelayYesNo and returns a sorted copy. GetMinutes picks a value from one of six text boxes by
 * matching its Tag, and IsValid checks an e-mail address against a pattern.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Read Minutes
        /// <summary>
        /// Compares the argument with the Tag of six boxes in turn. A match reads that box's
        /// trimmed text, and if that reads as 90000 the paired box is read instead (STax with
        /// FareAmount, GBSTax with TCAmount, TempleTax with ServiceCharges, both ways round). Every
        /// check runs, so if two Tags equal the argument the later box wins. With no match the
        /// result stays 90000.
        /// </summary>
        double GetMinutes(string Minutes)
        {
            double value = 90000;

            try
            {
                if (Minutes == AppShared.SafeString(this.txtSTax.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtSTax.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtFareAmount.Text.Trim());
                    }
                }
                if (Minutes == AppShared.SafeString(this.txtGBSTax.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtGBSTax.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtTCAmount.Text.Trim());
                    }
                }
                if (Minutes == AppShared.SafeString(this.txtTempleTax.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtTempleTax.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtServiceCharges.Text.Trim());
                    }
                }
                if (Minutes == AppShared.SafeString(this.txtFareAmount.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtFareAmount.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtSTax.Text.Trim());
                    }
                }
                if (Minutes == AppShared.SafeString(this.txtTCAmount.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtTCAmount.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtGBSTax.Text.Trim());
                    }
                }
                if (Minutes == AppShared.SafeString(this.txtServiceCharges.Tag))
                {
                    value = AppShared.ConvertToDouble(this.txtServiceCharges.Text.Trim());

                    if (value == 90000)
                    {
                        value = AppShared.ConvertToDouble(this.txtTempleTax.Text.Trim());
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception is logged, and whatever value was set before it is returned.
                AppShared.ErrorLog("Error in cbo_Minutes_SelectionChangeCommitted Event Method. " + "\r\n" + ex.ToString());
            }
            return value;
        }
        #endregion Read Minutes

        #region Get Minutes By Route ID
        /// <summary>
        /// Returns Minutes from the first row whose RouteID equals the argument. It returns 90000
        /// when the cached set has no tables, no row matches, or anything throws, because the empty
        /// catch swallows the error.
        /// </summary>
        int GetMinutesByRouteID(int RouteID)
        {
            int Mins = 90000;
            try
            {
                // The filter below is set on a copy, so the cached table's view is left alone.
                DataSet ds = ITSCache.ds_Minutes4Route.Copy();
                if (ds.Tables.Count > 0)
                {
                    DataTable dtbl = ds.Tables[0].Copy();
                    // The filter is built from the int, e.g. "RouteID=7", and ToTable keeps only
                    // the matching rows.
                    dtbl.DefaultView.RowFilter = "RouteID=" + RouteID;
                    dtbl = dtbl.DefaultView.ToTable();
                    if (dtbl.Rows.Count > 0)
                    {
                        Mins = AppShared.ConvertToInt32(dtbl.Rows[0]["Minutes"]);
                    }
                }
            }
            catch
            {
            }
            return Mins;
        }
        #endregion Get Minutes By Route ID

        /// <summary>
        /// Reads the route's row of the cached minutes table: isODBMinute (MSM_IsODBMinute) lifts
        /// the minutes cut-off, allowDuplicate is IsAllowDuplicateRoute. Both are false without
        /// a row.
        /// </summary>
        void IMRvOrFlag(int RouteID, out bool isODBMinute, out bool allowDuplicate)
        {
            // Both outs are set first so they are defined when no row matches.
            isODBMinute = false;
            allowDuplicate = false;
            DataTable dtbl = ITSCache.ds_Minutes4Route.Tables[0].Copy();
            dtbl.DefaultView.RowFilter = "RouteID=" + RouteID;
            dtbl = dtbl.DefaultView.ToTable();
            if (dtbl.Rows.Count > 0)
            {
                // When several rows share the RouteID, only the first one counts.
                isODBMinute = AppShared.ConvertToBoolean(dtbl.Rows[0]["MSM_IsODBMinute"]);
                allowDuplicate = AppShared.ConvertToBoolean(dtbl.Rows[0]["IsAllowDuplicateRoute"]);
            }
        }

        #region Delays Info
        /// <summary>
        /// Writes AMPM, TimeSlot, diffTime1 and DelayYesNo into each row of the caller's table in
        /// place, then returns a sorted copy. On an exception the error is logged and the table is
        /// returned as far as it got, unsorted.
        /// </summary>
        DataTable ShowIMRVORDelayTime(DataTable dtDelays, string strStations)
        {
            try
            {
                DateTime dt = new DateTime();
                DateTime dt1 = new DateTime();
                double diffTime = 90000;
                double Rate = 90000;

                for (int rowDelays = 0; rowDelays < dtDelays.Rows.Count; rowDelays++)
                {
                    // dt1 is the cutoff: the picked date's value, unless a positive Rate moves it
                    // below.
                    dt1 = this.dtp_date.Value;
                    diffTime = -90000;
                    Rate = 90000;
                    bool flag = false;
                    bool flag5 = false;

                    // The Station column serves as the route ID here and as Pickuptype below,
                    // where the branches compare it with 0 and 1.
                    this.IMRvOrFlag(AppShared.ConvertToInt32(dtDelays.Rows[rowDelays]["Station"]), out flag, out flag5);

                    diffTime = GetMinutesByRouteID(AppShared.ConvertToInt32(dtDelays.Rows[rowDelays]["Station"]));

                    int Pickuptype = AppShared.ConvertToInt32(dtDelays.Rows[rowDelays]["Station"]);
                    Rate = AppShared.ConvertToInt32(dtDelays.Rows[rowDelays]["Rate"]);

                    // A route flagged MSM_IsODBMinute gets no minutes offset, which sends the row
                    // to the first DelayYesNo case whenever boolAM holds.
                    if (flag)
                    {
                        diffTime = 0;
                    }

                    string strFormat = "yyyy-MM-dd";

                    // Compares dates only: positive when the picked date is after
                    // DateByCompanyHour's date, negative when it is before.
                    int DateComparision = DateTime.Compare(
                                            Convert.ToDateTime(dtp_date.Value.ToString(strFormat)),
                                           Convert.ToDateTime(DateByCompanyHour.ToString(strFormat)));

                    string Time = AppShared.SafeString(dtDelays.Rows[rowDelays]["TimeSlot"]);
                    string[] words = Time.Split(Convert.ToChar(":"));

                    string _chkAMPM;

                    // Any slot without "AM" counts as PM, including text with neither.
                    if (AppShared.SafeString(dtDelays.Rows[rowDelays]["TimeSlot"]).Contains("AM"))
                    {
                        _chkAMPM = "AM";
                    }
                    else
                    {
                        _chkAMPM = "PM";
                    }
                    dtDelays.Rows[rowDelays]["AMPM"] = _chkAMPM;

                    if (words.Length >= 2)
                    {
                        int hr = AppShared.ConvertToInt32(words[0]);

                        string m1 = AppShared.SafeString(words[1]).Replace("AM", "");
                        m1 = m1.ToString().Replace("PM", "");
                        int min = AppShared.ConvertToInt32(m1);

                        // PM hours become 24-hour, e.g. 3:15PM gives 15 and 12:30PM gives 12. AM
                        // hours are left as they are, so 12:30AM keeps 12 here.
                        hr = (_chkAMPM == "AM") ? hr : (hr % 12) + 12;
                        DateTime dtTime = new DateTime(DateByCompanyHour.Year, DateByCompanyHour.Month, DateByCompanyHour.Day, hr, min, 0);

                        if (Rate > 0)
                        {
                            // With a positive Rate, the cutoff is the slot on the picked date
                            // minus Rate minutes, with 12 AM mapped to hour 0. For example, 9:30AM
                            // with Rate 60 gives 08:30.
                            DateTime stdt = new DateTime(dtp_date.Value.Year, dtp_date.Value.Month, dtp_date.Value.Day, (_chkAMPM == "AM" && hr == 12) ? 0 : hr, min, 0);

                            dt1 = stdt.AddMinutes(-AppShared.ConvertToInt32(Rate));
                        }
                        // TimeSlot is rewritten in 24-hour form, e.g. 3:15PM becomes 15:15:00 and
                        // 12:30AM becomes 00:30.
                        if (_chkAMPM == "AM" && hr == 12)
                        {
                            dtDelays.Rows[rowDelays]["TimeSlot"] = "00:" + min.ToString("00");
                        }
                        else
                        {
                            dtDelays.Rows[rowDelays]["TimeSlot"] = dtTime.ToString("HH:mm:ss");
                        }
                    }

                    // Re-reads the rewritten slot. A slot without a colon was left unchanged
                    // above, so the Convert calls throw and the outer catch ends the loop.
                    if (_chkAMPM == "AM")
                    {
                        string[] hwords = AppShared.SafeString(dtDelays.Rows[rowDelays]["TimeSlot"]).Split(Convert.ToChar(":"));
                        int hr = Convert.ToInt32(hwords[0]);
                        int mn = Convert.ToInt32(hwords[1]);

                        // For Pickuptype 0, AM hours 1-3 rank 2 and hours 4-12 rank 1. Midnight
                        // ranks 3 for Pickuptype 1, and every other case ranks 0. diffTime1 feeds
                        // the final sort.
                        if ((hr > 0 && hr <= 3) && Pickuptype == 0)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 2;
                        }
                        else if ((hr >= 4 && hr <= 12) && Pickuptype == 0)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 1;
                        }
                        else if (hr == 0 && Pickuptype == 1)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 3;
                        }
                        else if (hr == 0 && Pickuptype == 0)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 0;
                        }
                        else
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 0;
                        }
                    }

                    if (_chkAMPM == "PM")
                    {
                        string[] pwords = AppShared.SafeString(dtDelays.Rows[rowDelays]["TimeSlot"]).Split(Convert.ToChar(":"));
                        int hr = Convert.ToInt32(pwords[0]);
                        int mn = Convert.ToInt32(pwords[1]);

                        // PM slots at hour 12 rank 1 and later hours rank 0.
                        if (hr > 12)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 0;
                        }
                        if (hr == 12)
                        {
                            dtDelays.Rows[rowDelays]["diffTime1"] = 1;
                        }
                    }

                    // boolAM starts true. Once the cutoff has passed, it stays true only when the
                    // picked date is after the company date.
                    bool boolAM = true;
                    if (Rate > 0)
                    {
                        if (DateTime.Compare(this.ServerDateTime, dt1) >= 0)
                        {
                            boolAM = (DateComparision > 0) ? true : false;
                        }
                    }

                    string Time1 = AppShared.SafeString(dtDelays.Rows[rowDelays]["TimeSlot"]);

                    string _chkAMPM1 = AppShared.SafeString(dtDelays.Rows[rowDelays]["AMPM"]);

                    string[] words1;

                    words1 = Time1.Split(Convert.ToChar(":"));

                    if (words1.Length >= 2)
                    {
                        int date1 = 0, hr = 0, min = 0;

                        hr = AppShared.ConvertToInt32(words1[0]);
                        min = AppShared.ConvertToInt32(words1[1]);
                        date1 = 00;

                        dt = new DateTime(dtp_date.Value.Year, dtp_date.Value.Month, dtp_date.Value.Day, hr, min, date1);

                        // AM slots at hours 0-4 with Pickuptype 0 fall on the next calendar day,
                        // so the slot and cutoff move forward a day. Other AM slots move a day
                        // only for Pickuptype 1, and Pickuptype 1 slots at hours 0-4 are not
                        // shifted.
                        if (hr == 0 || hr == 01 || hr == 02 || hr == 03 || hr == 04)
                        {
                            if (Pickuptype == 0)
                            {
                                if (_chkAMPM1 == "AM")
                                {
                                    // The cutoff moves with the slot, and the open check is
                                    // repeated against the later cutoff.
                                    dt1 = dt1.AddDays(+1);
                                    dt = dt.AddDays(+1);
                                    if (DateTime.Compare(this.ServerDateTime, dt1) < 0)
                                    {
                                        boolAM = true;
                                    }
                                }
                            }
                        }
                        else if (_chkAMPM1 == "AM" && Pickuptype == 1)
                        {
                            dt1 = dt1.AddDays(+1);
                            dt = dt.AddDays(+1);
                        }

                        // The slot is pushed on by the route minutes. With no minutes row this
                        // adds 90000 minutes, which is 62.5 days.
                        dt = dt.AddMinutes(diffTime);
                    }

                    // A row gets 0 when boolAM holds and either the offset is zero or the picked
                    // date is later. It gets 1 when the picked date is earlier or boolAM is false.
                    // Only same-date rows with boolAM true and a nonzero offset reach the last
                    // branch.
                    if ((diffTime == 0 || DateComparision > 0) && boolAM)
                    {
                        dtDelays.Rows[rowDelays]["DelayYesNo"] = 0;
                    }
                    else if (DateComparision < 0 || boolAM == false)
                    {
                        dtDelays.Rows[rowDelays]["DelayYesNo"] = 1;
                    }
                    else
                    {
                        // There the row gets 0 if the shifted slot is not before the server time,
                        // or if Pickuptype is 1, and 1 otherwise. For example, a 10:00 slot with a
                        // 30-minute offset becomes 10:30: at server time 10:15 it gets 0, at 10:45
                        // it gets 1.
                        int AutoTimeCompare = DateTime.Compare(dt, this.ServerDateTime);

                        if (AutoTimeCompare >= 0 && boolAM != false)
                        {
                            dtDelays.Rows[rowDelays]["DelayYesNo"] = 0;
                        }
                        else if (Pickuptype == 1 && boolAM != false)
                        {
                            dtDelays.Rows[rowDelays]["DelayYesNo"] = 0;
                        }
                        else
                        {
                            dtDelays.Rows[rowDelays]["DelayYesNo"] = 1;
                        }
                    }
                }

                // Clearing the filter and calling ToTable gives a copy of all rows. The sort then
                // puts AM before PM, higher Rate and higher diffTime1 first, then orders by
                // TimeSlot and StationName as text.
                dtDelays.DefaultView.RowFilter = "";
                dtDelays = dtDelays.DefaultView.ToTable();
                dtDelays.DefaultView.Sort = "AMPM, Rate Desc, diffTime1 desc, TimeSlot, StationName Asc";
                dtDelays = dtDelays.DefaultView.ToTable();
            }
            catch (System.Exception e)
            {
                AppShared.ErrorLog("While Fetching delay information " + e.ToString());
            }

            return dtDelays;
        }
        #endregion Delays Info

        #region Validate email Address
        /// <summary>
        /// Blank or whitespace-only input counts as valid, and a null argument throws from Trim.
        /// Otherwise the untrimmed text must match in full, so surrounding spaces fail.
        /// </summary>
        private bool IsValid(string emailaddress)
        {
            if (emailaddress.Trim() == "")
            {
                return true;
            }

            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                          @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                          @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

            Regex re = new Regex(strRegex);

            return (re.IsMatch(emailaddress));
        }
        #endregion Validate email Address
    }
}
