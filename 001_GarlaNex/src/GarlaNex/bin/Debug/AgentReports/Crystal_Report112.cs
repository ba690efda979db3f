/*
 * Exposes one embedded Crystal Reports layout as a typed ReportClass. The base class loads the
 * .rpt resource named by FullResourceName. The typed properties then read sections and a parameter
 * field out of that loaded definition by position. Overrides with fixed values return constants
 * and drop any value assigned to them.
 */
namespace GarlaNex.bin.Debug.AgentReports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class Crystal_Report112 : ReportClass
    {
        public Crystal_Report112()
        {
        }

        /// <summary>
        /// Constant false; assigning it has no effect.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// This is the namespace joined to the file name, so GarlaNex.bin.Debug.AgentReports plus
        /// Crystal_Report112.rpt. It must match the embedded resource name exactly, so moving or
        /// renaming the .rpt or the namespace means changing this string too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GarlaNex.bin.Debug.AgentReports.Crystal_Report112.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads section index 0 of the loaded definition; Section2 to Section5 take indexes 1 to
        /// 4. All five properties resolve only when the layout holds at least five sections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Takes the first parameter field by index 0, not by name, so reordering the parameters in
        /// the .rpt changes what this returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_JM_PNRNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Name of the embedded report layout file.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "Crystal_Report112.rpt";
            }
            set
            {
            }
        }
    }
}
