// Stand-in for the Crystal Reports runtime (see Engine.cs): the viewer shows the plain-text
// rendering of its ReportSource in a read-only text box.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private readonly TextBox txtRendering = new TextBox();
		private object reportSource;

		public CrystalReportViewer()
		{
			txtRendering.Multiline = true;
			txtRendering.ReadOnly = true;
			txtRendering.ScrollBars = ScrollBars.Both;
			txtRendering.Dock = DockStyle.Fill;
			Controls.Add(txtRendering);
		}

		public int ActiveViewIndex { get; set; }
		public string SelectionFormula { get; set; }
		public string ViewTimeSelectionFormula { get; set; }

		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; Refresh(); }
		}

		public override void Refresh()
		{
			ReportDocument report = reportSource as ReportDocument;
			txtRendering.Text = report == null ? "" : report.Render();
			base.Refresh();
		}
	}
}
