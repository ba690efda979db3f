// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine.ReportDocument, used because
// the real library cannot be had here. No .rpt layout can be rendered: a document keeps the file
// name and the data it is given, the viewer shows that data in a grid, and printing and export
// write it out as text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        #region Fields
        private readonly Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        #endregion

        /// <summary>
        /// Raised when the data or the loaded file changes, so a viewer showing this document can
        /// bind again.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>The table last given to SetDataSource (null until then).</summary>
        internal DataTable DataTable { get; private set; }

        public virtual string FileName { get; set; }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        /// <summary>
        /// Opens the report file. A missing file fails as the real engine does; the data already
        /// given to the document is kept.
        /// </summary>
        public virtual void Load(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new LoadSaveReportException("Load report failed.");
            }
            FileName = filename;
            OnChanged();
        }

        /// <summary>Closes the report file and lets go of the data given to the document.</summary>
        public void Close()
        {
            FileName = null;
            DataTable = null;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataTable = dataTable;
            OnChanged();
        }

        /// <summary>Makes any viewer showing this document bind its data again.</summary>
        public virtual void Refresh()
        {
            OnChanged();
        }

        /// <summary>
        /// Returns the subreport of that name; the same document comes back for the same name, so
        /// data given to it is part of this report's output.
        /// </summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument aSub;
            if (!subreports.TryGetValue(subreportName, out aSub))
            {
                aSub = new ReportDocument();
                aSub.FileName = subreportName;
                subreports.Add(subreportName, aSub);
            }
            return aSub;
        }

        /// <summary>
        /// No printer is configured on these machines, so the report text is written to
        /// &lt;temp folder&gt;\&lt;report name&gt;.txt instead; copies, collation and the page range
        /// have no meaning for that file and are not used.
        /// </summary>
        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string aName = string.IsNullOrEmpty(FileName) ? "Report" : Path.GetFileNameWithoutExtension(FileName);
            WriteText(Path.Combine(Path.GetTempPath(), aName + ".txt"));
        }

        /// <summary>
        /// Writes the report text to the file. No layout can be rendered here, so every format
        /// (PDF included) gets the same tab-separated text.
        /// </summary>
        public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            WriteText(fileName);
        }

        #region Text output
        private void WriteText(string paraPath)
        {
            using (StreamWriter aWriter = new StreamWriter(paraPath))
            {
                aWriter.WriteLine(FileName);
                WriteTable(aWriter, DataTable);
                foreach (KeyValuePair<string, ReportDocument> aSub in subreports)
                {
                    aWriter.WriteLine();
                    aWriter.WriteLine(aSub.Key);
                    WriteTable(aWriter, aSub.Value.DataTable);
                }
            }
        }

        /// <summary>One tab-separated header line with the column names, then one line per row.</summary>
        private static void WriteTable(TextWriter paraWriter, DataTable paraTable)
        {
            if (paraTable == null)
            {
                return;
            }
            List<string> aCells = new List<string>();
            foreach (DataColumn aCol in paraTable.Columns)
            {
                aCells.Add(aCol.ColumnName);
            }
            paraWriter.WriteLine(string.Join("\t", aCells));
            foreach (DataRow aRow in paraTable.Rows)
            {
                aCells.Clear();
                foreach (object aValue in aRow.ItemArray)
                {
                    aCells.Add(Convert.ToString(aValue));
                }
                paraWriter.WriteLine(string.Join("\t", aCells));
            }
        }
        #endregion

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
