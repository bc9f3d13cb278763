using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptCompareVulnrold.rpt.
	/// </summary>
	public class rptCompareVulnrold : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptCompareVulnrold()
		{
		}

		public override string ResourceName
		{
			get { return "rptCompareVulnrold.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
