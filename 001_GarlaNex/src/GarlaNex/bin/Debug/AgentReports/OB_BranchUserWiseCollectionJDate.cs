/*
 * Wraps one embedded report layout for the report engine and pairs it with a cache component that
 * builds instances of it. The report class fixes the resource names the engine loads the layout
 * from. It exposes five sections and eight parameter fields as properties, each of which resolves
 * a fixed string key against the loaded definition when read. The cached companion reports fixed
 * cache settings and returns a new report object, sharing its own Site, from each CreateReport
 * call. None of the setters store anything, so every value is fixed at compile time.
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
    /// Callers set parameters and reach sections through these typed properties instead of writing
    /// string keys, so each key lives in one place and must match the layout exactly.
    /// </summary>
    public class OB_BranchUserWiseCollectionJDate : ReportClass
    {

        public OB_BranchUserWiseCollectionJDate()
        {
        }

        /// <summary>
        /// Short file name of the embedded layout; the setter discards assignments, so this name
        /// cannot be changed at runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "OB_BranchUserWiseCollectionJDate.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always reports true; assignments are ignored like the other setters here.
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
        /// The namespace plus the file name, matching the manifest name of the embedded .rpt;
        /// moving or renaming either one without updating this string stops the layout from being
        /// found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GarlaNex.bin.Debug.AgentReports.OB_BranchUserWiseCollectionJDate.rpt";
            }
            set
            {
                // do nothing
            }
        }        

        #region Sections
        /// <summary>
        /// Each section property looks the section up by its fixed key on every read and keeps no
        /// reference; Browsable(false) and Hidden keep these out of the property grid and out of
        /// designer-serialized code.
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
        /// Reads the field named FromDate from DataDefinition.ParameterFields on each access; the
        /// key must match the parameter declared in the layout, character for character.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FromDate
        {
            get
            {
                return this.DataDefinition.ParameterFields["FromDate"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ToDate
        {
            get
            {
                return this.DataDefinition.ParameterFields["ToDate"];
            }
        }

        /// <summary>
        /// AM_AgentID and OBAM_ID are separate parameters, each with its own entry, so setting one
        /// leaves the other untouched.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AM_AgentID
        {
            get
            {
                return this.DataDefinition.ParameterFields["AM_AgentID"];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_OBAM_ID
        {
            get
            {
                return this.DataDefinition.ParameterFields["OBAM_ID"];
            }
        }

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

        /// <summary>
        /// ABM_BranchID is a different key from BM_BranchID above, and ABUM_UserID is a different
        /// key from BUM_BranchUserID; each pair needs its own value.
        /// </summary>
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
    /// A designer component that stands in for the report in a cache: the cache reads the fixed
    /// settings below and calls CreateReport when it needs an instance; the toolbox icon comes from
    /// report.bmp in the assembly of ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOB_BranchUserWiseCollectionJDate : Component, ICachedReport
    {

        public CachedOB_BranchUserWiseCollectionJDate()
        {
        }

        #region ICachedReport Members

        /// <summary>
        /// Always true, so this report may be cached; the setter ignores assignments.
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
        /// Always false: the report does not take part in shared database logon; assignments have
        /// no effect.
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
        /// Returns the library's default timeout constant rather than a value of its own.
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
        /// Builds a new report object on each call instead of reusing one, so callers never share
        /// parameter state across instances.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            OB_BranchUserWiseCollectionJDate rpt = new OB_BranchUserWiseCollectionJDate();
            // Copies this component's Site, which is null when the component is not sited, so the
            // report sits in the same container.
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request; the request is not read and no key is built from it.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }

        #endregion

    }
}
