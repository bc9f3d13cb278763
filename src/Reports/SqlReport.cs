using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded SqlReport.rpt.
	/// </summary>
	public class SqlReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public SqlReport()
		{
		}

		public override string ResourceName
		{
			get { return "SqlReport.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
