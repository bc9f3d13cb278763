using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptDiscoveryReport.rpt.
	/// </summary>
	public class rptDiscoveryReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptDiscoveryReport()
		{
		}

		public override string ResourceName
		{
			get { return "rptDiscoveryReport.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
