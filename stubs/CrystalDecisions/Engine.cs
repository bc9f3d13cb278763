// Stand-in for the Crystal Reports runtime, which no registry serves and which is a renderer:
// a report's definition is a plain-text .rpt resource (one line an item: "parameter NAME",
// "subreport NAME", "section NAME"), and its rendering is plain text: the report's name, each
// parameter and its value, the connection, the rows bound to it, then each subreport.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		internal string Name;
		private object data;

		internal ReportDocument(string name)
		{
			Name = name;
			DataSourceConnections = new List<ConnectionInfo> { new ConnectionInfo() };
			ParameterFields = new List<ParameterFieldDefinition>();
			Subreports = new Subreports();
			ReportDefinition = new ReportDefinition();
			ReportOptions = new ReportOptions();
		}

		public List<ConnectionInfo> DataSourceConnections { get; private set; }
		public List<ParameterFieldDefinition> ParameterFields { get; private set; }
		public Subreports Subreports { get; private set; }
		public ReportDefinition ReportDefinition { get; private set; }
		public ReportOptions ReportOptions { get; private set; }

		public void SetParameterValue(string name, object value)
		{
			ParameterFieldDefinition field = ParameterFields.FirstOrDefault(f => f.Name == name);
			if (field == null)
				throw new ArgumentException("Invalid parameter name: " + name + " is not a parameter of " + Name + ".");
			field.CurrentValues.Clear();
			field.CurrentValues.Add(value);
		}

		public void SetParameterValue(int index, object value)
		{
			SetParameterValue(ParameterFields[index].Name, value);
		}

		/// <summary>
		/// This stub keeps only the user and ignores the password, unlike Crystal Reports, which
		/// applies both to the report's table logons.
		/// </summary>
		public void SetDatabaseLogon(string user, string password)
		{
			DataSourceConnections[0].UserID = user;
		}

		public void SetDatabaseLogon(string user, string password, string server, string database)
		{
			DataSourceConnections[0].SetConnection(server, database, user, password);
		}

		public void SetDatabaseLogon(string user, string password, string server, string database, bool option)
		{
			SetDatabaseLogon(user, password, server, database);
		}

		public void SetDataSource(DataTable table)
		{
			data = table;
		}

		public void SetDataSource(DataSet dataSet)
		{
			data = dataSet;
		}

		/// <summary>
		/// This stub does nothing, unlike Crystal Reports, whose Refresh makes the report fetch its
		/// data again.
		/// </summary>
		public void Refresh()
		{
		}

		public void ExportToDisk(ExportFormatType format, string fileName)
		{
			// This stub writes the plain-text rendering whatever the format, unlike Crystal
			// Reports, which writes a file in the requested format, such as a PDF.
			File.WriteAllText(fileName, Render());
		}

		public void Export(ExportOptions options = null)
		{
			if (options == null)
				throw new InvalidOperationException("No export destination is set.");
			ExportToDisk(options.ExportFormatType, ((DiskFileDestinationOptions)options.ExportDestinationOptions).DiskFileName);
		}

		internal string Render()
		{
			StringBuilder text = new StringBuilder(Name).AppendLine();
			foreach (ParameterFieldDefinition field in ParameterFields)
				text.AppendLine(field.Name + " = " + field.CurrentValues);
			text.AppendLine(DataSourceConnections[0].ToString());
			IEnumerable tables = data is DataSet ? (IEnumerable)((DataSet)data).Tables : new[] { data as DataTable };
			foreach (DataTable table in tables)
				if (table != null)
					foreach (DataRow row in table.Rows)
						text.AppendLine(string.Join(" | ", row.ItemArray));
			foreach (ReportDocument subreport in Subreports)
				text.Append(subreport.Render());
			return text.ToString();
		}
	}

	/// <summary>
	/// A typed report: its definition is the embedded resource of its own assembly whose name
	/// ends in "." + ResourceName.
	/// </summary>
	public abstract class ReportClass : ReportDocument
	{
		protected ReportClass() : base(null)
		{
			Name = GetType().Name;
			string resource = GetType().Assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + ResourceName));
			if (resource == null)
				throw new InvalidOperationException("Load report failed: " + ResourceName + " is not in " + GetType().Assembly.GetName().Name + ".");
			using (StreamReader reader = new StreamReader(GetType().Assembly.GetManifestResourceStream(resource)))
			{
				for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
				{
					string[] item = line.Trim().Split(new[] { ' ' }, 2);
					if (item[0] == "parameter")
						ParameterFields.Add(new ParameterFieldDefinition(item[1]));
					else if (item[0] == "subreport")
						Subreports.Add(new ReportDocument(item[1]));
					else if (item[0] == "section")
						ReportDefinition.Sections.Add(new Section(item[1]));
				}
			}
		}

		public abstract string ResourceName { get; set; }
	}

	public class Subreports : List<ReportDocument>
	{
		public ReportDocument this[string name]
		{
			get
			{
				ReportDocument subreport = Find(r => r.Name == name);
				if (subreport == null)
					throw new ArgumentException("No subreport named " + name + ".");
				return subreport;
			}
		}
	}

	public class ParameterFieldDefinition
	{
		internal ParameterFieldDefinition(string name)
		{
			Name = name;
			CurrentValues = new ParameterValues();
		}

		public string Name { get; private set; }
		public ParameterValues CurrentValues { get; private set; }
	}

	public class ReportDefinition
	{
		internal ReportDefinition()
		{
			Sections = new List<Section>();
		}

		public List<Section> Sections { get; private set; }
	}

	public class Section
	{
		internal Section(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class ReportOptions
	{
		public bool EnableSaveDataWithReport { get; set; }
	}
}
