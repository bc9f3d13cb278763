using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptTop20Vulnr2New.rpt.
	/// </summary>
	public class rptTop20Vulnr2New : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptTop20Vulnr2New()
		{
		}

		public override string ResourceName
		{
			get { return "rptTop20Vulnr2New.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
