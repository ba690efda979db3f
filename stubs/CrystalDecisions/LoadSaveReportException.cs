// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine.LoadSaveReportException,
// used because the real library cannot be had here. Thrown when a report file cannot be loaded.
using System;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message)
        {
        }
    }
}
