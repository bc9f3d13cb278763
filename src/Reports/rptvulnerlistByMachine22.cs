using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptvulnerlistByMachine22.rpt.
	/// </summary>
	public class rptvulnerlistByMachine22 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptvulnerlistByMachine22()
		{
		}

		public override string ResourceName
		{
			get { return "rptvulnerlistByMachine22.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
