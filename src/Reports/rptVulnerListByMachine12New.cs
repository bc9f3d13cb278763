using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptVulnerListByMachine12New.rpt.
	/// </summary>
	public class rptVulnerListByMachine12New : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptVulnerListByMachine12New()
		{
		}

		public override string ResourceName
		{
			get { return "rptVulnerListByMachine12New.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
