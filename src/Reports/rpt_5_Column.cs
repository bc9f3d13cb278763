using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rpt_5_Column.rpt.
	/// </summary>
	public class rpt_5_Column : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rpt_5_Column()
		{
		}

		public override string ResourceName
		{
			get { return "rpt_5_Column.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
