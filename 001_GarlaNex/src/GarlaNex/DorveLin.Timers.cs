/*
 * Runs the form's timer-driven animations, one small step per tick, keeping every position, index,
 * direction and countdown in fields between ticks. DispLblSlideLeft_Tick walks a highlight back
 * and forth over the letter labels of two caption panels, giving each highlighted letter the next
 * of ten colors, and every 30-odd seconds rotates the company name shown. TmrPnlLShow_Tick and
 * TmrMultiColorCaption_Tick grow or reveal a panel and then stop their own timer.
 * LEDDetailsViewSlideLeft_Tick scrolls two banner panels, one other control and BusScheduleLink,
 * and each countdown starts at zero so the first tick snaps its control to its start position.
 */
namespace GarlaNex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Eight Color fields in this region fill palette steps 1, 2 and 4 to 9, with
        /// AppShared.ConfirmColor and AppShared.AgentConfirmColor at steps 0 and 3; this file only
        /// reads them.
        /// </summary>
        Color c075f987766981876f93dc7f75747c8ce;
        Color c1b0e209f0eb61c83c798f5181bf7dc9f;
        /// <summary>
        /// Position of the next company-caption label to highlight; it moves three labels per tick
        /// and stays within 0 to Controls.Count - 1.
        /// </summary>
        int companyCaptionLetterIndex;
        /// <summary>
        /// Countdown for the upward scroll, set to Height + Location.Y when it drops below zero.
        /// </summary>
        int c4210bd0c2ebdb2cb26335ebfc08c6765;
        /// <summary>
        /// Company name currently shown, matched against AppShared.CompanyNameAry to find the next
        /// one.
        /// </summary>
        string captionCompanyName;
        Color c7cd27edb90e1c9f574d5adb0ba4d4c80;
        bool c85a4ea4fd975b2a83b8c82ea2cd8bfc7;
        int agentCaptionLetterIndex;
        /// <summary>
        /// Countdown of remaining banner ticks, one per tick; starting at 0 it goes negative on the
        /// first tick and forces a reset.
        /// </summary>
        int ledBannerTicks;
        System.Diagnostics.Stopwatch captionCompanyWatch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Direction of the company highlight: true moves toward the last label, false toward index
        /// 0.
        /// </summary>
        bool companyCaptionRising;
        Color cda3309576f09e3a9b3325e9324790546;
        Color ce1bcb6764909b58709ddf245e50a2c84;
        bool agentCaptionRising;
        /// <summary>
        /// Countdown for BusScheduleLink that drops by 5 per tick, matching its 5-pixel step.
        /// </summary>
        int busScheduleLinkTicks;
        /// <summary>
        /// Palette step for the next agent-caption letter, kept in 0 to 9.
        /// </summary>
        int agentCaptionColorIndex;
        int companyCaptionColorIndex;
        Color cf59daa1faa29932a0c720eb910496943;
        Color cfbba064b0d81611908f3992523c9e672;
        Color cfe06a2589a7d21fc80f771860b19c372;
        #endregion

        /// <summary>
        /// Each tick colors one agent-caption letter, advances the bouncing index, then handles
        /// company rotation and the company caption; any uncaught exception is logged by the outer
        /// catch.
        /// </summary>
        private void DispLblSlideLeft_Tick(object sender, EventArgs e)
        {
            try
            {
                if (pnlAgentCaption.Visible)
                {
                    // A child that is not a Label gives null here, and the next line then throws
                    // into the outer catch.
                    Label lbl = pnlAgentCaption.Controls[agentCaptionLetterIndex] as Label;
                    string name = lbl.Name;
                    // Picks one of ten colors for this letter; the index then advances, so
                    // successive letters cycle through all ten.
                    if (agentCaptionColorIndex == 0)
                    {
                        lbl.ForeColor = AppShared.ConfirmColor;
                    }
                    if (agentCaptionColorIndex == 1)
                    {
                        lbl.ForeColor = c1b0e209f0eb61c83c798f5181bf7dc9f;
                    }
                    if (agentCaptionColorIndex == 2)
                    {
                        lbl.ForeColor = cf59daa1faa29932a0c720eb910496943;
                    }
                    if (agentCaptionColorIndex == 3)
                    {
                        lbl.ForeColor = AppShared.AgentConfirmColor;
                    }
                    if (agentCaptionColorIndex == 4)
                    {
                        lbl.ForeColor = c7cd27edb90e1c9f574d5adb0ba4d4c80;
                    }
                    if (agentCaptionColorIndex == 5)
                    {
                        lbl.ForeColor = ce1bcb6764909b58709ddf245e50a2c84;
                    }
                    if (agentCaptionColorIndex == 6)
                    {
                        lbl.ForeColor = cfbba064b0d81611908f3992523c9e672;
                    }
                    if (agentCaptionColorIndex == 7)
                    {
                        lbl.ForeColor = cda3309576f09e3a9b3325e9324790546;
                    }
                    if (agentCaptionColorIndex == 8)
                    {
                        lbl.ForeColor = cfe06a2589a7d21fc80f771860b19c372;
                    }
                    if (agentCaptionColorIndex == 9)
                    {
                        lbl.ForeColor = c075f987766981876f93dc7f75747c8ce;
                    }
                    agentCaptionColorIndex = agentCaptionColorIndex + 1;
                    if (agentCaptionColorIndex >= 10)
                    {
                        agentCaptionColorIndex = 0;
                    }
                    lbl.Font = new Font(AppShared.Font, 20f, FontStyle.Bold, GraphicsUnit.Point, 0);
                    // The index bounces between the ends. With 5 labels and a start of 0 moving
                    // down, the highlighted indexes are 0, 0, 1, 2, 3, 4, 4, 3, 2, 1, 0, 0, so
                    // each end is shown twice.
                    if (agentCaptionRising)
                    {
                        agentCaptionLetterIndex = agentCaptionLetterIndex + 1;
                    }
                    else
                    {
                        agentCaptionLetterIndex = agentCaptionLetterIndex - 1;
                    }
                    // Clamps the index back into range and reverses direction, so Controls[index]
                    // stays valid on the next tick.
                    if (agentCaptionLetterIndex > pnlAgentCaption.Controls.Count - 1)
                    {
                        agentCaptionLetterIndex = pnlAgentCaption.Controls.Count - 1;
                        agentCaptionRising = true == false;
                    }
                    if (agentCaptionLetterIndex < 0)
                    {
                        agentCaptionLetterIndex = 0;
                        agentCaptionRising = true == true;
                    }
                    // Returns every other letter to the theme color, WhiteSmoke for theme 2 and
                    // Black otherwise; the direct cast means each child must be a Label.
                    foreach (Control c1 in pnlAgentCaption.Controls)
                    {
                        if (((Label)(c1)).Name != lbl.Name)
                        {
                             if (AppShared.Theme_Id == 2)
                            {
                                ((Label)(c1)).ForeColor = System.Drawing.Color.WhiteSmoke;
                            }
                            else
                            {
                                ((Label)(c1)).ForeColor = System.Drawing.Color.Black;
                            }
                            ((Label)(c1)).Font = new Font(AppShared.Font, 20f, FontStyle.Bold, GraphicsUnit.Point, 0);
                        }
                    }
                }

                try
                {
                    // Elapsed.Seconds is the seconds part of the elapsed time, so this fires once
                    // 31 seconds have passed since the last restart; while the stopwatch is not
                    // running, Elapsed stays zero and no rotation happens.
                    if (captionCompanyWatch.Elapsed.Seconds > 30)
                    {
                        string temp = captionCompanyName;
                        int iIdx = 0;
                        // A name that is not found leaves iIdx at 0, so rotation then moves to
                        // entry 1.
                        for (int i=0; i < AppShared.CompanyNameAry.Length; i++) {
                            if (temp == AppShared.CompanyNameAry[i])
                            {
                                iIdx = i;
                                break;
                            }
                        }
                        // Advances with wraparound: with [A, B, C] and C current, iIdx goes 2 to
                        // 3, which is past the end, so A is chosen. An empty array makes entry 0
                        // throw, and the inner catch handles it.
                        iIdx += 1;
                        if (iIdx <= (AppShared.CompanyNameAry.Length - 1))
                            captionCompanyName = AppShared.CompanyNameAry[iIdx];
                        else
                            captionCompanyName = AppShared.CompanyNameAry[0];
                        SetMultiColorCaption(AppShared.Agent_Name, AppShared.Agent_CityName, captionCompanyName);
                        // Restarting here lets the next rotation wait another full interval.
                        captionCompanyWatch.Reset();
                        captionCompanyWatch.Start();
                    }

                    if (pnlCompanyCaption.Visible)
                    {
                        // The company caption works like the agent caption, but the highlighted
                        // letter is 18pt and the rest are White at 20pt.
                        Label lbl1 = (Label)pnlCompanyCaption.Controls[companyCaptionLetterIndex];
                        string name1 = lbl1.Name;
                        if (companyCaptionColorIndex == 0)
                        {
                            lbl1.ForeColor = AppShared.ConfirmColor;
                        }
                        if (companyCaptionColorIndex == 1)
                        {
                            lbl1.ForeColor = c1b0e209f0eb61c83c798f5181bf7dc9f;
                        }
                        if (companyCaptionColorIndex == 2)
                        {
                            lbl1.ForeColor = cf59daa1faa29932a0c720eb910496943;
                        }
                        if (companyCaptionColorIndex == 3)
                        {
                            lbl1.ForeColor = AppShared.AgentConfirmColor;
                        }
                        if (companyCaptionColorIndex == 4)
                        {
                            lbl1.ForeColor = c7cd27edb90e1c9f574d5adb0ba4d4c80;
                        }
                        if (companyCaptionColorIndex == 5)
                        {
                            lbl1.ForeColor = ce1bcb6764909b58709ddf245e50a2c84;
                        }
                        if (companyCaptionColorIndex == 6)
                        {
                            lbl1.ForeColor = cfbba064b0d81611908f3992523c9e672;
                        }
                        if (companyCaptionColorIndex == 7)
                        {
                            lbl1.ForeColor = cda3309576f09e3a9b3325e9324790546;
                        }
                        if (companyCaptionColorIndex == 8)
                        {
                            lbl1.ForeColor = cfe06a2589a7d21fc80f771860b19c372;
                        }
                        if (companyCaptionColorIndex == 9)
                        {
                            lbl1.ForeColor = c075f987766981876f93dc7f75747c8ce;
                        }
                        companyCaptionColorIndex = companyCaptionColorIndex + 1;
                        if (companyCaptionColorIndex >= 10)
                        {
                            companyCaptionColorIndex = 0;
                        }
                        lbl1.Font = new Font(AppShared.Font, 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
                        // The company highlight moves three labels per tick. With 10 labels and a
                        // start at 0 moving down: 0, 0, 3, 6, 9, 9, 6, 3, 0, then 12 is clamped to
                        // 9 and -3 to 0.
                        if (companyCaptionRising)
                        {
                            companyCaptionLetterIndex = companyCaptionLetterIndex + 3;
                        }
                        else
                        {
                            companyCaptionLetterIndex = companyCaptionLetterIndex - 3;
                        }
                        if (companyCaptionLetterIndex > pnlCompanyCaption.Controls.Count - 1)
                        {
                            companyCaptionLetterIndex = pnlCompanyCaption.Controls.Count - 1;
                            companyCaptionRising = true == false;
                        }
                        if (companyCaptionLetterIndex < 0)
                        {
                            companyCaptionLetterIndex = 0;
                            companyCaptionRising = true == true;
                        }
                        foreach (Control c1 in pnlCompanyCaption.Controls)
                        {
                            if (((Label)(c1)).Name != lbl1.Name)
                            {
                                ((Label)(c1)).ForeColor = System.Drawing.Color.White;
                                ((Label)(c1)).Font = new Font(AppShared.Font, 20f, FontStyle.Bold, GraphicsUnit.Point, 0);
                            }
                        }
                    } // If pnlScroller.Visible Then
                }
                catch
                {
                    // Any failure in the company section, such as an empty name array or a
                    // non-Label child, restarts that highlight at index 0 moving up without
                    // logging, so the agent caption keeps animating.
                    companyCaptionLetterIndex = 0;
                    companyCaptionRising = true == true;
                }
            }
            catch (System.Exception ex)
            {
                AppShared.ErrorLog("Error While Running DispLblSlideLeft_Tick-->" + ex.ToString());
            }
        }
        /// <summary>
        /// One-shot timer: shows pnlMarker on top of the other controls, then stops itself so this
        /// runs once per Start.
        /// </summary>
        private void TmrMultiColorCaption_Tick(object sender, EventArgs e)
        {
            this.pnlMarker.BringToFront();
            this.pnlMarker.Visible = true;
            this.TmrMultiColorCaption.Stop();
        }
        private void TmrPnlLShow_Tick(object sender, EventArgs e)
        {
            try
            {
                // Adds 5 pixels per tick; from 30 it reaches 200 after 34 ticks, and the next tick
                // makes the panel visible, stops the timer and sets the width back to 30.
                if (pnlCurrentSeatChart.Width < 200)
                {
                    pnlCurrentSeatChart.Width = pnlCurrentSeatChart.Width + 5;
                }
                else
                {
                    pnlCurrentSeatChart.Visible = true;
                    TmrPnlLShow.Stop();
                    pnlCurrentSeatChart.Width = 30;
                }
            }
            catch
            {
            }
        }
        private void LblDateTime_Click(object sender, EventArgs e)
        {
        }
        private void LEDDetailsViewSlideLeft_Tick(object sender, EventArgs e)
        {
            // Both banners move left 2 pixels per tick while the countdown drops by 1.
            Point point;
            int x, y;
            point = pnlLedBanner1.Location;
            x = point.X;
            x = x - 2;
            point = pnlLedBanner1.Location;
            y = point.Y;
            pnlLedBanner1.Location = new Point(x, y);
            point = pnlLedBanner2.Location;
            x = point.X;
            x = x - 2;
            point = pnlLedBanner2.Location;
            y = point.Y;
            pnlLedBanner2.Location = new Point(x, y);
            ledBannerTicks = ledBannerTicks - 1;
            if (ledBannerTicks < 0)
            {
                // Snaps both banners to (250, 5) and sets the countdown to 250 plus the wider
                // banner's width. Widths 400 and 300 give 650 ticks, or 1300 pixels of travel,
                // before the next reset.
                pnlLedBanner1.Location = new Point(250, 5);
                pnlLedBanner2.Location = pnlLedBanner1.Location;
                ledBannerTicks = pnlLedBanner1.Width;
                if (ledBannerTicks > pnlLedBanner2.Width)
                {
                    ledBannerTicks = (pnlLedBanner1.Location.X + pnlLedBanner1.Width);
                }
                else
                {
                    ledBannerTicks = (pnlLedBanner1.Location.X + pnlLedBanner2.Width);
                }
            }
            // This upward scroll runs only while the control is taller than 32, cmb_btype's value
            // converts to 2 and the flag is set.
            if (c25ffbf01d5b2bfc6aaf78e24ca52289b.Height > 32 && AppShared.ConvertToInt32(cmb_btype.SelectedValue) == 2 && c85a4ea4fd975b2a83b8c82ea2cd8bfc7)
            {
                Point cmbposit, Nmenuposit;
                cmbposit = c25ffbf01d5b2bfc6aaf78e24ca52289b.Location;
                y = cmbposit.Y;
                y = y - 1;
                c4210bd0c2ebdb2cb26335ebfc08c6765 = c4210bd0c2ebdb2cb26335ebfc08c6765 - 1;
                Nmenuposit = c25ffbf01d5b2bfc6aaf78e24ca52289b.Location;
                x = Nmenuposit.X;
                c25ffbf01d5b2bfc6aaf78e24ca52289b.Location = new Point(x, y);
                // After a reset to y = 409 with countdown H + 409, the reset comes back after H +
                // 410 ticks, when y = -H - 1, just past the container's top.
                if (c4210bd0c2ebdb2cb26335ebfc08c6765 < 0)
                {
                    c25ffbf01d5b2bfc6aaf78e24ca52289b.Location = new Point(120, 409);
                    c4210bd0c2ebdb2cb26335ebfc08c6765 = c25ffbf01d5b2bfc6aaf78e24ca52289b.Height + c25ffbf01d5b2bfc6aaf78e24ca52289b.Location.Y;
                }
            }
            // BusScheduleLink moves only when it is wider than 2 pixels, stepping 5 pixels left
            // per tick.
            if (BusScheduleLink.Width > 2)
            {
                Point busScheduleLinkPos;
                x = BusScheduleLink.Location.X;
                x = x - 5;
                busScheduleLinkTicks = busScheduleLinkTicks - 5;
                busScheduleLinkPos = BusScheduleLink.Location;
                y = busScheduleLinkPos.Y;
                BusScheduleLink.Location = new Point(x, y);
                if ((busScheduleLinkTicks < 5))
                {
                    // Once fewer than 5 countdown units remain, the link returns to the other
                    // control's X at y 0. Its countdown is then |Width - X| or Width + X,
                    // depending on the flag.
                    BusScheduleLink.Location = new Point(c67d6dd90ccfa0710d1daaec3a4991fd3.Location.X, 0);
                    if (c338108008e3e3bcf6bd9a623f735ffb0)
                    {
                        busScheduleLinkTicks = System.Math.Abs(BusScheduleLink.Width - BusScheduleLink.Location.X);
                    }
                    else
                    {
                        busScheduleLinkTicks = (BusScheduleLink.Width + BusScheduleLink.Location.X);
                    }
                }
            }
        }
    }
}
