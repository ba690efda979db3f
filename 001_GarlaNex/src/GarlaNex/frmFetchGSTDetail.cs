/*
 * Lets the user pick a state, register name and GST number and writes them into a PROP_GST record.
 * The constructor binds the cached state list to cboState and pre-fills the fields from the passed
 * record when it already has a state. While cboState has focus, typed letters build a prefix in
 * the hidden txtboxtext that narrows the list, and Enter or leaving the combo resets it. Select
 * checks the entries before copying them into stuGST, Cancel blanks stuGST, and both close the
 * form.
 */
using System;
using TelsaRio.Class.PROP;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace GarlaNex
{
    public partial class frmFetchGSTDetail : Form
    {
        #region "Page Load Event"
        PROP_GST stuGST = new PROP_GST();

        public frmFetchGSTDetail(ref PROP_GST GST)
        {
            InitializeComponent();
            
            BackColor = AppShared.SearchBackColor;
            btnSelect.BackColor = BackColor;
            btnCancel.BackColor = BackColor;
            ForeColor = AppShared.SearchForeColor;

            foreach (Control c in Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control ct in Controls)
                    {
                        ct.ForeColor = Color.White;
                    }
                }
            }
            lblLastGST.ForeColor = Color.Yellow;

            // The list must be bound before SelectedValue is set below, or the stored state ID has
            // nothing to match.
            SetRowData();

            //----- RowData Copy
            stuGST = GST;
            // A state ID of 0 or less means no earlier GST entry, so the fields stay empty.
            if (stuGST.GST_StateID > 0)
            {
                cboState.SelectedValue = stuGST.GST_StateID;
                txtGST_RegName.Text = stuGST.GST_RegName;
                txtGSTNO.Text = stuGST.GST_RegNo;
            }
               
            cboState.Focus();
        }
        #endregion

        #region ""
        private void SetRowData()
        {
            // Binds a copy so that filtering in cbo_KeyPress never touches the shared cached
            // table.
            cboState.DataSource = ITSCache.dtStateName.Copy();
            cboState.ValueMember = "intStateID";
            cboState.DisplayMember = "strStateName";

        }
        #endregion

        #region "Button Click Event"
        /// <summary>
        /// Checks run in order: name, number and a state ID above 0 must all be present, otherwise
        /// the general warning shows. Only then is the number's length checked.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (AppShared.SafeString(txtGST_RegName.Text) != "")
            {
                if (AppShared.SafeString(txtGSTNO.Text) != "")
                {
                    if (AppShared.ConvertToInt32(cboState.SelectedValue) > 0)
                    {
                        // Only a minimum is enforced, so a 16-character entry passes.
                        if (AppShared.SafeString(txtGSTNO.Text).Length >= 15)
                        {
                            stuGST.GST_RegName = AppShared.SafeString(txtGST_RegName.Text);
                            stuGST.GST_RegNo = AppShared.SafeString(txtGSTNO.Text);
                            stuGST.GST_StateID = AppShared.ConvertToInt32(cboState.SelectedValue);
                            Close();
                        }
                        else
                        {
                            ITSMessageBox.Show("Please Enter 15 Digit GST Number.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                            txtGSTNO.Focus();
                        }
                        // Returns after either outcome of the length check so the general warning
                        // below is not shown as well.
                        return;
                    }
                }
            }
            ITSMessageBox.Show("Please Enter State or GST Number or Register Name.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
            cboState.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the record with no state, which the constructor's pre-fill test treats
            // as empty.
            stuGST.GST_RegName = "";
            stuGST.GST_RegNo = "";
            stuGST.GST_StateID = 0;
            Close();
        }

        #endregion

        #region "Combobox Text Focus Events"
        private void txtGST_RegName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to txtGSTNO's KeyPress, it suppresses every character except letters, digits,
            // space (32) and '.'.
            e.Handled = (!Char.IsLetter(e.KeyChar) && !Char.IsNumber(e.KeyChar) && e.KeyChar != 32 && e.KeyChar != '.');
        }

        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iKeyAscii = Convert.ToInt32(e.KeyChar);
            try
            {
                // Shared handler, so it acts only when the sender is cboState.
                if (AppShared.SafeString((sender as ComboBox).Name).ToUpper() == "cboState".ToUpper())
                {
                    // Handles ASCII letters A–Z (65–90), a–z (97–122) and backspace (8); other
                    // keys fall through to the Enter branch or are ignored.
                    if (iKeyAscii >= 65 && iKeyAscii <= 90 || (iKeyAscii >= 97 && iKeyAscii <= 122) || iKeyAscii == 8)
                    {
                        // The hidden txtboxtext builds up the typed prefix across key presses;
                        // Enter or leaving the combo clears it. Backspace (8) removes the last
                        // typed character.
                        if (iKeyAscii == 8)
                            txtboxtext.Text = txtboxtext.Text.Length > 0 ? txtboxtext.Text.Substring(0, txtboxtext.Text.Length - 1) : "";
                        else
                            txtboxtext.Text += e.KeyChar;
                        if (txtboxtext.Text.Trim() != "")
                        {
                            DataTable dt = ITSCache.dtStateName.Copy();
                            cboState.DropDownStyle = ComboBoxStyle.DropDown;

                            if (dt.Rows.Count > 0)
                            {
                                // Typing "ma" gives the filter strStateName LIKE 'ma%'; single
                                // quotes are doubled so a quote cannot break the expression.
                                dt.DefaultView.RowFilter = "strStateName LIKE " + "'" + txtboxtext.Text.Replace("'", "''") + "%" + "'";
                                dt = dt.DefaultView.ToTable();
                            }

                            // When nothing matches, a placeholder row with ID 0 is shown instead
                            // of an empty list; btnSelect rejects it because it requires an ID
                            // above 0.
                            if (dt.Rows.Count == 0)
                            {
                                DataRow drData = dt.NewRow();
                                drData["strStateName"] = "*****";
                                drData["intStateID"] = 0;
                                dt.Rows.Add(drData);
                            }
                            cboState.DataSource = dt;
                            cboState.DisplayMember = "strStateName";
                            cboState.ValueMember = "intStateID";
                        }
                    }
                    else if (iKeyAscii == 13)
                    {
                        // Enter clears the prefix and rebinds the full list, restoring the state
                        // chosen from the filtered list.
                        txtboxtext.Text = "";
                        object selState = cboState.SelectedValue;
                        SetRowData();
                        if (selState != null)
                            cboState.SelectedValue = selState;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void cboState_Leave(object sender, EventArgs e)
        {
            txtboxtext.Text = "";
        }

        /// <summary>
        /// Shared by the text boxes, combo and buttons so Enter moves focus forward and Escape
        /// moves it back, as Shift+Tab.
        /// </summary>
        private void cbo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                e.Handled = true;
                (sender as Control).BackColor = Color.White;
                SendKeys.Send("+{TAB}");
            }

            if (e.KeyCode.Equals(Keys.Return))
            {
                e.Handled = true;
                // Leaves the Select button's colour unchanged when Enter is pressed on it.
                if (sender.GetType() != btnSelect.GetType())
                {
                    (sender as Control).BackColor = Color.White;
                }
                SendKeys.Send("{tab}");
            }
        }
        #endregion

    }
}
