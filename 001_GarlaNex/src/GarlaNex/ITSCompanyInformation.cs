using System;
using System.Windows.Forms;

namespace GarlaNex
{
    /// <summary>
    /// Shows the company information the session holds: company name, company code and help line.
    /// </summary>
    public partial class ITSCompanyInformation : Form
    {
        public ITSCompanyInformation()
        {
            InitializeComponent();
            this.BackColor = AppShared.SearchBackColor;
            lblCompanyNameValue.Text = AppShared.CompanyName;
            lblCompanyCodeValue.Text = AppShared.CompanyCode;
            lblHelpLineValue.Text = AppShared.HelpLineNo;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
