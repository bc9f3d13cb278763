using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded Comp_WindowsHIPPA_LogViewerSummary.rpt.
	/// </summary>
	public class Comp_WindowsHIPPA_LogViewerSummary : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public Comp_WindowsHIPPA_LogViewerSummary()
		{
		}

		public override string ResourceName
		{
			get { return "Comp_WindowsHIPPA_LogViewerSummary.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
