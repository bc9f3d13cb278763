using CrystalDecisions.CrystalReports.Engine;

namespace Reports
{
	/// <summary>
	/// A typed wrapper over the embedded DeviceInventory.rpt.
	/// </summary>
	public class DeviceInventory : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public DeviceInventory()
		{
		}

		public override string ResourceName
		{
			get { return "DeviceInventory.rpt"; }
			// Assignments are ignored, so the report always loads this resource.
			set { /* cannot change reportsource programmatically */ }
		}
	}
}
