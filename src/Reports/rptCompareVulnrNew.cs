using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptCompareVulnrNew.rpt.
	/// </summary>
	public class rptCompareVulnrNew : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptCompareVulnrNew()
		{
		}

		public override string ResourceName
		{
			get { return "rptCompareVulnrNew.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
