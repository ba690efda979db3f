/*
 * Lets the agent edit the markup amount: the form opens showing the current
 * AppShared.AddMarkUpAmount, and OK writes the new value back only after the entry is shown to be
 * non-blank and numeric.
 */
using System;
using System.Windows.Forms;

namespace GarlaNex
{
    /// <summary>
    /// Asks the agent for the markup amount added to each seat's fare on the printed ticket; OK stores
    /// it in AppShared.AddMarkUpAmount.
    /// </summary>
    public partial class ITSMarkUp : Form
    {
        public ITSMarkUp()
        {
            InitializeComponent();
            this.BackColor = AppShared.SearchBackColor;
            // Starts the box with the stored amount, so pressing OK without editing keeps it.
            txtMarkUp.Text = AppShared.AddMarkUpAmount.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double dblMarkUp;
            if (AppShared.SafeString(txtMarkUp.Text).Trim() == "")
            {
                ITSMessageBox.Show("PLEASE ENTER MARKUP AMOUNT", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtMarkUp.Focus();
                return;
            }
            // Text that double.TryParse rejects, such as "12a", keeps the form open with the whole
            // entry selected so typing replaces it.
            if (!double.TryParse(txtMarkUp.Text.Trim(), out dblMarkUp))
            {
                ITSMessageBox.Show("INVALID MARKUP AMOUNT", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Exclamation);
                txtMarkUp.SelectionStart = 0;
                txtMarkUp.SelectionLength = txtMarkUp.Text.Length;
                txtMarkUp.Focus();
                return;
            }
            // Reached only after both checks pass, so an invalid entry leaves the stored amount
            // unchanged.
            AppShared.AddMarkUpAmount = dblMarkUp;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
