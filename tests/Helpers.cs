/*
 * Ui captures message boxes and reads what the viewer and exports show. Db seeds and reads tables
 * through the same SqlDatabase connection the code under test uses, whose command builder rewrites
 * the drop-if-exists and exec forms. The assembly attribute runs tests one at a time because they
 * share tables and the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using WelnoRel.SAMS.Common;
using WelnoRel.SAMS.REPORTS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Ui
	{
		/// <summary>
		/// Every rendered line is expected to end with this, so assertions append it to make each
		/// expected line match whole.
		/// </summary>
		public static readonly string NL = Environment.NewLine;

		/// <summary>
		/// The connection line of a report pointed at this machine's SADATABASE as user sa.
		/// </summary>
		public static readonly string Local = "connection: server " + Dns.GetHostName() + @"\SADATABASE, database SA, user sa";

		/// <summary>
		/// Runs action; each message box it opens is closed with its first button, as a user
		/// would, by a WinForms timer on this thread. Gives the boxes' texts.
		/// </summary>
		public static List<string> MessageBoxes(Action action)
		{
			// texts keeps the boxes in the order they were seen. seen stops a box still listed in
			// OpenForms on a later tick from being recorded or clicked twice.
			List<string> texts = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			using (Timer timer = new Timer())
			{
				// A WinForms timer ticks only while this thread pumps messages, which happens
				// inside the modal loop of each box that action opens. If no box opens, no tick
				// runs before action returns.
				timer.Interval = 50;
				timer.Tick += delegate
				{
					// Boxes are found by the type name MessageBoxForm, and their text is read from
					// its private msgbox_text field. The list is copied first because clicking
					// closes forms and changes OpenForms.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
					{
						if (!seen.Add(box))
							continue;
						texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						// Clicking the first button closes the box and ends its modal loop, so
						// action can continue.
						box.Controls.OfType<Button>().First().PerformClick();
					}
				};
				timer.Start();
				action();
			}
			return texts;
		}

		/// <summary>
		/// What the viewer shows.
		/// </summary>
		public static string Shown(ReportView view)
		{
			// The viewer's first control is the read-only text box that its Refresh fills from the
			// report.
			return view.poReportView.Controls[0].Text;
		}

		public static void AssertShows(ReportView view, string report, params string[] lines)
		{
			string text = Shown(view);
			// The first line must be the report name. Each expected line must be followed by a
			// line end, so "pstrDateTime = " matches only an empty value.
			Assert.StartsWith(report + NL, text);
			foreach (string line in lines)
				Assert.Contains(line + NL, text);
		}

		/// <summary>
		/// A report's rendering, through its export.
		/// </summary>
		public static string Rendering(ReportDocument report)
		{
			string path = Path.GetTempFileName();
			report.ExportToDisk(ExportFormatType.PortableDocFormat, path);
			return File.ReadAllText(path);
		}

		public static T Control<T>(Control form, string name) where T : Control
		{
			// Nested controls are searched too, and Single throws unless exactly one control has
			// the name.
			return (T)form.Controls.Find(name, true).Single();
		}
	}

	static class Db
	{
		public static void Execute(string query, params object[] values)
		{
			// Each call opens and closes its own connection inside ExecuteNonQuery.
			SqlDatabase db = DataAccessConnection.GetSqlDatabaseConnection();
			DbCommand command = db.GetSqlStringCommand(query);
			// Values bind as @p0, @p1 and so on. Ints and DateTimes get their own DbType, and
			// anything else, null included, goes as a string.
			for (int i = 0; i < values.Length; i++)
				db.AddInParameter(command, "@p" + i, values[i] is int ? DbType.Int32 : values[i] is DateTime ? DbType.DateTime : DbType.String, values[i]);
			db.ExecuteNonQuery(command);
		}

		/// <summary>
		/// A table's rows, each as its values joined with "|".
		/// </summary>
		public static List<string> Rows(string table)
		{
			SqlDatabase db = DataAccessConnection.GetSqlDatabaseConnection();
			DbDataAdapter adapter = db.GetDataAdapter();
			adapter.SelectCommand = db.GetSqlStringCommand("select * from " + table);
			adapter.SelectCommand.Connection = db.CreateConnection();
			DataTable rows = new DataTable();
			// Fill opens and closes the still-closed connection itself.
			adapter.Fill(rows);
			// DateTimes are printed as yyyy-MM-dd HH:mm, so expectations do not depend on culture
			// and drop seconds. A database null becomes an empty field, as in "c1|c2||c4".
			return rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm") : v.ToString()))).ToList();
		}

		public static void Audit(int code, string name, Products product, params string[] ips)
		{
			// Clears the code's earlier rows from all three tables in one batch, so a reused code
			// starts fresh.
			Execute("delete from audit where inaucode=@p0; delete from audet where inaucode=@p0; delete from vulnr where inaucode=@p0", code);
			Execute("insert into audit(inaucode, vcauname, inprcode) values(@p0, @p1, @p2)", code, name, (int)product);
			foreach (string ip in ips)
				Execute("insert into audet(inaucode, vcmcipid) values(@p0, @p1)", code, ip);
		}

		public static void Vulnerability(int audit, string ip, string name, string risk, DateTime scanned)
		{
			Execute("insert into vulnr(inaucode, vcmcipid, vcvlname, vcrisk, dtscan) values(@p0, @p1, @p2, @p3, @p4)", audit, ip, name, risk, scanned);
		}
	}
}
