/*
 * Wraps ReportSNMP for report caching: CreateReport builds a new ReportSNMP on each call and gives
 * it this component's Site. IsCacheable, ShareDBLogonInfo and CacheTimeOut return fixed values,
 * and GetCustomizedCacheKey always returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedReportSNMP : Component, ICachedReport
	{
		public CachedReportSNMP()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The setter discards the value, so IsCacheable reads true whatever is assigned; the
			// other two properties behave the same way.
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set {}
		}

		public virtual ReportDocument CreateReport()
		{
			ReportSNMP rpt = new ReportSNMP();

			// Each new report takes the wrapper's Site, which places it in the same container.
			rpt.Site = this.Site;

			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;    
		}                                                              
	}
}
