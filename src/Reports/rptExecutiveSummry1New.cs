using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptExecutiveSummry1New.rpt.
	/// </summary>
	public class rptExecutiveSummry1New : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptExecutiveSummry1New()
		{
		}

		public override string ResourceName
		{
			get { return "rptExecutiveSummry1New.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
