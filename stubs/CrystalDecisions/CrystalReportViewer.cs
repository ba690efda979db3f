// Stand-in for Crystal Reports' CrystalDecisions.Windows.Forms.CrystalReportViewer, used because
// the real library cannot be had here. No .rpt layout can be rendered, so the viewer shows the
// data table of its report document in a read-only grid. It has no toolbar, group tree or
// drill-down; the properties for those, and the selection formulas, are kept as set.
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid;
        private object reportSource;

        public CrystalReportViewer()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Sized after each binding: Mono's automatic AllCells mode leaves cells cut off.
            grid.DataBindingComplete += (s, e) => grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            Controls.Add(grid);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool EnableDrillDown { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowZoomButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>
        /// The report document to show. The grid follows the document: data given to it, or a
        /// Load or Refresh, after this is set shows too.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                ReportDocument aOld = reportSource as ReportDocument;
                if (aOld != null)
                {
                    aOld.Changed -= ReportChanged;
                }
                reportSource = value;
                ReportDocument aNew = reportSource as ReportDocument;
                if (aNew != null)
                {
                    aNew.Changed += ReportChanged;
                }
                ReportChanged(this, EventArgs.Empty);
            }
        }

        private void ReportChanged(object sender, EventArgs e)
        {
            ReportDocument aDoc = reportSource as ReportDocument;
            grid.DataSource = aDoc == null ? null : aDoc.DataTable;
        }
    }
}
