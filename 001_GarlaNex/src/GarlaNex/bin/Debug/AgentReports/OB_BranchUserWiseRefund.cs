/*
 * Wraps a second embedded report layout and its cache component on the same pattern as the
 * collection report. The report class pins the resource names and turns fixed string keys into
 * five section properties and six parameter properties, each resolved when read. Unlike the
 * collection report, which takes FromDate and ToDate, this one takes the single JM_BookingDateTime
 * parameter and has no OBAM_ID. The cached companion returns constant cache settings and a new
 * report for each CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;

namespace GarlaNex.bin.Debug.AgentReports
{
    /// <summary>
    /// Typed entry point to the refund layout; every section and parameter below depends on a name
    /// declared inside the .rpt.
    /// </summary>
    public class OB_BranchUserWiseRefund : ReportClass
    {

        public OB_BranchUserWiseRefund()
        {
        }

        /// <summary>
        /// Fixed short name of the embedded .rpt; setting it has no effect.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "OB_BranchUserWiseRefund.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Hard-wired to true; the empty setter drops any value.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Must equal the namespace GarlaNex.bin.Debug.AgentReports joined to the file name, as the
        /// embedded resource is named; otherwise the engine cannot locate the layout.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GarlaNex.bin.Debug.AgentReports.OB_BranchUserWiseRefund.rpt";
            }
            set
            {
                // do nothing
            }
        }
        #region Sections
        /// <summary>
        /// Sections are fetched by key from ReportDefinition on every read; a key absent from the
        /// layout shows up only when the property is read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections["Section1"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections["Section2"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections["Section3"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections["Section4"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections["Section5"];
            }
        }
        #endregion

       

        #region Parameter Fields
        /// <summary>
        /// The only date parameter of this report; it is looked up under the key JM_BookingDateTime
        /// in DataDefinition.ParameterFields each time the property is read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_JM_BookingDateTime
        {
            get
            {
                return this.DataDefinition.ParameterFields["JM_BookingDateTime"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AM_AgentID
        {
            get
            {
                return this.DataDefinition.ParameterFields["AM_AgentID"];
            }
        }

        /// <summary>
        /// BM_BranchID and ABM_BranchID below are distinct keys, and so are BUM_BranchUserID and
        /// ABUM_UserID, so filling one of a pair does not fill the other.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BM_BranchID
        {
            get
            {
                return this.DataDefinition.ParameterFields["BM_BranchID"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BUM_BranchUserID
        {
            get
            {
                return this.DataDefinition.ParameterFields["BUM_BranchUserID"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ABM_BranchID
        {
            get
            {
                return this.DataDefinition.ParameterFields["ABM_BranchID"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ABUM_UserID
        {
            get
            {
                return this.DataDefinition.ParameterFields["ABUM_UserID"];
            }
        }
        #endregion

    }

    /// <summary>
    /// A component that hands a report cache fixed cache settings and new refund report objects;
    /// the icon attribute affects only the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOB_BranchUserWiseRefund : Component, ICachedReport
    {

        public CachedOB_BranchUserWiseRefund()
        {
        }

        #region ICachedReport Members

        /// <summary>
        /// Permanently true; assignments are discarded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at false, so database logon is not shared; the setter stores nothing.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Uses the library-wide default timeout; this class has no timeout of its own.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Each call returns a separate instance, so parameter values set on one report never reach
        /// another.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            OB_BranchUserWiseRefund rpt = new OB_BranchUserWiseRefund();
            // Passes on the component's Site, null if unsited, so the report shares its container
            // and services.
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null whatever the request holds; nothing from the request goes into a key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;

        }

        #endregion

    }
}
