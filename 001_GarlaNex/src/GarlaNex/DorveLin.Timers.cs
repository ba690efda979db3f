namespace GarlaNex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DorveLin : Form
    {
        #region Fields
        Color c075f987766981876f93dc7f75747c8ce;
        Color c1b0e209f0eb61c83c798f5181bf7dc9f;
        int c3c3e8493eb4459cfb568acd945aa76a7;
        int c4210bd0c2ebdb2cb26335ebfc08c6765;
        string c4d15ddd6185469855e743e56c70e636d;
        Color c7cd27edb90e1c9f574d5adb0ba4d4c80;
        bool c85a4ea4fd975b2a83b8c82ea2cd8bfc7;
        int c92296c13026911de8de2678d53a13812;
        int c9b4601fa7cb2e470b9028838a1099c3d;
        System.Diagnostics.Stopwatch cb6bcd062fbf33cef5561610b710c2ccb = new System.Diagnostics.Stopwatch();
        bool cd055538c14738cda035fd80f7b5355d8;
        Color cda3309576f09e3a9b3325e9324790546;
        Color ce1bcb6764909b58709ddf245e50a2c84;
        bool cf1f596016baa367c027e0cc80df85311;
        int cf235e58c2a0eae72399820e49ba6d31e;
        int cf24559cbe80f6b0edde45e2c1e50ceb6;
        int cf4b2f44ad3fc7d8d085dd261e6d0a42d;
        Color cf59daa1faa29932a0c720eb910496943;
        Color cfbba064b0d81611908f3992523c9e672;
        Color cfe06a2589a7d21fc80f771860b19c372;
        #endregion

        private void DispLblSlideLeft_Tick(object sender, EventArgs e)
        {
            try
            {
                if (c7092c28e0bb9f6d256590af2beb14b63.Visible)
                {
                    // The highlighted label is taken by its child index, so the index has to be
                    // kept within Controls.Count between ticks. It is clamped after it moves,
                    // further down.
                    Label lbl = c7092c28e0bb9f6d256590af2beb14b63.Controls[c92296c13026911de8de2678d53a13812] as Label;
                    string name = lbl.Name;
                    // The colour counter runs 0 to 9 and wraps to 0 after each highlight, so the
                    // ten colours repeat every ten ticks. Any value outside 0 to 9 leaves the
                    // colour as it was.
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 0)
                    {
                        lbl.ForeColor = AppShared.ConfirmColor;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 1)
                    {
                        lbl.ForeColor = c1b0e209f0eb61c83c798f5181bf7dc9f;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 2)
                    {
                        lbl.ForeColor = cf59daa1faa29932a0c720eb910496943;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 3)
                    {
                        lbl.ForeColor = AppShared.AgentConfirmColor;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 4)
                    {
                        lbl.ForeColor = c7cd27edb90e1c9f574d5adb0ba4d4c80;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 5)
                    {
                        lbl.ForeColor = ce1bcb6764909b58709ddf245e50a2c84;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 6)
                    {
                        lbl.ForeColor = cfbba064b0d81611908f3992523c9e672;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 7)
                    {
                        lbl.ForeColor = cda3309576f09e3a9b3325e9324790546;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 8)
                    {
                        lbl.ForeColor = cfe06a2589a7d21fc80f771860b19c372;
                    }
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 == 9)
                    {
                        lbl.ForeColor = c075f987766981876f93dc7f75747c8ce;
                    }
                    cf24559cbe80f6b0edde45e2c1e50ceb6 = cf24559cbe80f6b0edde45e2c1e50ceb6 + 1;
                    if (cf24559cbe80f6b0edde45e2c1e50ceb6 >= 10)
                    {
                        cf24559cbe80f6b0edde45e2c1e50ceb6 = 0;
                    }
                    lbl.Font = new Font(AppShared.Font, 20f, FontStyle.Bold, GraphicsUnit.Point, 0);
                    if (cf1f596016baa367c027e0cc80df85311)
                    {
                        c92296c13026911de8de2678d53a13812 = c92296c13026911de8de2678d53a13812 + 1;
                    }
                    else
                    {
                        c92296c13026911de8de2678d53a13812 = c92296c13026911de8de2678d53a13812 - 1;
                    }
                    // The index bounces between the ends of the row rather than wrapping. With 5
                    // labels and a rising direction, 3, 4, then 5 is clamped to 4 and the
                    // direction turns down, so the next tick moves to 3. An empty container clamps
                    // to -1, and the next check raises it to 0.
                    if (c92296c13026911de8de2678d53a13812 > c7092c28e0bb9f6d256590af2beb14b63.Controls.Count - 1)
                    {
                        c92296c13026911de8de2678d53a13812 = c7092c28e0bb9f6d256590af2beb14b63.Controls.Count - 1;
                        cf1f596016baa367c027e0cc80df85311 = true == false;
                    }
                    if (c92296c13026911de8de2678d53a13812 < 0)
                    {
                        c92296c13026911de8de2678d53a13812 = 0;
                        cf1f596016baa367c027e0cc80df85311 = true == true;
                    }
                    // Every child is cast to Label, so any non-Label control in this container
                    // throws and the catch below only logs it. Labels are matched by Name, so two
                    // children sharing a name would both keep the highlight.
                    foreach (Control c1 in c7092c28e0bb9f6d256590af2beb14b63.Controls)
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
                    // Elapsed.Seconds is the seconds part of the TimeSpan, not its whole length in
                    // seconds, so the test only passes while that part is between 31 and 59. The
                    // stopwatch is reset and restarted once a switch is made.
                    if (cb6bcd062fbf33cef5561610b710c2ccb.Elapsed.Seconds > 30)
                    {
                        // The name after the current one is shown, wrapping to the first entry
                        // after the last. A name not found in the array leaves iIdx at 0, so the
                        // second entry follows it. An empty array makes the else branch index [0],
                        // which throws and is caught by the inner catch.
                        string temp = c4d15ddd6185469855e743e56c70e636d;
                        int iIdx = 0;
                        for (int i=0; i < AppShared.CompanyNameAry.Length; i++) {
                            if (temp == AppShared.CompanyNameAry[i])
                            {
                                iIdx = i;
                                break;
                            }
                        }
                        iIdx += 1;
                        if (iIdx <= (AppShared.CompanyNameAry.Length - 1))
                            c4d15ddd6185469855e743e56c70e636d = AppShared.CompanyNameAry[iIdx];
                        else
                            c4d15ddd6185469855e743e56c70e636d = AppShared.CompanyNameAry[0];
                        // The caption is redrawn with the current agent name and city together
                        // with the newly chosen entry.
                        SetMultiColorCaption(AppShared.Agent_Name, AppShared.Agent_CityName, c4d15ddd6185469855e743e56c70e636d);
                        cb6bcd062fbf33cef5561610b710c2ccb.Reset();
                        cb6bcd062fbf33cef5561610b710c2ccb.Start();
                    }

                    if (c3b6bbeba9a998a44e458a6d0e990fd0f.Visible)
                    {
                        Label lbl1 = (Label)c3b6bbeba9a998a44e458a6d0e990fd0f.Controls[c3c3e8493eb4459cfb568acd945aa76a7];
                        string name1 = lbl1.Name;
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 0)
                        {
                            lbl1.ForeColor = AppShared.ConfirmColor;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 1)
                        {
                            lbl1.ForeColor = c1b0e209f0eb61c83c798f5181bf7dc9f;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 2)
                        {
                            lbl1.ForeColor = cf59daa1faa29932a0c720eb910496943;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 3)
                        {
                            lbl1.ForeColor = AppShared.AgentConfirmColor;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 4)
                        {
                            lbl1.ForeColor = c7cd27edb90e1c9f574d5adb0ba4d4c80;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 5)
                        {
                            lbl1.ForeColor = ce1bcb6764909b58709ddf245e50a2c84;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 6)
                        {
                            lbl1.ForeColor = cfbba064b0d81611908f3992523c9e672;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 7)
                        {
                            lbl1.ForeColor = cda3309576f09e3a9b3325e9324790546;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 8)
                        {
                            lbl1.ForeColor = cfe06a2589a7d21fc80f771860b19c372;
                        }
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d == 9)
                        {
                            lbl1.ForeColor = c075f987766981876f93dc7f75747c8ce;
                        }
                        cf4b2f44ad3fc7d8d085dd261e6d0a42d = cf4b2f44ad3fc7d8d085dd261e6d0a42d + 1;
                        if (cf4b2f44ad3fc7d8d085dd261e6d0a42d >= 10)
                        {
                            cf4b2f44ad3fc7d8d085dd261e6d0a42d = 0;
                        }
                        lbl1.Font = new Font(AppShared.Font, 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
                        if (cd055538c14738cda035fd80f7b5355d8)
                        {
                            // This row steps three labels at a time and also bounces at the ends.
                            // With 8 labels going up from 6, the next step gives 9, which is
                            // clamped to 7, and the row then counts 4, 1, and clamps to 0.
                            c3c3e8493eb4459cfb568acd945aa76a7 = c3c3e8493eb4459cfb568acd945aa76a7 + 3;
                        }
                        else
                        {
                            c3c3e8493eb4459cfb568acd945aa76a7 = c3c3e8493eb4459cfb568acd945aa76a7 - 3;
                        }
                        if (c3c3e8493eb4459cfb568acd945aa76a7 > c3b6bbeba9a998a44e458a6d0e990fd0f.Controls.Count - 1)
                        {
                            c3c3e8493eb4459cfb568acd945aa76a7 = c3b6bbeba9a998a44e458a6d0e990fd0f.Controls.Count - 1;
                            cd055538c14738cda035fd80f7b5355d8 = true == false;
                        }
                        if (c3c3e8493eb4459cfb568acd945aa76a7 < 0)
                        {
                            c3c3e8493eb4459cfb568acd945aa76a7 = 0;
                            cd055538c14738cda035fd80f7b5355d8 = true == true;
                        }
                        foreach (Control c1 in c3b6bbeba9a998a44e458a6d0e990fd0f.Controls)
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
                    // Any fault in the caption rotation or the second row resets that row to its
                    // first label going upward. The exception is not logged, and the first row's
                    // state is left alone.
                    c3c3e8493eb4459cfb568acd945aa76a7 = 0;
                    cd055538c14738cda035fd80f7b5355d8 = true == true;
                }
            }
            catch (System.Exception ex)
            {
                AppShared.ErrorLog("Error While Running DispLblSlideLeft_Tick-->" + ex.ToString());
            }
        }
        /// <summary>
        /// The first run brings the control to the front and shows it, then stops the timer, so the
        /// body runs once per start of the timer.
        /// </summary>
        private void TmrMultiColorCaption_Tick(object sender, EventArgs e)
        {
            this.c3b3520a42047a08888e5c49bc878ff19.BringToFront();
            this.c3b3520a42047a08888e5c49bc878ff19.Visible = true;
            this.c50067d3a8ea6de25befd906d55279d3c.Stop();
        }
        private void TmrPnlLShow_Tick(object sender, EventArgs e)
        {
            try
            {
                // The panel widens by 5 each tick. From a width of 30 it takes 34 ticks to reach
                // 200. It is then made visible, the timer is stopped and the width goes back to
                // 30, so the next start grows it from 30 again.
                if (cf7040c0dbdb1a0a666ec969e16680968.Width < 200)
                {
                    cf7040c0dbdb1a0a666ec969e16680968.Width = cf7040c0dbdb1a0a666ec969e16680968.Width + 5;
                }
                else
                {
                    cf7040c0dbdb1a0a666ec969e16680968.Visible = true;
                    c7aa27683d82f437e5bb3c73dc2c6492d.Stop();
                    cf7040c0dbdb1a0a666ec969e16680968.Width = 30;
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
            Point point;
            int x, y;
            // Both banner labels move 2 pixels left on each tick while the counter goes down by 1.
            // The counter sets how many ticks pass before they jump back to the start.
            point = c04952767d4d4740e49230ff72036958e.Location;
            x = point.X;
            x = x - 2;
            point = c04952767d4d4740e49230ff72036958e.Location;
            y = point.Y;
            c04952767d4d4740e49230ff72036958e.Location = new Point(x, y);
            point = c553578cf33bb29cff9da21b4532c17ac.Location;
            x = point.X;
            x = x - 2;
            point = c553578cf33bb29cff9da21b4532c17ac.Location;
            y = point.Y;
            c553578cf33bb29cff9da21b4532c17ac.Location = new Point(x, y);
            c9b4601fa7cb2e470b9028838a1099c3d = c9b4601fa7cb2e470b9028838a1099c3d - 1;
            // When the counter goes below zero, both labels are put back at (250, 5). The new
            // count is based on the wider of the two labels. For example, with widths 300 and 200
            // it is 300, and with widths 200 and 300 it is 250 + 300 = 550.
            if (c9b4601fa7cb2e470b9028838a1099c3d < 0)
            {
                c04952767d4d4740e49230ff72036958e.Location = new Point(250, 5);
                c553578cf33bb29cff9da21b4532c17ac.Location = c04952767d4d4740e49230ff72036958e.Location;
                c9b4601fa7cb2e470b9028838a1099c3d = c04952767d4d4740e49230ff72036958e.Width;
                if (c9b4601fa7cb2e470b9028838a1099c3d > c553578cf33bb29cff9da21b4532c17ac.Width)
                {
                    c9b4601fa7cb2e470b9028838a1099c3d = (c04952767d4d4740e49230ff72036958e.Location.X + c04952767d4d4740e49230ff72036958e.Width);
                }
                else
                {
                    c9b4601fa7cb2e470b9028838a1099c3d = (c04952767d4d4740e49230ff72036958e.Location.X + c553578cf33bb29cff9da21b4532c17ac.Width);
                }
            }
            // The menu only scrolls while it is taller than 32, the selected bus type converts to
            // 2, and the flag is set. It rises 1 pixel per tick, and when its counter goes below
            // zero it goes back to (120, 409) with the count set to its height plus 409.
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
                if (c4210bd0c2ebdb2cb26335ebfc08c6765 < 0)
                {
                    c25ffbf01d5b2bfc6aaf78e24ca52289b.Location = new Point(120, 409);
                    c4210bd0c2ebdb2cb26335ebfc08c6765 = c25ffbf01d5b2bfc6aaf78e24ca52289b.Height + c25ffbf01d5b2bfc6aaf78e24ca52289b.Location.Y;
                }
            }
            // The panel moves 5 pixels left on each tick while it is wider than 2. When its
            // counter drops below 5 it moves to the other control's X at the top edge. The new
            // count then depends on the flag: with width 400 at X 100 it is |400 - 100| = 300 when
            // the flag is set, and 500 when it is not.
            if (c13ef6ab7d11926f7adcdcda30d428536.Width > 2)
            {
                Point farefinderpos;
                x = c13ef6ab7d11926f7adcdcda30d428536.Location.X;
                x = x - 5;
                cf235e58c2a0eae72399820e49ba6d31e = cf235e58c2a0eae72399820e49ba6d31e - 5;
                farefinderpos = c13ef6ab7d11926f7adcdcda30d428536.Location;
                y = farefinderpos.Y;
                c13ef6ab7d11926f7adcdcda30d428536.Location = new Point(x, y);
                if ((cf235e58c2a0eae72399820e49ba6d31e < 5))
                {
                    c13ef6ab7d11926f7adcdcda30d428536.Location = new Point(c67d6dd90ccfa0710d1daaec3a4991fd3.Location.X, 0);
                    if (c338108008e3e3bcf6bd9a623f735ffb0)
                    {
                        cf235e58c2a0eae72399820e49ba6d31e = System.Math.Abs(c13ef6ab7d11926f7adcdcda30d428536.Width - c13ef6ab7d11926f7adcdcda30d428536.Location.X);
                    }
                    else
                    {
                        cf235e58c2a0eae72399820e49ba6d31e = (c13ef6ab7d11926f7adcdcda30d428536.Width + c13ef6ab7d11926f7adcdcda30d428536.Location.X);
                    }
                }
            }
        }
    }
}
