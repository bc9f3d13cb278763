using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded WinEventAdminSum.rpt.
	/// </summary>
	public class WinEventAdminSum : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public WinEventAdminSum()
		{
		}

		public override string ResourceName
		{
			get { return "WinEventAdminSum.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
