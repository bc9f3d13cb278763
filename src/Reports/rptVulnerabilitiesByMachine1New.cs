using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptVulnerabilitiesByMachine1New.rpt.
	/// </summary>
	public class rptVulnerabilitiesByMachine1New : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptVulnerabilitiesByMachine1New()
		{
		}

		public override string ResourceName
		{
			get { return "rptVulnerabilitiesByMachine1New.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
