using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded Comp_SQLHIPPA_LogViewerSummary.rpt.
	/// </summary>
	public class Comp_SQLHIPPA_LogViewerSummary : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public Comp_SQLHIPPA_LogViewerSummary()
		{
		}

		public override string ResourceName
		{
			get { return "Comp_SQLHIPPA_LogViewerSummary.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
