using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptSqlServerDiscovery1.rpt.
	/// </summary>
	public class rptSqlServerDiscovery1 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptSqlServerDiscovery1()
		{
		}

		public override string ResourceName
		{
			get { return "rptSqlServerDiscovery1.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
