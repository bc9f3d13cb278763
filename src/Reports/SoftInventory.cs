using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded SoftInventory.rpt.
	/// </summary>
	public class SoftInventory : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public SoftInventory()
		{
		}

		public override string ResourceName
		{
			get { return "SoftInventory.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
