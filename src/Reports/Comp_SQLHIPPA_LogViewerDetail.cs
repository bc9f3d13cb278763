using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded Comp_SQLHIPPA_LogViewerDetail.rpt.
	/// </summary>
	public class Comp_SQLHIPPA_LogViewerDetail : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public Comp_SQLHIPPA_LogViewerDetail()
		{
		}

		public override string ResourceName
		{
			get { return "Comp_SQLHIPPA_LogViewerDetail.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
