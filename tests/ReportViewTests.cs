/*
 * Runs the ReportView methods that pick a report, set its parameters and point it at the database,
 * then reads the viewer text through Ui. Each rendering is expected to start with the report name
 * and list parameters as "name = value" lines. Each report or subreport pointed at the database
 * adds the Ui.Local connection line. The product number given to the constructor decides the
 * description, the database label and, for some methods, the report class.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using WelnoRel.SAMS.Common;
using WelnoRel.SAMS.REPORTS;
using Xunit;

namespace Tests
{
	public class ReportViewTests
	{
		/// <summary>
		/// From and To carry times of day, and the reports are expected to widen them to whole
		/// days. From becomes Midnight on its day, and To becomes DayEnd, one second before the
		/// next midnight.
		/// </summary>
		static readonly DateTime From = new DateTime(2026, 1, 5, 10, 30, 0);
		static readonly DateTime To = new DateTime(2026, 1, 9, 8, 15, 0);
		/// <summary>
		/// These are formatted with DateTime.ToString in the current culture, as the rendering
		/// prints them.
		/// </summary>
		static readonly string Midnight = new DateTime(2026, 1, 5).ToString();
		static readonly string DayEnd = new DateTime(2026, 1, 9, 23, 59, 59).ToString();

		[Theory]
		[InlineData(1, "Windows based machines", "")]
		[InlineData(2, "Oracle databases", "Database")]
		[InlineData(3, "SQL databases", "Database")]
		[InlineData(4, "Cisco Routers", "")]
		[InlineData(9, null, null)]
		public void ProductPicksTheDescriptionAndDatabaseLabel(int product, string description, string databaseName)
		{
			// Products 1 to 4 are Windows, Oracle, SQL and Cisco. Oracle and SQL get the
			// "Database" label and the other two an empty one. Any other number, such as 9, leaves
			// both DESCRIPTION and DatabaseName null.
			ReportView view = new ReportView(product);

			if (description == null)
				Assert.Null(view.DESCRIPTION);
			else
				Assert.StartsWith(description, view.DESCRIPTION);
			// DatabaseName is private, so it is read by reflection.
			Assert.Equal(databaseName, typeof(ReportView).GetField("DatabaseName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view));
		}

		[Theory]
		[InlineData(Products.Windows, "VulnerabilityReportByAuditID4WC", "Winodws", "")]
		[InlineData(Products.Cisco, "VulnerabilityReportByAuditID4WC", "CISCO", "")]
		[InlineData(Products.Oracle, "VulnerabilityReportByAuditID4OC", "Winodws", "Database")]
		[InlineData(Products.SQL, "VulnerabilityReportByAuditID4OC", "Winodws", "Database")]
		public void AuditReportUsesTheWindowsCiscoOrTheOtherClass(Products product, string report, string databaseName, string userProduct)
		{
			ReportView view = new ReportView((int)product);

			// The audit code 7 is expected in pintAuditCode, UserAudit and pintProductNo alike.
			// pstrDatabaseName is "Winodws" except for Cisco, and UserProduct repeats the
			// product's database label.
			view.initReprot1(7, "", "");

			Ui.AssertShows(view, report, "pintAuditCode = 7", "pintAuditName = " + view.DESCRIPTION, "UserAudit = 7",
				"pstrDatabaseName = " + databaseName, "pintProductNo = 7", "UserProduct = " + userProduct, Ui.Local);
		}

		[Fact]
		public void TemplateListReportsShowTheirHeadingsAndText()
		{
			ReportView view = new ReportView();

			// Each Report_NColumn call replaces the viewer's report. Its headings land in Col1 to
			// ColN, the title in parReportName and the first argument in ParmFormulaValue.
			view.Report_1Column("f1", "One", "A");
			Ui.AssertShows(view, "rpt_1_Column", "Col1 = A", "parReportName = One", "ParmFormulaValue = f1", Ui.Local);
			view.Report_2Column("f2", "Two", "A", "B");
			Ui.AssertShows(view, "rpt_2_Column", "Col2 = B", "parReportName = Two", "ParmFormulaValue = f2", Ui.Local);
			view.Report_3Column("f3", "Three", "A", "B", "C");
			Ui.AssertShows(view, "rpt_3_Column", "Col3 = C", "parReportName = Three", "ParmFormulaValue = f3", Ui.Local);
			view.Report_4Column("f4", "Four", "A", "B", "C", "D");
			Ui.AssertShows(view, "rpt_4_Column", "Col3 = C", "Col4 = D", "parReportName = Four", Ui.Local);
			view.Report_5Column("f5", "Five", "A", "B", "C", "D", "E");
			Ui.AssertShows(view, "rpt_5_Column", "Col1 = A", "Col5 = E", "ParmFormulaValue = f5", Ui.Local);
			view.Report_6Column("f6");
			Ui.AssertShows(view, "rpt_6_Column", "ParmFormulaValue = f6", Ui.Local);
			// The parameterised six-column report uses the lowercase col names and reportname
			// instead.
			view.Report_6ColumnParam("f7", "Trace", "Hop", "IP", "DNS", "Response", "City", "Country");
			Ui.AssertShows(view, "rpt_6_ColumnParam", "col1 = Hop", "col6 = Country", "reportname = Trace", Ui.Local);
			view.Report_TreeColumn("f8", "Ports");
			Ui.AssertShows(view, "rpt_Tree_Column", "parReportName = Ports", "ParmFormulaValue = f8", Ui.Local);
		}

		[Theory]
		[InlineData("OracleSummaryReport", "Comp_OracleHIPPA_LogViewerSummary", "ReportTitle = HIPAA Compliance Summary Report for Oracle")]
		[InlineData("SQLServerSummaryReport", "Comp_SQLHIPPA_LogViewerSummary", "ReportTitle = HIPAA Compliance Summary Report for SQL Server")]
		[InlineData("WindowsSummaryReport", "Comp_WindowsHIPPA_LogViewerSummary", "ReportTitle = HIPAA Compliance Summary Report for Windows")]
		[InlineData("OracleDetailReport", "Comp_OracleHIPPA_LogViewerDetail", "SummaryTitle = HIPAA Compliance Summary Report for Oracle")]
		[InlineData("SQLServerDetailReport", "Comp_SQLHIPPA_LogViewerDetail", "SummaryTitle = HIPAA Compliance Summary Report for SQL Server")]
		[InlineData("WindowsDetailReport", "Comp_WindowsHIPPA_LogViewerDetail", "SummaryTitle = HIPAA Compliance Summary Report for Windows")]
		public void ComplianceReportShowsTheNamedReportForHipaa(string name, string report, string title)
		{
			ReportView view = new ReportView();

			// The second argument is "SOX", yet Standard is still expected to read HIPAA, with
			// ReportType 2.
			view.ComplianceReport(name, "SOX");

			Ui.AssertShows(view, report, title, "ReportType = 2", "Standard = HIPAA", Ui.Local);
			// Detail reports also carry a Summary subreport with its own connection line.
			if (name.Contains("Detail"))
				Assert.Contains("Summary" + Ui.NL + Ui.Local + Ui.NL, Ui.Shown(view));
		}

		[Fact]
		public void ComplianceReportWithAnotherNameLeavesTheViewerAsItWas()
		{
			ReportView view = new ReportView();
			// A summary is shown first so there is earlier text to compare against; an unmatched
			// name must leave it unchanged.
			view.ComplianceReport("WindowsSummaryReport", "");
			string before = Ui.Shown(view);

			view.ComplianceReport("WindowsAuditReport", "");

			Assert.Equal(before, Ui.Shown(view));
		}

		[Fact]
		public void VulnerabilityListByMachineReports()
		{
			// Oracle gives product number 2 and the label "Database", which reach both the main
			// report and the subreport parameters.
			ReportView view = new ReportView((int)Products.Oracle);

			view.initReportlistByMachine1(12);
			Ui.AssertShows(view, "rptVulnerListByMachine12New", "pintAuditCode = 12", "Userman = 12", Ui.Local);

			// No message box may open while these reports load.
			Assert.Empty(Ui.MessageBoxes(() => view.initReportlistByMachine2(12, "10.0.0.9", From, To)));
			Ui.AssertShows(view, "rptvulnerlistByMachine22", "pintProductNo1 = 2", "pstrIPAddress = 10.0.0.9", "dateFrom = " + Midnight,
				"dateTo = " + DayEnd, "pintProductNomain = 2", "pstrIPAddressmain = 10.0.0.9", "dateFrommain = " + Midnight,
				"dateTomain = " + DayEnd, "Userman = Database", Ui.Local);
		}

		[Fact]
		public void VulnerabilitiesByMachineReports()
		{
			ReportView view = new ReportView((int)Products.Oracle);

			view.initReportVulByMachine1(13, "user", "computer");
			Ui.AssertShows(view, "rptVulnerabilitiesByMachine1New", "pstrdescription = " + view.DESCRIPTION, "pintAuditCode = 13",
				"Userman = 13", "Useraud = 13", Ui.Local);

			Assert.Empty(Ui.MessageBoxes(() => view.initReportVulByMachine2(13, "10.0.0.9", From, To)));
			// dbname is expected with a trailing colon and dbnamemain without one.
			Ui.AssertShows(view, "rptVulnerabilitiesByMahine324", "prodcode1 = 2", "IPAdd1 = 10.0.0.9", "From1 = " + Midnight, "To1 = " + DayEnd,
				"dbname = Database:", "dbnamemain = Database", "TODATE = " + DayEnd, Ui.Local);
		}

		[Fact]
		public void CategorizationReports()
		{
			// SQL Server gives product number 3.
			ReportView view = new ReportView((int)Products.SQL);

			view.initReportVulCategorizationByMachine(14);
			Ui.AssertShows(view, "rptVulnerabilityCategorizationbyMachineNew", "Audcod1 = 14", "descrip = " + view.DESCRIPTION, Ui.Local);
			view.initReportVulCategorizationByMachine2(14, "10.0.0.9", From, To);
			Ui.AssertShows(view, "rptVulnerabilitycategorizationbymachine2", "pintProductNo = 3", "pstrIPAddress = 10.0.0.9",
				"dtmTimeFrom = " + Midnight, "dtmTimeTo = " + DayEnd, "DBName = Database", Ui.Local);
			// Only the audit code, as Authcode, and the description are checked for this report.
			view.initReportCompVulByDate1(14, "10.0.0.9", From, To);
			Ui.AssertShows(view, "rptVulnerabilityCategorizationbyMachine3New", "Authcode = 14", "descrip = " + view.DESCRIPTION, Ui.Local);
		}

		[Fact]
		public void PeriodicReportRepointsEveryConnectionAndSubreport()
		{
			ReportView view = new ReportView((int)Products.Windows);

			// The Summary subreport must end the rendering with its own connection line, which
			// shows it was pointed at the database too.
			view.Periodic(16, "10.0.0.9", From, To);

			Ui.AssertShows(view, "ReportCompVulSinglMachNew", "prdcode = 1", "ipadds = 10.0.0.9", "fromdt = " + Midnight, "todt = " + DayEnd,
				"FROMDATE = " + Midnight, Ui.Local, "Summary");
			Assert.EndsWith("Summary" + Ui.NL + Ui.Local + Ui.NL, Ui.Shown(view));
		}

		[Fact]
		public void ExecutiveSummaryAndTopTwentyReports()
		{
			ReportView view = new ReportView((int)Products.Cisco);

			view.initReportExecutiveSummary(17);
			Ui.AssertShows(view, "rptExecutiveSummry1New", "pintauditcode = 17", "descrip = " + view.DESCRIPTION, Ui.Local);
			// The counts go in the order high, low, medium, info, so "5", "1", "3", "9" are
			// expected as high 5, low 1, medium 3 and info 9.
			view.initReportTop20Vulnr(18, "5", "1", "3", "9", "auditor", "AUDITPC");
			Ui.AssertShows(view, "rptTop20Vulnr2New", "AudCode = 18", "high = 5", "medium = 3", "low = 1", "info = 9",
				"username = auditor", "compname = AUDITPC", Ui.Local);
		}

		[Fact]
		public void DiscoveryReportsShowTheSessionsRowsAndTheDate()
		{
			DataSet session = new DataSet();
			session.Tables.Add("Hosts").Columns.Add("IP");
			session.Tables[0].Rows.Add("10.0.0.9");
			ReportView view = new ReportView();

			view.DiscoverySession(session);
			string shown = Ui.Shown(view);
			Assert.StartsWith("rptDiscoveryReport" + Ui.NL, shown);
			foreach (string subreport in new[] { "Cisco Discovery", "Oracle Discovery", "SQLServer Discovery", "Windows Discovery" })
				Assert.Contains(subreport + Ui.NL + "connection: server , database , user " + Ui.NL + "10.0.0.9" + Ui.NL, shown);

			// pstrDateTime must be empty, while pstrDate carries the given string.
			view.SqlServerReportDiscovery("2026-12-01");
			Ui.AssertShows(view, "rptSqlServerDiscovery1", "pstrDateTime = ", "pstrDate = 2026-12-01", Ui.Local);
		}

		[Theory]
		[InlineData("WinAdminEventViewerReport", "WinEventAdmin")]
		[InlineData("WinAdminEventViewerSumReport", "WinEventAdminSum")]
		[InlineData("OraEventViewerReport", "OraReport")]
		[InlineData("SqlEventViewerReport", "SqlReport")]
		[InlineData("WinEventViewerReport", "WinReport")]
		[InlineData("SoftwareReport", "SoftInventory")]
		[InlineData("DeviceReport", "DeviceInventory")]
		[InlineData("SqlServerReportDiscoveryDetails", "rptSqlServerDiscoveryDetails1")]
		public void EventLogInventoryAndDiscoveryDetailReportsPointAtTheDatabase(string method, string report)
		{
			ReportView view = new ReportView();

			// These reports take no arguments and are expected to show just their name and the
			// connection line.
			typeof(ReportView).GetMethod(method).Invoke(view, null);

			Assert.Equal(report + Ui.NL + Ui.Local + Ui.NL, Ui.Shown(view));
		}

		[Fact]
		public void SnmpReportShowsOnlyTheSnmpTable()
		{
			DataSet found = new DataSet();
			found.Tables.Add("SNMP").Columns.Add("OID");
			found.Tables.Add("Other").Columns.Add("Value");
			found.Tables["SNMP"].Rows.Add("1.3.6.1.2.1.1.5.0");
			found.Tables["Other"].Rows.Add("hidden");
			ReportView view = new ReportView();

			// Only the table named SNMP reaches the report, and "Other" stays hidden. With no SNMP
			// table the report still shows, empty.
			view.WinSNMPReport(found);
			Assert.Equal("ReportSNMP" + Ui.NL + "connection: server , database , user " + Ui.NL + "1.3.6.1.2.1.1.5.0" + Ui.NL, Ui.Shown(view));

			found.Tables.Remove("SNMP");
			view.WinSNMPReport(found);
			Assert.Equal("ReportSNMP" + Ui.NL + "connection: server , database , user " + Ui.NL, Ui.Shown(view));
		}

		[Fact]
		public void IpCalculatorReportShowsTheFifteenValuesInOrder()
		{
			string[] names = { "ipaddress", "netclass", "subnetmask", "Networkaddress", "brodcast", "range", "totalhost", "netmaskbits",
				"hostmaskbits", "wildcardmask", "Startvalue", "networkip", "broadcastip", "endvalue", "netmask" };
			ReportView view = new ReportView();

			// The fifteen values map by position to the named parameters, from v0 for ipaddress
			// through v14 for netmask.
			view.IpCalReport(new ArrayList(Enumerable.Range(0, 15).Select(i => "v" + i).ToArray()));

			Ui.AssertShows(view, "IpCalReport", names.Select((n, i) => n + " = v" + i).Concat(new[] { Ui.Local }).ToArray());
		}
	}
}
