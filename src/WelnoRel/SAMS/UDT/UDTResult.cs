using System.Data;

namespace WelnoRel.SAMS.UDT
{
	/// <summary>
	/// A data call's result: its return value (2000 for success) and the rows it read.
	/// </summary>
	public class UDTResult
	{
		public int RetVal { get; set; }
		public DataTable DataTable { get; set; }
	}
}
