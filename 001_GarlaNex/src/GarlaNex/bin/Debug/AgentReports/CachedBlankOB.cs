/*
 * Plays the same role as CachedBlank but creates BlankOB. The caching and logon-sharing flags come
 * from their own RuntimeData numbers, and the timeout is CachedReportConstants.DEFAULT_TIMEOUT,
 * with any assignment discarded.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System;
using System.ComponentModel;
using System.Drawing;

namespace GarlaNex.bin.Debug.AgentReports
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedBlankOB : Component, ICachedReport
	{
		public CachedBlankOB()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return RuntimeData.Numbers.Get(812) != 0;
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
				return RuntimeData.Numbers.Get(816) != 0;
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
			BlankOB blankOB = new BlankOB();
			// Each call returns a new BlankOB tied to whatever container holds this component, and
			// no earlier instance is reused.
			blankOB.Site = Site;
			return blankOB;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null for any request, so this component supplies no custom cache key.
			string result = null;
			return result;
		}
	}
}
