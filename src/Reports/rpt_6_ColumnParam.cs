using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rpt_6_ColumnParam.rpt.
	/// </summary>
	public class rpt_6_ColumnParam : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rpt_6_ColumnParam()
		{
		}

		public override string ResourceName
		{
			get { return "rpt_6_ColumnParam.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
