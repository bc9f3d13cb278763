using System;
using System.Windows.Forms;
using WelnoRel.SAMS.REPORTS;

namespace Example
{
	/// <summary>
	/// Opens the report viewer on the audit report: Example.exe PRODUCTNUMBER AUDITCODE
	/// (products: 1 Windows, 2 Oracle, 3 SQL, 4 Cisco).
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			ReportView oReportView = new ReportView(Convert.ToInt32(args[0]));
			oReportView.initReprot1(Convert.ToInt32(args[1]), "", "");
			Application.Run(oReportView);
		}
	}
}
