using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded ReportCompVulSinglMachNew.rpt.
	/// </summary>
	public class ReportCompVulSinglMachNew : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ReportCompVulSinglMachNew()
		{
		}

		public override string ResourceName
		{
			get { return "ReportCompVulSinglMachNew.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
