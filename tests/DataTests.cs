/*
 * Exercises the vulnerability queries and the report loading of ReportView against a live database
 * seeded through Db. Each test seeds its own audits, findings and header rows and runs one Report
 * or ReportView call. It then checks the returned DataTable, the viewer text read through Ui, the
 * written export file or the rows left in a table. Db.Audit clears earlier rows for its code, so
 * tests that reuse audit 401 start from the same rows.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Reports;
using WelnoRel.SAMS.Common;
using WelnoRel.SAMS.REPORTS;
using WelnoRel.SAMS.UDT;
using Xunit;

namespace Tests
{
	public class DataTests
	{
		/// <summary>
		/// These are the scan times of the two audit 401 findings. The date windows below are
		/// chosen to keep one, the other or both, and May also appears in an expected row text.
		/// </summary>
		static readonly DateTime March = new DateTime(2026, 3, 1, 9, 0, 0);
		static readonly DateTime May = new DateTime(2026, 5, 1, 9, 0, 0);

		/// <summary>
		/// Audit 401 gets two findings on one machine at different times, and audit 402 gets one on
		/// the same IP. A result listing "Other audit" would show that the audit filter was not
		/// applied.
		/// </summary>
		static void TwoAudits()
		{
			Db.Audit(401, "Quarterly", Products.Windows, "10.1.1.1");
			Db.Audit(402, "Other", Products.Windows, "10.1.1.1");
			Db.Vulnerability(401, "10.1.1.1", "Weak password", "High", March);
			Db.Vulnerability(401, "10.1.1.1", "Open share", "Low", May);
			Db.Vulnerability(402, "10.1.1.1", "Other audit", "Low", March);
		}

		[Fact]
		public void VulnerabilityReportByAuditIDGivesTheAuditsRowsWithinTheDates()
		{
			TwoAudits();
			Report report = new Report();

			// With no dates, both 401 rows come back in insertion order. The window passed next
			// ends between the two scans, so only "Weak password" remains. Both calls are expected
			// to return RetVal 2000.
			UDTResult all = report.VulnerabilityReportByAuditID(401);
			UDTResult dated = report.VulnerabilityReportByAuditID(401, new DateTime(2026, 2, 1), new DateTime(2026, 4, 1));

			Assert.Equal(2000, all.RetVal);
			Assert.Equal(new[] { "Weak password", "Open share" }, all.DataTable.Rows.Cast<System.Data.DataRow>().Select(r => r["vcvlname"]));
			Assert.Equal(2000, dated.RetVal);
			Assert.Equal(new[] { "Weak password" }, dated.DataTable.Rows.Cast<System.Data.DataRow>().Select(r => r["vcvlname"]));
		}

		[Fact]
		public void LoadReportViewByAuditBindsTheAuditsRowsAndNotifies()
		{
			TwoAudits();
			// The from-date is whatever Convert.ToDateTime("1/1/1") gives and the to-date is now,
			// so every 401 scan lies inside. The rows are read from RepDoc's export, and
			// poNotifyThreadFinish must have been called once loading ends.
			ReportView view = new ReportView(401, Convert.ToDateTime("1/1/1"), DateTime.Now);
			view.RepDoc = new VulnerabilityReportByAuditID4();
			bool notified = false;
			view.poNotifyThreadFinish = delegate { notified = true; };

			view.LoadReportView();

			Assert.True(notified);
			string shown = Ui.Rendering(view.RepDoc);
			Assert.Contains("401 | 10.1.1.1 | Weak password | High", shown);
			Assert.Contains("Open share", shown);
			Assert.DoesNotContain("Other audit", shown);
		}

		[Fact]
		public void LoadReportViewByDatesBindsTheRowsWithinTheDatesAndShowsThem()
		{
			TwoAudits();
			// The window starts after the earlier scan and ends after the later one. Only "Open
			// share" should reach RepDoc, which the viewer shows with the scan time as
			// DateTime.ToString prints it, and the Repsummry report.
			ReportView view = new ReportView(401, new DateTime(2026, 4, 1), new DateTime(2026, 6, 1));
			view.RepDoc = new VulnerabilityReportByAuditID4();
			view.Repsummry = new rptExecutiveSummry1New();

			view.LoadReportView();

			Ui.AssertShows(view, "VulnerabilityReportByAuditID4", "401 | 10.1.1.1 | Open share | Low | " + May);
			Assert.DoesNotContain("Weak password", Ui.Shown(view));
			Assert.Contains("Open share", Ui.Rendering(view.Repsummry));
		}

		[Fact]
		public void LoadReportViewFailureShowsAMessageAndStillNotifies()
		{
			// No rows are seeded and RepDoc is left unset. Exactly one message box naming a
			// NullReferenceException is expected, and the finish callback must still run.
			ReportView view = new ReportView(401, Convert.ToDateTime("1/1/1"), DateTime.Now);
			bool notified = false;
			view.poNotifyThreadFinish = delegate { notified = true; };

			var messages = Ui.MessageBoxes(view.LoadReportView);

			Assert.StartsWith("Exception has occured while loading audit list from database :: Exception :: System.NullReferenceException", Assert.Single(messages));
			Assert.True(notified);
		}

		[Theory]
		[InlineData(Products.Windows, "VulnerabilityReportByAuditID4WC", "Windows")]
		[InlineData(Products.Cisco, "VulnerabilityReportByAuditID4WC", "Cisco")]
		[InlineData(Products.Oracle, "VulnerabilityReportByAuditID4", "Oracle")]
		[InlineData(Products.SQL, "VulnerabilityReportByAuditID4", "SQL Server")]
		public void ScheduledAuditStoresTheHeaderAndWritesTheExport(Products product, string report, string productName)
		{
			// Two IPs let the header check the ", " join. The temp file is deleted right after its
			// name is taken, so content in it shows that ScheduledAudit created it.
			Db.Audit(501, "Nightly " + product, product, "10.2.2.1", "10.2.2.2");
			string path = Path.GetTempFileName();
			File.Delete(path);

			// The constructor takes the product number, which picks the report class: the WC class
			// for Windows and Cisco, the plain class for Oracle and SQL Server.
			Assert.True(new ReportView((int)product).ScheduledAudit(501, path));

			// rpthdr must hold only this pipe-joined header row after the call: title, subtitle,
			// audit name, product description and IP list, followed by four empty fields.
			Assert.Equal(new[] { "AUDIT REPORT|Vulnerability details and their solutions|Audit Name: |Nightly " + product + "|Description: |"
				+ productName + " Audit Report|IPs: |10.2.2.1, 10.2.2.2||||" }, Db.Rows("rpthdr"));
			Assert.StartsWith(report + Ui.NL + "pintAuditCode = 501" + Ui.NL, File.ReadAllText(path));
		}

		[Theory]
		[InlineData("")]
		[InlineData("en-US")]
		public void CompareAuditsReportReplacesTheComparisonRowsWithTheMachinesProductVulnerabilitiesBetweenTheDates(string culture)
		{
			Db.Audit(411, "Windows January", Products.Windows, "10.3.3.1");
			Db.Audit(412, "Windows March", Products.Windows, "10.3.3.1");
			Db.Audit(413, "Oracle March", Products.Oracle, "10.3.3.1");
			Db.Vulnerability(411, "10.3.3.1", "Too early", "Low", new DateTime(2026, 1, 10, 13, 0, 0));
			Db.Vulnerability(412, "10.3.3.1", "Guest enabled", "High", new DateTime(2026, 3, 10, 13, 0, 0));
			Db.Vulnerability(412, "10.3.3.2", "Other machine", "High", new DateTime(2026, 3, 10, 13, 0, 0));
			Db.Vulnerability(413, "10.3.3.1", "Other product", "High", new DateTime(2026, 3, 10, 13, 0, 0));
			Db.Execute("insert into cmpvulnr(vcvlname) values(@p0)", "Stale");
			ReportView view = new ReportView((int)Products.Windows);
			CultureInfo before = Thread.CurrentThread.CurrentCulture;
			// The call runs under the invariant culture and under en-US. The original culture is
			// restored in finally so later tests are unaffected.
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			try
			{
				// The first date is half an hour after the kept scan and the second comes before
				// it, so the 411 scan falls outside.
				view.CompareAuditsReport("10.3.3.1", new DateTime(2026, 3, 10, 13, 30, 0), new DateTime(2026, 2, 1, 1, 0, 0), (int)Products.Windows);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = before;
			}

			// Db.Rows prints the scan time without seconds, so the stored row reads 13:00.
			Assert.Equal(new[] { "412|10.3.3.1|Guest enabled|High|2026-03-10 13:00" }, Db.Rows("cmpvulnr"));
			Ui.AssertShows(view, "rptCompareVulnrNew", Ui.Local);
		}
	}
}
