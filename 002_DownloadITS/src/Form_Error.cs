/*
 * Shows the given error text in a read-only, scrolling box, caret at its start; Close, Enter or
 * Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace DownloadITS
{
    public partial class Form_Error : Form
    {
        public Form_Error(string errorText)
        {
            InitializeComponent();
            txtError.Text = errorText;
            txtError.Select(0, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
