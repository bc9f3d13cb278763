using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded WinReport.rpt.
	/// </summary>
	public class WinReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public WinReport()
		{
		}

		public override string ResourceName
		{
			get { return "WinReport.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
