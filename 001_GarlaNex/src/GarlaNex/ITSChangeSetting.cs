/*
 * Dialog that edits the app's theme, date default and print mode, plus the text colors of four
 * booking types, and saves them. The constructor fills the combos from AppShared and shows a color
 * preview label for each booking type: its back color comes from the caller, and its text color
 * comes from BookingSelectColor.dat. Load then applies the theme to every control except those
 * preview labels. Save copies the combos back into AppShared, writes the colors as hex lines, then
 * writes the general settings file through WriteFile before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace GarlaNex
{
    public partial class ITSChangeSetting : Form
    {
        /// <summary>
        /// bookingcolor supplies the preview back colors and must hold at least four entries.
        /// </summary>
        public ITSChangeSetting(Color[] bookingcolor)
        {
            InitializeComponent();
            // Theme_Id is 1-based and the combo index 0-based, so Theme_Id 2 selects index 1,
            // "Dark".
            cboTheme.SelectedIndex = AppShared.Theme_Id - 1;
            // false maps to index 0, "Keep last date"; true maps to index 1, "Current date".
            cboDate.SelectedIndex = AppShared.IsSetCurrentDate == false ? 0 : 1;
            // PrintReportID is used directly as the index: 0 Preview, 1 Print directly, 2 Ask
            // every time.
            cboPrint.SelectedIndex = AppShared.PrintReportID;

            // Any exception here ends the setup silently, so the steps after the failing one are
            // skipped.
            try
            {
                string[] sColor = new string[5];
                string sFileName = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + "BookingSelectColor.dat";
                if (File.Exists(sFileName))
                {
                    sColor = File.ReadAllLines(sFileName);
                    // A four-line file keeps only its first two colors and blanks the other two.
                    if (sColor.Length == 4)
                    {
                        string[] sTempColor = new string[5];
                        sTempColor[0] = sColor[0];
                        sTempColor[1] = sColor[1];
                        sTempColor[2] = "";
                        sTempColor[3] = "";
                        sColor = sTempColor;
                    }
                }
                else
                {
                    // With no file, only the first two booking types get default colors.
                    sColor = new string[5];
                    sColor[0] = "FF0000";
                    sColor[1] = "552200";
                    sColor[2] = "";
                    sColor[3] = "";
                }
                // The constructor runs before Load, and Load skips these labels, so the colors set
                // here are kept.
                lblConfirm.BackColor = bookingcolor[0];
                lblAgentConfirm.BackColor = bookingcolor[1];
                lblAgentPhone.BackColor = bookingcolor[2];
                lblAgentCompanyCard.BackColor = bookingcolor[3];

                // Stripping any "#" lets stored values with or without a leading hash parse alike:
                // "#FF0000" becomes "FF0000", then "#FF0000" again below.
                sColor[0] = sColor[0].Replace("#", "");
                sColor[1] = sColor[1].Replace("#", "");
                sColor[2] = sColor[2].Replace("#", "");
                sColor[3] = sColor[3].Replace("#", "");

                ColorConverter ctc = new ColorConverter();
                lblConfirm.ForeColor = (Color)ctc.ConvertFromString("#" + sColor[0]);
                lblAgentConfirm.ForeColor = (Color)ctc.ConvertFromString("#" + sColor[1]);
                lblAgentPhone.ForeColor = (Color)ctc.ConvertFromString("#" + sColor[2]);
                lblAgentCompanyCard.ForeColor = (Color)ctc.ConvertFromString("#" + sColor[3]);

                // The preview labels show their caption in the chosen colors.
                lblConfirm.Text = "Confirm booking";
                lblAgentConfirm.Text = "Agent confirm";
                lblAgentPhone.Text = "Booking phone";
                lblAgentCompanyCard.Text = "ຕົວແທນກ້ຽງພວງ";

                lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAgentConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAgentPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAgentCompanyCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter moves focus forward through theme, date, print and Save; Escape in the first field
        /// closes the dialog.
        /// </summary>
        private void cboTheme_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cboDate.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(btnCancel, new EventArgs());
            }
        }

        /// <summary>
        /// Escape steps focus back one field, here to the theme combo.
        /// </summary>
        private void cboDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cboPrint.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                cboTheme.Focus();
            }
        }

        private void cboPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSave.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                cboDate.Focus();
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                cboPrint.Focus();
            }
        }

        /// <summary>
        /// The combos are copied into AppShared before the try, so they change in memory even if
        /// saving later fails.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Adding 1 turns the 0-based index back into Theme_Id, for example index 2, "Light",
            // becomes 3.
            AppShared.Theme_Id = AppShared.ConvertToInt32(cboTheme.SelectedIndex + 1);
            AppShared.IsSetCurrentDate = cboDate.SelectedIndex == 0 ? false : true;
            AppShared.PrintReportID = cboPrint.SelectedIndex;

            string sMessage = "";

            try
            {
                string Filepath = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + "BookingSelectColor.dat";
                string Filepathsetting = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + "GeneralSetting.dat";
                if (File.Exists(Filepath))
                {
                    File.Delete(Filepath);
                }

                // The file is recreated empty before the StreamWriter below writes the color lines
                // into it.
                using (FileStream fs = File.Create(Filepath))
                {
                    fs.Close();
                }

                ColorConverter ctc = new ColorConverter();
                // The fifth slot stays null, and WriteLine(null) writes an empty line, so the file
                // gets five lines.
                string[] SRecord = new string[5];
                // X2 gives two uppercase hex digits per channel and drops alpha: R 255, G 0, B 0
                // becomes "FF0000", the format the constructor reads.
                SRecord[0] = (lblConfirm.ForeColor.R.ToString("X2") + lblConfirm.ForeColor.G.ToString("X2") + lblConfirm.ForeColor.B.ToString("X2"));
                SRecord[1] = (lblAgentConfirm.ForeColor.R.ToString("X2") + lblAgentConfirm.ForeColor.G.ToString("X2") + lblAgentConfirm.ForeColor.B.ToString("X2"));
                SRecord[2] = (lblAgentPhone.ForeColor.R.ToString("X2") + lblAgentPhone.ForeColor.G.ToString("X2") + lblAgentPhone.ForeColor.B.ToString("X2"));
                SRecord[3] = (lblAgentCompanyCard.ForeColor.R.ToString("X2") + lblAgentCompanyCard.ForeColor.G.ToString("X2") + lblAgentCompanyCard.ForeColor.B.ToString("X2"));
                // The shared colors are updated before the file is written, so the rest of the app
                // sees them even if the write below fails.
                AppShared.ConfirmForeColor = lblConfirm.ForeColor;
                AppShared.AgentConfirmForeColor = lblAgentConfirm.ForeColor;
                AppShared.AgentPhoneForeColor = lblAgentPhone.ForeColor;
                AppShared.AgentCompanyCardForeColor = lblAgentCompanyCard.ForeColor;

                using (StreamWriter sw = new StreamWriter(Filepath))
                {
                    for (int i = 0; i < SRecord.Length; i++)
                    {
                        sw.WriteLine(SRecord[i]);
                    }
                    sw.Close();
                }

                // The message and closing only happen if no step above threw; otherwise the dialog
                // stays open without a message.
                WriteFile(Filepathsetting);
                sMessage = "Setting has been saved!";
                ITSMessageBox.Show(sMessage, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information );
                btnCancel_Click(btnCancel, new EventArgs());
            }
            catch
            {
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on Form.Load. Themes 1 and 3 give black label text, and theme 2 gives white.
        /// </summary>
        private void LoadTheme(object sender, EventArgs e)
        {
            // 
            // APP BACKGROUND COLOR
            // 
            this.BackColor = AppShared.FormBackColor;
            // Theme_Id is 1 to 3 as the theme combo stores it: Default, Dark, Light.
            if (AppShared.Theme_Id == 1)
            {
                lblChange.ForeColor = System.Drawing.Color.Black;
            }
            if (AppShared.Theme_Id == 2)
            {
                lblChange.ForeColor = System.Drawing.Color.White;
            }
            if (AppShared.Theme_Id == 3)
            {
                lblChange.ForeColor = System.Drawing.Color.Black;
            }

            foreach (Control myControl in this.Controls)
            {
                if (myControl is Label)
                {
                    // The four preview labels are named "lblType…" in the designer, so this check
                    // leaves their chosen text colors untouched.
                    if (myControl.Name.Contains("lblType") == false)
                    {
                        myControl.ForeColor = lblChange.ForeColor;
                    }
                   
                }

                if (myControl is Button)
                {
                    // Only theme 1 uses black button text; the other themes use WhiteSmoke.
                    if (AppShared.Theme_Id == 1)
                    {
                        myControl.ForeColor = Color.Black;
                    }
                    else
                    {
                        myControl.ForeColor = Color.WhiteSmoke;
                    }
                    
                    myControl.BackColor = AppShared.SearchBackColor;
                }

            }
        }

        /// <summary>
        /// All four color buttons share colorDialog1. Cancelling the dialog leaves the color
        /// unchanged.
        /// </summary>
        private void lblConfirm_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblConfirm.ForeColor = colorDialog1.Color; 
            }
        }

        private void lblAgentConfirm_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblAgentConfirm.ForeColor = colorDialog1.Color;
            }
        }

        private void lblAgentPhone_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblAgentPhone.ForeColor = colorDialog1.Color; 
            }
        }

        private void lblAgentCompanyCard_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblAgentCompanyCard.ForeColor = colorDialog1.Color; 
            }
        }

        /// <summary>
        /// Writes three lines in order: Theme_Id, the date flag as a number, and PrintReportID. Its
        /// own catch swallows errors, so btnSave_Click still reports success.
        /// </summary>
        private void WriteFile(string sGeneralFilePath)
        {
            try
            {
                if (File.Exists(sGeneralFilePath))
                {
                    File.Delete(sGeneralFilePath);
                }

                //Create file, if the file is not Exist
                using (FileStream fs = File.Create(sGeneralFilePath))
                {
                    fs.Close();
                }

                using (StreamWriter sw = new StreamWriter(sGeneralFilePath))
                {
                    sw.WriteLine(AppShared.Theme_Id.ToString());
                    sw.WriteLine(AppShared.ConvertToInt32(AppShared.IsSetCurrentDate));
                    sw.WriteLine(AppShared.PrintReportID);
                    sw.Close();
                }
            }
            catch
            {
            }
        }
    }
}
