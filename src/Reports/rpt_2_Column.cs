using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rpt_2_Column.rpt.
	/// </summary>
	public class rpt_2_Column : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rpt_2_Column()
		{
		}

		public override string ResourceName
		{
			get { return "rpt_2_Column.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
