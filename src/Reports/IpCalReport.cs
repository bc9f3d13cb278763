using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded IpCalReport.rpt.
	/// </summary>
	public class IpCalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public IpCalReport()
		{
		}

		public override string ResourceName
		{
			get { return "IpCalReport.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
