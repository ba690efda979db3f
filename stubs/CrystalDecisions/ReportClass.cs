// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine.ReportClass (base of the
// generated strongly typed report classes), used because the real library cannot be had here.
// Nothing is read from the embedded .rpt resource at construction; the names are only kept.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass : ReportDocument
    {
        /// <summary>File name of the embedded report layout.</summary>
        public virtual string ResourceName { get; set; }

        /// <summary>Manifest name of the embedded report layout.</summary>
        public virtual string FullResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }
    }
}
