using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded WinEventAdmin.rpt.
	/// </summary>
	public class WinEventAdmin : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public WinEventAdmin()
		{
		}

		public override string ResourceName
		{
			get { return "WinEventAdmin.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
