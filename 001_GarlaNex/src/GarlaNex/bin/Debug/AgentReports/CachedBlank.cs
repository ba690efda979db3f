/*
 * Wraps Blank as an ICachedReport, so a Crystal Reports cached report source can ask whether to
 * cache it, whether to share database logon details, how long to keep it, and for a fresh
 * document. The flags come from nonzero RuntimeData numbers, and the timeout is the library
 * default.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Drawing;

namespace GarlaNex.bin.Debug.AgentReports
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedBlank : Component, ICachedReport
	{
		public CachedBlank()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return RuntimeData.Numbers.Get(772) != 0;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return RuntimeData.Numbers.Get(776) != 0;
			}
			set
			{
			}
		}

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
			}
		}

		public virtual ReportDocument CreateReport()
		{
			Blank blank = new Blank();
			// Copying Site places the new report in the same component container as this wrapper.
			blank.Site = Site;
			return blank;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null for every request, so no custom cache key is supplied.
			string result = null;
			return result;
		}
	}
}
