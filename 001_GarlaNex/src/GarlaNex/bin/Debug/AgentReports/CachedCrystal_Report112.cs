/*
 * Puts one report type behind the Crystal Reports cached-report interface. CreateReport builds a
 * new Crystal_Report112 on each call. The cache properties return fixed values and drop
 * assignments, so caching stays off and logon info is not shared.
 */
namespace GarlaNex.bin.Debug.AgentReports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystal_Report112 : Component, ICachedReport
    {
        public CachedCrystal_Report112()
        {
        }

        /// <summary>
        /// Always false, so the report is reported as not cacheable, and setting the property
        /// changes nothing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds a new report object on every call, so no instance is handed out twice from here.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            Crystal_Report112 ReportDocument1 = new Crystal_Report112();
            // Hands on this component's Site; this is null when the component is not sited.
            ReportDocument1.Site = Site;
            return ReportDocument1;
        }

        /// <summary>
        /// Ignores the request and always returns null.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string cacheKey = null;
            return cacheKey;
        }
    }
}
