/*
 * Builds the agent and company captions as rows of single-letter labels, and handles route-time
 * selection on the booking form. FillRouteDetail reads the chosen route time from a filtered copy
 * of dtRouteTimes and updates stop data through SetStopRoute. It then unlocks selection with
 * chkPreBook_Click and, depending on its mode string, loads the seat arrangement or runs a
 * lowest-fare search. ValidateRecord checks a booking against any bus arrangement already returned
 * for its service. ResetAll and ManageVisibility switch the seat chart and the passenger entry
 * together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;



namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Lays out each caption letter by letter on its own panel, then restarts the
        /// DispLblSlideLeft timer. For the agent line, "AB C" puts A at x 30 and B at 65; the space
        /// moves the cursor from 100 to 130, so C lands at 130.
        /// </summary>
        public void SetMultiColorCaption(string paraAM_AgentName, string paraAgentCityName, string paraAgentCompanyName)
        {
            string mtmpC = string.Empty;

            // The agent name is joined directly to ResolveResource.AgentSign and the city, with no
            // separator added here.
            mtmpC = paraAM_AgentName + (ResolveResource.AgentSign + paraAgentCityName);
           
            // The text box gets one flat line: line breaks become spaces, and a single line break
            // ends the text.
            txtAgentCaption.Text =  mtmpC.Replace(System.Environment.NewLine, " ")  + Environment.NewLine;


            // Clearing first stops labels from an earlier call piling up under the new ones.
            pnlAgentCaption.Controls.Clear();

            mtmpC = mtmpC.ToUpper();
            int mLeft = 30;
            int mTop = 0;

            for (int i = 0; i < mtmpC.Length; i++)
            {
                var mC = mtmpC[i];

                // Any character that Trim removes, line-break characters included, adds no label.
                // It only adds a 30-pixel gap, a little narrower than the 35 pixels a letter
                // takes.
                if (mC.ToString().Trim() == "")
                {
                    mLeft = mLeft + 30;
                    continue;
                }

                Label myLabel = new Label();

                // Names follow the character index, so skipped whitespace leaves gaps in the
                // numbering. The company loop reuses the same names in its own panel.
                myLabel.Name = "l" + (i + 1);
                myLabel.Location = new System.Drawing.Point(mLeft, mTop);
                myLabel.Text = mC.ToString();
                myLabel.Text = myLabel.Text.ToString() == "" + Environment.NewLine ? " " : myLabel.Text;
                myLabel.AutoSize = false;

                if (mC.ToString() != "" + Environment.NewLine)
                {
                    myLabel.Size = new System.Drawing.Size(33, 37);
                }
                else
                {
                    myLabel.Size = new System.Drawing.Size(200, 26);
                }

                myLabel.TextAlign = ContentAlignment.TopCenter;
                myLabel.Font = new System.Drawing.Font(ResolveResource.defaultFontName, 16F, FontStyle.Bold, GraphicsUnit.Point, 0);

                pnlAgentCaption.Controls.Add(myLabel);


                if (mC.ToString() != "" + Environment.NewLine)
                {
                    mLeft = mLeft + 35;
                }
                else
                {
                    mLeft = mLeft + 0;
                }

            }
            pnlAgentCaption.Visible = true;
            string mS = paraAgentCompanyName;
            pnlCompanyCaption.Controls.Clear();
            mS = mS.ToUpper();
            // The company line starts 2 pixels further right and 24 pixels down, with a smaller
            // font and a 28-pixel step per letter, so "XY" puts X at 32 and Y at 60.
            mLeft = 32;
            mTop = 24;

            for (int i = 0; i < mS.Length; i++)
            {
                var mC = mS[i];

                if (mC.ToString().Trim() == "")
                {
                    mLeft = mLeft + 30;
                    continue;
                }

                Label myLabel = new Label();

                myLabel.Name = "l" + (i + 1);
                myLabel.Location = new System.Drawing.Point(mLeft, mC.ToString() == "" + Environment.NewLine ? mTop - 10 : mTop);
                myLabel.Text = mC.ToString();
                myLabel.Text = myLabel.Text.ToString() == "" + Environment.NewLine ? " " : myLabel.Text;
                myLabel.AutoSize = false;

                if (mC.ToString() != "" + Environment.NewLine)
                {
                    myLabel.Size = new System.Drawing.Size(27, 26);
                }
                else
                {
                    myLabel.Size = new System.Drawing.Size(200, 26);
                }

                myLabel.TextAlign = ContentAlignment.TopCenter;
                myLabel.Font = new System.Drawing.Font(ResolveResource.defaultFontName, 13.8F, FontStyle.Bold, GraphicsUnit.Point, 0);

                pnlCompanyCaption.Controls.Add(myLabel);


                if (mC.ToString() != "" + Environment.NewLine)
                {
                    mLeft = mLeft + 28;
                }
                else
                {
                    mLeft = mLeft + 0;
                }

            }
            pnlCompanyCaption.Visible = true;

            // Stopping before starting restarts the timer from zero, even when it is already
            // running.
            DispLblSlideLeft.Stop();
            DispLblSlideLeft.Start();
            DispLblSlideLeft.Enabled = true;
            DispLblSlideLeft.Interval = 5000;


        }

        

        private void ResetAll(bool pFlag)
        {
            // The flag is kept in this field and also drives both the chart visibility and the
            // passenger entry.
            cbf7ae05646f751cf150054c5624a0ebe = pFlag;
            ManageVisibility(pFlag, pFlag == true);
        }
       

      
        private void FillRouteDetail(string pString)
        {
            string mCondition = "";
            int mRouteFrom = 0;
            int mRouteTo = 0;
            int mRouteID = 0;
            int mRouteTimeID = 0;
            int mRouteTime = 0;

            // The selected value of the combo is the key. If no row has this RouteTimeID, the
            // route, endpoints and time all stay 0 and SetStopRoute is skipped.
            mRouteTimeID = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);

            // Filtering a copy leaves the DefaultView of dtRouteTimes itself untouched. ToTable
            // then turns the filtered view into a plain table, and only its first row is used.
            DataTable mDT = dtRouteTimes.Copy();

            mDT.DefaultView.RowFilter = "RT_RouteTimeID=" + mRouteTimeID + "";

            mDT = mDT.DefaultView.ToTable();

            if (mDT.Rows.Count > 0)
            {
                mRouteID = AppShared.ConvertToInt32(mDT.Rows[0]["RM_RouteID"]);
                mRouteFrom = AppShared.ConvertToInt32(mDT.Rows[0]["RM_RouteFLID"]);
                mRouteTo = AppShared.ConvertToInt32(mDT.Rows[0]["RM_RouteTLID"]);
                mRouteTime = AppShared.ConvertToInt32(mDT.Rows[0]["RTS_RouteTime"]);

                mCondition = AppShared.SafeString(mDT.Rows[0]["Condition"]);

                SetStopRoute(mDT.Rows[0]);
            }

            // Pre-booking is turned off before the combo is reset, so the selection controls are
            // open again.
            chkPreBook_Click(false);

            mDT = dtRouteTimes.Copy();

            // Look up the RouteTimeID of the row with this route, bridator endpoints and departure
            // time, and put it back into the combo; if none matches, the selection becomes 0.
            string condi = " RM_RouteID=" + mRouteID + " and CMP_SC_RM_RouteFLID=" + mRouteFrom
                   + " and CMP_SC_RM_RouteTLID= " + mRouteTo + " and RTS_RouteTime=" + mRouteTime + "";

            mDT.DefaultView.RowFilter = condi;


            mDT = mDT.DefaultView.ToTable();
            // Reset to 0 so that a failed match clears the combo selection instead of keeping the
            // earlier value.
            mRouteTimeID = 0;
            if (mDT.Rows.Count > 0)
            {
                mRouteTimeID = AppShared.ConvertToInt32(mDT.Rows[0]["RT_RouteTimeID"]);

            }

            cmb_RouteTimeCount.SelectedValue = mRouteTimeID;

            // Mode strings are compared exactly. Any other value only refreshes the route data and
            // the selection.
            if (pString == "BusOpeing")
            {
                isChartLoadPending = true;
                LoadArrangement();
            }
            else if (pString == "FillClick")
            {
                // The text of c6b483dbccd419e754c175ebe8deb00ac is converted to an integer and
                // passed as the search argument.
                SearchByBookingLowestFare(AppShared.ConvertToInt32(c6b483dbccd419e754c175ebe8deb00ac.Text));
            }



        }

        private bool ValidateRecord(PROP_SaveTicket p_BookingInfo, out string xMessage)
        {
            xMessage = "";
            bool mvalue = true;
            // Only the date part of JM_JourneyStartDate is sent, as year-month-day text, together
            // with the start time, route and route time.
            DataTable mdt = ITSBGW.CheckArrangementXfer(p_BookingInfo.CM_CompanyID,
                p_BookingInfo.JM_JourneyStartDate.ToString("yyyy-MM-dd"), p_BookingInfo.JM_JourneyStartTime,
                p_BookingInfo.RM_RouteID, p_BookingInfo.RT_RouteTimeID);

            // If no arrangement exists for this service, the record passes with an empty message.
            if (mdt.Rows.Count == 0)
            {
                return mvalue = true;
            }

            // Only the first returned row is read. The bus line and the driver line are each added
            // when not blank, bus first, each ending in a line break. For example, bus "ab1" and
            // driver "x" give "Agent bus No: AB1" and "Driver name: X" on two lines.
            if (AppShared.SafeString(mdt.Rows[0]["BM_BusNo"]) != "")
                xMessage = "Agent bus No: " + AppShared.SafeString(mdt.Rows[0]["BM_BusNo"]).ToUpper() + Environment.NewLine;

            if (xMessage != "")
            {
                if (AppShared.SafeString(mdt.Rows[0]["DM_DriverName"]) != "")
                {
                    xMessage += "Driver name: " + AppShared.SafeString(mdt.Rows[0]["DM_DriverName"]).ToUpper() + Environment.NewLine;
                }
            }
            else
            {
                if (AppShared.SafeString(mdt.Rows[0]["DM_DriverName"]) != "")
                {
                    xMessage = "Driver name: " + AppShared.SafeString(mdt.Rows[0]["DM_DriverName"]).ToUpper() + Environment.NewLine;
                }
            }


            // Any returned row fails validation, even when both fields are blank and the message
            // stays empty.
            return mvalue = false;
        }
        

        /// <summary>
        /// Shows or hides the seat chart (blnShow) and opens or locks the passenger entry
        /// (blnEnable); the entered details stay.
        /// </summary>
        private void ManageVisibility(bool blnShow, bool blnEnable)
        {
            pnlCurrentSeatChart.Visible = blnShow;
            enablePaxPanel(blnEnable, false);
        }

        /// <summary>
        /// Stop data of the given route-time row: the stop-level bookings of the selected service
        /// are checked (HasStopBookingData sets the stop flags and panel) and, when it has stops, the route's
        /// condition is shown as the service tooltip.
        /// </summary>
        private void SetStopRoute(DataRow drRouteTime)
        {
            bool blnHasStops = HasStopBookingData;
            // An empty string clears the tooltip when the service has no stops.
            sharedToolTip.SetToolTip(cmb_RouteTimeCount, blnHasStops ? AppShared.SafeString(drRouteTime["Condition"]) : "");
        }

        /// <summary>
        /// Pre-booking of the chosen service: while it is on, the cities, date and service stay
        /// fixed; off opens them for a new selection.
        /// </summary>
        private void chkPreBook_Click(bool blnPreBook)
        {
            // The check state is inverted, so turning pre-booking on disables the selection
            // controls.
            ToogleControlsHabilty(!blnPreBook);
        }
    }
}
