using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded OraReport.rpt.
	/// </summary>
	public class OraReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public OraReport()
		{
		}

		public override string ResourceName
		{
			get { return "OraReport.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
