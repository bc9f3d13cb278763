using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded rptVulnerabilitiesByMahine324.rpt.
	/// </summary>
	public class rptVulnerabilitiesByMahine324 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public rptVulnerabilitiesByMahine324()
		{
		}

		public override string ResourceName
		{
			get { return "rptVulnerabilitiesByMahine324.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
