using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rpt_3_Column.rpt.
	/// </summary>
	public class rpt_3_Column : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rpt_3_Column()
		{
		}

		public override string ResourceName
		{
			get { return "rpt_3_Column.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
