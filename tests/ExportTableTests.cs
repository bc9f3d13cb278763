/*
 * Checks the ReportView methods that copy ListView, DataGridView and TreeView contents into
 * database tables, along with their drop methods. Each test removes its table first and runs the
 * export under Ui.MessageBoxes, so database errors surface as captured message texts rather than
 * exceptions. The table is then compared line by line through Db.Rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelnoRel.SAMS.REPORTS;
using Xunit;

namespace Tests
{
	public class ExportTableTests
	{
		/// <summary>
		/// Row "a" over three columns becomes one item whose text and subitems are a1, a2 and a3.
		/// </summary>
		static ListView List(int columns, params string[] rows)
		{
			ListView list = new ListView();
			foreach (string row in rows)
				list.Items.Add(new ListViewItem(Enumerable.Range(1, columns).Select(c => row + c).ToArray()));
			return list;
		}

		/// <summary>
		/// A grid of the given columns; a null row is an empty one.
		/// </summary>
		static DataGridView Grid(int columns, params string[] rows)
		{
			DataGridView grid = new DataGridView();
			grid.ColumnCount = columns;
			foreach (string row in rows)
				grid.Rows.Add(row == null ? new object[0] : Enumerable.Range(1, columns).Select(c => (object)(row + c)).ToArray());
			return grid;
		}

		static string Row(string row, int columns)
		{
			// This builds the expected Db.Rows line for a row; for example, Row("a", 3) is
			// "a1|a2|a3".
			return string.Join("|", Enumerable.Range(1, columns).Select(c => row + c));
		}

		[Theory]
		[InlineData("Report_Col1", "drop_Pass_Col1Table", "TempPass_1Col", 1)]
		[InlineData("Report_Col2", "drop_Pass_Col2Table", "TempPass_2Col", 2)]
		[InlineData("Report_Col3", "drop_Pass_Col3Table", "TempPass", 3)]
		[InlineData("Password_Report", "drop_PassTable", "TempPass", 3)]
		[InlineData("Report_Col4", "drop_Pass_Col4Table", "TempPass_4Col", 4)]
		[InlineData("Report_Col5", "drop_Pass_Col5Table", "TempPass_5Col", 5)]
		public void ListExportWritesTheRowsAndShowsTheDatabasesErrorUntilDropped(string export, string drop, string table, int columns)
		{
			// Report_Col3 and Password_Report both write TempPass, so each case starts with no
			// table.
			Db.Execute("drop table if exists " + table);
			ReportView view = new ReportView();
			// GetMethod is given the ListView parameter type because some export names, such as
			// Report_Col3, also have a DataGridView overload.
			Action run = () => typeof(ReportView).GetMethod(export, new[] { typeof(ListView) }).Invoke(view, new object[] { List(columns, "a", "b") });
			Action dropTable = () => typeof(ReportView).GetMethod(drop).Invoke(view, null);

			Assert.Empty(Ui.MessageBoxes(run));
			Assert.Equal(new[] { Row("a", columns), Row("b", columns) }, Db.Rows(table));

			// A second run against the existing table inserts nothing. The database's "already
			// exists" error comes back as one message box, and the two rows stay.
			Assert.Contains("already exists", Assert.Single(Ui.MessageBoxes(run)));
			Assert.Equal(2, Db.Rows(table).Count);

			// The first drop succeeds silently, and the second reports the database's "Unknown
			// table" error.
			Assert.Empty(Ui.MessageBoxes(dropTable));
			Assert.Contains("Unknown table", Assert.Single(Ui.MessageBoxes(dropTable)));
		}

		[Fact]
		public void DropIfExistsExportsRunTwiceInARow()
		{
			ReportView view = new ReportView();

			// Running the whole sequence twice without a message box shows that these three
			// exports replace their tables. After each call the table holds only the newest row.
			for (int i = 0; i < 2; i++)
			{
				Assert.Empty(Ui.MessageBoxes(() =>
				{
					view.Report_Col6(List(6, "hop"));
					Assert.Equal(new[] { Row("hop", 6) }, Db.Rows("Temp_6Col"));
					// A seven-column grid with six kept columns writes g1 to g6 and leaves out the
					// seventh.
					view.Report_Col6SkipCol(Grid(7, "g"), 6);
					Assert.Equal(new[] { Row("g", 6) }, Db.Rows("Temp_6Col"));
					view.Report_Col3(Grid(4, "u"));
					Assert.Equal(new[] { Row("u", 3) }, Db.Rows("TempPass"));
				}));
			}
		}

		[Theory]
		[InlineData(3, "TempPass")]
		[InlineData(4, "TempPass_4Col")]
		public void GridExportSkipsEmptyRowsAndLeavesOutTheLastCell(int columns, string table)
		{
			Db.Execute("drop table if exists " + table);
			ReportView view = new ReportView();

			// The grid has one column more than the table, plus a null middle row. Expecting a and
			// b means the empty row is skipped rather than ending the copy, and the last cell of
			// each row is left out.
			Assert.Empty(Ui.MessageBoxes(() => (columns == 3 ? (Action<DataGridView>)view.Report_Col3 : view.Report_Col4)(Grid(columns + 1, "a", null, "b"))));

			Assert.Equal(new[] { Row("a", columns), Row("b", columns) }, Db.Rows(table));
		}

		[Fact]
		public void SkipColumnExportsLeaveOutTheLastColumn()
		{
			Db.Execute("drop table if exists TempPass_4Col");
			ReportView view = new ReportView();
			// Row "d" follows the empty row, and the third cell of row "c" is cleared.
			DataGridView grid = Grid(7, "c", "e", null, "d");
			grid.Rows[0].Cells[2].Value = null;

			Assert.Empty(Ui.MessageBoxes(() =>
			{
				// The list's five columns are cut to four and written to TempPass_4Col.
				view.Report_Col5SkipCol(List(5, "a", "b"), 4);
				view.Report_Col6SkipCol(grid, 6);
			}));

			Assert.Equal(new[] { Row("a", 4), Row("b", 4) }, Db.Rows("TempPass_4Col"));
			// An empty cell goes in as an empty value; the copy stops at the first row whose
			// first cell is empty.
			Assert.Equal(new[] { "c1|c2||c4|c5|c6", Row("e", 6) }, Db.Rows("Temp_6Col"));
		}

		[Fact]
		public void TreeExportWritesTheTcpAndUdpBranchesOneColumnALevel()
		{
			Db.Execute("drop table if exists TempTree_Col");
			TreeView tree = new TreeView();
			// A childless top-level node and the Services branch are left out, while lowercase
			// "tcp" under Host2 is still written. Each port leaf becomes one host|branch|port row.
			tree.Nodes.Add("Unreachable");
			TreeNode host1 = tree.Nodes.Add("Host1");
			host1.Nodes.Add("TCP Ports").Nodes.AddRange(new[] { new TreeNode("80"), new TreeNode("443") });
			host1.Nodes.Add("UDP Ports").Nodes.Add("53");
			host1.Nodes.Add("Services").Nodes.Add("Spooler");
			tree.Nodes.Add("Host2").Nodes.Add("tcp").Nodes.Add("22");
			ReportView view = new ReportView();

			Assert.Empty(Ui.MessageBoxes(() => view.Report_TreeCol(tree)));

			Assert.Equal(new[] { "Host1|TCP Ports|80", "Host1|TCP Ports|443", "Host1|UDP Ports|53", "Host2|tcp|22" }, Db.Rows("TempTree_Col"));
			// As with the list exports, the first drop is silent and the second shows "Unknown
			// table".
			Assert.Empty(Ui.MessageBoxes(view.drop_TreeTable));
			Assert.Contains("Unknown table", Assert.Single(Ui.MessageBoxes(view.drop_TreeTable)));
		}
	}
}
