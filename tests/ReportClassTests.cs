/*
 * Checks the generated report classes: ReportSNMP's Section properties and the cached wrappers.
 * Each wrapper's CreateReport is expected to hand out a new report carrying the wrapper's Site,
 * and its settings read back fixed values whatever is set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Reports;
using Xunit;

namespace Tests
{
	public class ReportClassTests
	{
		[Fact]
		public void ReportSNMPGivesItsFourteenSectionsByPosition()
		{
			ReportSNMP report = new ReportSNMP();
			var accessors = typeof(ReportSNMP).GetProperties().Where(p => p.PropertyType == typeof(Section)).ToList();

			// Fourteen Section properties are expected, each returning the section whose Name
			// equals the property name.
			Assert.Equal(14, accessors.Count);
			foreach (var accessor in accessors)
				Assert.Equal(accessor.Name, ((Section)accessor.GetValue(report)).Name);
		}

		[Theory]
		[InlineData(typeof(CachedReportSNMP), typeof(ReportSNMP))]
		[InlineData(typeof(CachedrptCompareVulnrold), typeof(rptCompareVulnrold))]
		public void CachedReportCreatesANewReportSharingItsSite(Type cachedType, Type reportType)
		{
			ICachedReport cached = (ICachedReport)Activator.CreateInstance(cachedType);
			// Adding the wrapper to a Container gives it a Site to pass on.
			new Container().Add((IComponent)cached);
			// Each value set here is the opposite of what the getters are expected to return
			// afterwards.
			cached.IsCacheable = false;
			cached.ShareDBLogonInfo = true;
			cached.CacheTimeOut = TimeSpan.Zero;

			ReportDocument first = cached.CreateReport();
			ReportDocument second = cached.CreateReport();

			Assert.IsType(reportType, first);
			Assert.NotSame(first, second);
			Assert.Same(((IComponent)cached).Site, first.Site);
			Assert.NotNull(first.Site);
			Assert.True(cached.IsCacheable);
			Assert.False(cached.ShareDBLogonInfo);
			Assert.Equal(CachedReportConstants.DEFAULT_TIMEOUT, cached.CacheTimeOut);
			Assert.Null(cached.GetCustomizedCacheKey(new RequestContext()));
		}
	}
}
