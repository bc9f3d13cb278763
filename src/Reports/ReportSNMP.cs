/*
 * Binds the embedded ReportSNMP.rpt layout to a typed Crystal Reports class. ResourceName fixes
 * which report resource the engine loads. Each Section property returns one entry of
 * ReportDefinition.Sections by a hard-coded index from 0 to 13, so code can reach a section by
 * name instead of by position.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;

namespace Reports
{
	public class ReportSNMP : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ReportSNMP()
		{
		}

		/// <summary>
		/// The setter ignores assignments, so this class always loads ReportSNMP.rpt.
		/// </summary>
		public override string ResourceName
		{
			get { return "ReportSNMP.rpt";  }
			set { /* cannot change reportsource programmatically */ }
		}

		/// <summary>
		/// Each index below must match the section order stored in the .rpt file. If the layout
		/// gains, loses or reorders sections, these getters return the wrong section or fail on an
		/// out-of-range index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get { return this.ReportDefinition.Sections[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
		{
			// Indexes 1 to 3 hold the three report header sections, in the order they appear in
			// the layout.
			get { return this.ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection5
		{
			get { return this.ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection6
		{
			get { return this.ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get { return this.ReportDefinition.Sections[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			// Group headers 1, 2 and 3 sit at indexes 5, 6 and 7.
			get { return this.ReportDefinition.Sections[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get { return this.ReportDefinition.Sections[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			get { return this.ReportDefinition.Sections[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return this.ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			// Footers are numbered in reverse of the headers: group footer 3 sits at index 9 and
			// group footer 1 at index 11, on either side of Section3 at index 8.
			get { return this.ReportDefinition.Sections[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get { return this.ReportDefinition.Sections[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get { return this.ReportDefinition.Sections[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return this.ReportDefinition.Sections[12]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Index 13 is the last one mapped, so the layout needs at least 14 sections.
			get { return this.ReportDefinition.Sections[13]; }
		}
	}
}
