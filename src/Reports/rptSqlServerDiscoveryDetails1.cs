using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptSqlServerDiscoveryDetails1.rpt.
	/// </summary>
	public class rptSqlServerDiscoveryDetails1 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptSqlServerDiscoveryDetails1()
		{
		}

		public override string ResourceName
		{
			get { return "rptSqlServerDiscoveryDetails1.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
