using System;
using System.Data;
using System.Windows.Forms;

namespace GarlaNex
{
    /// <summary>
    /// Shows the agent's balance (table PROC_ITSAPP_CalcBranchOSBalance) and the user's outstanding
    /// collection (table PROC_ITSAPP_FetchCollectionByUer) fetched by btn_CheckBalance_Click.
    /// </summary>
    public partial class ITSAgentBALInfo : Form
    {
        public ITSAgentBALInfo(DataSet dsCollAndBalance)
        {
            InitializeComponent();
            this.BackColor = AppShared.SearchBackColor;
            dgvBalance.DataSource = dsCollAndBalance.Tables["PROC_ITSAPP_CalcBranchOSBalance"];
            dgvCollection.DataSource = dsCollAndBalance.Tables["PROC_ITSAPP_FetchCollectionByUer"];
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
