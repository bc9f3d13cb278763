// Stand-in for the Crystal Reports runtime (see Engine.cs): connection and export settings.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
	/// <summary>
	/// A report's data source connection: it records where the report points, and connects to nothing.
	/// </summary>
	public class ConnectionInfo
	{
		private string ServerName;
		private string DatabaseName;
		internal string UserID;

		/// <summary>
		/// This stub drops the password, and the bool overload ignores integrated security, unlike
		/// Crystal Reports' ConnectionInfo, which keeps both.
		/// </summary>
		public void SetConnection(string server, string database, string user, string password)
		{
			ServerName = server;
			DatabaseName = database;
			UserID = user;
		}

		public void SetConnection(string server, string database, bool integratedSecurity)
		{
			ServerName = server;
			DatabaseName = database;
		}

		public override string ToString()
		{
			return "connection: server " + ServerName + ", database " + DatabaseName + ", user " + UserID;
		}
	}

	public class ParameterValues : List<object>
	{
		public override string ToString()
		{
			return string.Join(", ", this);
		}
	}

	public enum ExportFormatType
	{
		PortableDocFormat
	}

	public enum ExportDestinationType
	{
		DiskFile
	}

	public class ExportOptions
	{
		public ExportDestinationType ExportDestinationType { get; set; }
		public ExportFormatType ExportFormatType { get; set; }
		public object ExportDestinationOptions { get; set; }
		public object FormatOptions { get; set; }
	}

	public class DiskFileDestinationOptions
	{
		public string DiskFileName { get; set; }
	}

	public class PdfRtfWordFormatOptions
	{
	}

	public class HTMLFormatOptions
	{
		public string HTMLBaseFolderName { get; set; }
		public string HTMLFileName { get; set; }
		public bool HTMLEnableSeparatedPages { get; set; }
		public bool HTMLHasPageNavigator { get; set; }
		public int FirstPageNumber { get; set; }
		public int LastPageNumber { get; set; }
	}
}
