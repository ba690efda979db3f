/*
 * Runs the login form's keyboard navigation, button focus styling, branch selection and caching
 * hand-off. Several KeyEventArgs handlers move focus between named controls on Up or Down arrows,
 * and the two buttons grow bold while focused. timerGIF enlarges the form step by step and then
 * starts tmrCaching; PerformCaching caches XML data with visible progress, closes the form and
 * calls PerformCacheProcessing. That step either opens DorveLin modally or, for offline-only
 * booking, writes fixed theme values into AppShared. Helpers turn hex text into a Color and write
 * theme settings to a text file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;

namespace GarlaNex
{
    /// <summary>
    /// Summary description for ITSLogin.
    /// </summary>
    public partial class ITSLogin : Form
    {
        /// <summary>
        /// Reacts to arrow keys rather than focus loss: Up focuses
        /// c804581e8a2cbd0177d781c37e27f3088, Down focuses c3e3bc090cffd0cbf6e956bde2b6657fe, and
        /// DoEvents then pumps pending messages so the focus change is processed before returning.
        /// </summary>
        private void LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                c804581e8a2cbd0177d781c37e27f3088.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                c3e3bc090cffd0cbf6e956bde2b6657fe.Focus();
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Same arrow-key pattern with c5f7898b0eaea9adb778892f24ea6a2d7 above and
        /// cb1b12a8d6e9af16c42f13a92cdf5275d below.
        /// </summary>
        private void txtPassword_LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                c5f7898b0eaea9adb778892f24ea6a2d7.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                cb1b12a8d6e9af16c42f13a92cdf5275d.Focus();
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Only Down is handled here; Up leaves focus unchanged.
        /// </summary>
        private void DeviceListCombo_LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ComboBranch.Focus();
            }
        }

        private void cboTheme_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                c5f7898b0eaea9adb778892f24ea6a2d7.Focus();
            }
            if (e.KeyCode == Keys.Up)
            {
                cb1b12a8d6e9af16c42f13a92cdf5275d.Focus();
            }
        }

        private void btnContinue_Enter(object sender, EventArgs e)
        {
            // A focused button gets 10.75pt bold and its Leave handler restores 8.75pt regular, so
            // each Enter/Leave pair must keep matching sizes.
            btnContinue.Font = new Font("Arial", (float)10.75, FontStyle.Bold);
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            btnCancel.Font = new Font("Arial", (float)10.75, FontStyle.Bold);
        }

        private void btnContinue_Leave(object sender, EventArgs e)
        {
            btnContinue.Font = new Font("Arial", (float)8.75, FontStyle.Regular);
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            btnCancel.Font = new Font("Arial", (float)8.75, FontStyle.Regular);
        }

        private void DeviceListCombo_LostFocushh2(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Pending messages are processed before focus moves to btnContinue.
                System.Windows.Forms.Application.DoEvents();
                btnContinue.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                cb1b12a8d6e9af16c42f13a92cdf5275d.Focus();
            }
        }

        private void PerformCacheProcessing()
        {
            // Both timers are stopped here, so no later tick restarts the sizing or caching steps.
            Hide();
            Close();
            System.GC.Collect();
            tmrCaching.Stop();
            timerGIF.Stop();
            System.Windows.Forms.Application.DoEvents();

            if (!AppShared.IsOnlyOfflineBooking)
            {
                try
                {
                    // ShowDialog blocks until DorveLin closes; any exception is logged and not
                    // rethrown.
                    DorveLin frmDorveLin = new DorveLin();
                    frmDorveLin.ShowDialog();
                }
                catch (Exception Ex)
                {
                    AppShared.ErrorLog("Login (PerformCacheProcessing): " + Ex.ToString());
                }
            }
            else
            {
                // Offline-only booking skips DorveLin and instead sets theme 11, dim gray
                // backgrounds and MessageFromLogin in AppShared.
                AppShared.Theme_Id = 11;
                AppShared.SearchBackColor = Color.DimGray;
                AppShared.FormBackColor = Color.DimGray;

                try
                {
                    AppShared.MessageFromLogin = true;
                }
                catch (Exception Exx)
                {
                    AppShared.ErrorLog("InitialForm (offline processing): " + Exx.ToString());
                }
            }
        }

        private void PerformCaching(object sender, EventArgs e)
        {
            // The timer is stopped first so that the DoEvents call cannot dispatch another tick
            // into this handler while caching runs.
            tmrCaching.Stop();
            System.Windows.Forms.Application.DoEvents();

            pnlCaching.Visible = true;
            // Caching reports its progress through progressBarCache and lblCacheFile, which is why
            // pnlCaching is made visible just before.
            ITSCache.CacheAllXMLData(generateAllCache, progressBarCache, lblCacheFile);
            Hide();
            Close();
            PerformCacheProcessing();
        }

        private void timerGIF_Tick(object sender, EventArgs e)
        {
            // Grows by 40 per tick below 315, then snaps to 355 and starts tmrCaching; for example
            // 235 becomes 275, then 315, and the next tick sets 355.
            if (this.Height < 315)
            {
                this.Height = this.Height + 40;
            }
            else
            {
                this.Height = 355;
                timerGIF.Enabled = true;
                timerGIF.Stop();
                tmrCaching.Enabled = true;
                tmrCaching.Start();
                timerGIF.Stop();
            }
        }

        private void ITSLogin_Click(object sender, EventArgs e)
        {
            // Selects the whole text so typing replaces it rather than appending.
            c6613200199d99ba0c8a165d7be4da851.SelectionStart = 0;
            c6613200199d99ba0c8a165d7be4da851.SelectionLength = c6613200199d99ba0c8a165d7be4da851.Text.Length;
        }

        private void ITSLogin_Clickhh(object sender, EventArgs e)
        {
            c3e3bc090cffd0cbf6e956bde2b6657fe.SelectionStart = 0;
            c3e3bc090cffd0cbf6e956bde2b6657fe.SelectionLength = c3e3bc090cffd0cbf6e956bde2b6657fe.Text.Length;
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void ComboBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While suppressSelectionEvents is set, neither lblBranchName nor the shared branch ID
            // is touched.
            if (suppressSelectionEvents) return;

            lblBranchName.Text = AppShared.SafeString(ComboBranch.Text);
            // The selected value is converted to an integer and stored as the shared
            // AgentBranchID.
            AppShared.AgentBranchID = AppShared.ConvertToInt32(ComboBranch.SelectedValue);
        }

        private void txtBranchName_LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                c6613200199d99ba0c8a165d7be4da851.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                c92d504295255596d05e79eeda5e41e12.Focus();
            }
        }

        private void txtPasshh_LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                c5f7898b0eaea9adb778892f24ea6a2d7.Focus();
            }
        }

        private void txtCatCode_LostFocus(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                btnContinue.Focus();
            }
        }

        /// <summary>
        /// Accepts the code with or without a leading '#': "FF0000" and "#FF0000" both parse as
        /// "#FF0000". Empty or unparsable input yields default(Color), and parse failures are also
        /// logged.
        /// </summary>
        private Color GetColorFromHex(string colorCode)
        {
            ColorConverter converter = new ColorConverter();
            Color color = default(Color);
            try
            {
                if (AppShared.SafeString(colorCode) != "")
                {
                    colorCode = colorCode.Replace("#", "");
                    color = (Color)converter.ConvertFromString("#" + colorCode);
                }
            }
            catch (Exception Ex)
            {
                AppShared.ErrorLog("Login (GetColorFromHex): " + Ex.ToString());
            }
            return color;
        }

        private void SaveThemeSettings(string filePath)
        {
            // Any failure is swallowed without logging, so the caller never learns that the
            // settings were not saved.
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                using (FileStream fileStream = File.Create(filePath))
                {
                    fileStream.Close();
                }
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    // The file holds three lines in this order: theme ID, IsSetCurrentDate as an
                    // integer, and PrintReportID.
                    writer.WriteLine(AppShared.Theme_Id.ToString());
                    writer.WriteLine(AppShared.ConvertToInt32(AppShared.IsSetCurrentDate).ToString());
                    writer.WriteLine(AppShared.PrintReportID);
                    writer.Close();
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the component container only on an explicit dispose, then lets the base
                // Form release its own resources.
                if (componentsContainer != null)
                {
                    componentsContainer.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
