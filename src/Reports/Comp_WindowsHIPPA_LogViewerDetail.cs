using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded Comp_WindowsHIPPA_LogViewerDetail.rpt.
	/// </summary>
	public class Comp_WindowsHIPPA_LogViewerDetail : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public Comp_WindowsHIPPA_LogViewerDetail()
		{
		}

		public override string ResourceName
		{
			get { return "Comp_WindowsHIPPA_LogViewerDetail.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
