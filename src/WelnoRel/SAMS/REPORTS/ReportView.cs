/*
 * Shows audit, inventory and utility reports in one report-viewer window, Rv1, and copies the
 * contents of on-screen list, grid and tree controls into scratch SQL Server tables. Each scratch
 * helper creates a fixed table, inserts one parameterized row per visible item over a new
 * connection, and shows any failure in a message box. Most helpers create their table without
 * checking whether it exists, so the matching drop_ method must run before the same helper is
 * called again. The report methods build a report document, set its parameters, point its data
 * connection at a named instance on the local host using credentials from DataAccessConnection,
 * and assign the document to Rv1.ReportSource. The ProductID constructor fills Description,
 * DatabaseName and ProductNo, which many report methods later pass on as parameters, and
 * ScheduledAudit also exports the finished report to a PDF file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Threading;
using System.Collections;
using System.Drawing.Printing;
using CrystalDecisions.Windows.Forms;
using System.Net;
using System.Data.Common;
using WelnoRel.SAMS.Common;
using Reports;
using WelnoRel.SAMS.UDT;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace WelnoRel.SAMS.REPORTS
{
    /// <summary>
    /// The form holds one viewer control, and the report-building methods replace what it shows by
    /// assigning a new document to its ReportSource. A second report call on the same form
    /// therefore discards the first report rather than adding to it.
    /// </summary>
    public class ReportView : Form
    {
        /// <summary>
        /// AuditId, FromDate and ToDate are set only by the three-argument constructor.
        /// LoadReportView compares FromDate with a fixed sentinel date to decide whether to load by
        /// audit or by date range.
        /// </summary>
        public int AuditId;
        public DateTime FromDate;
        public DateTime ToDate;


        #region "Properties"
        /// <summary>
        /// Reads and writes the same field that the ProductID constructor fills. Report methods
        /// read that field when they build a document, so a value set here changes only reports
        /// built after the assignment.
        /// </summary>
        public string DESCRIPTION
        {
            get { return Description; }
            set { Description = value; }
        }
        private string Description;
        // For database Name which contains Oracle and SQL Databases
        private string DatabaseName;

        /// <summary>
        /// Set only by the ProductID constructor, and 0 under the other two. initReprot1,
        /// ScheduledAudit and the date-range report methods compare it with Products values or pass
        /// it to the report as the product number.
        /// </summary>
        private int ProductNo;

        /// <summary>
        /// The callback stored here is invoked in the finally block of
        /// LoadVulnerabilityReportByAuditID on every run, whether or not loading succeeded. It
        /// therefore has to be assigned before LoadReportView takes the per-audit path.
        /// </summary>
        public NotifyThreadFinish poNotifyThreadFinish
        {
            get { return moNotifyThreadFinish; }
            set { moNotifyThreadFinish = value; }
        }
        #endregion


        public delegate void UpdateListBox(WelnoRel.SAMS.UDT.UDTResult oUDTResult);

        /// <summary>
        /// Matches the signature of mfUpdaterv, so that method can pass itself to Control.Invoke
        /// and run again on the thread that owns the viewer.
        /// </summary>
        public delegate void UpdateRv(WelnoRel.SAMS.UDT.UDTResult oUDTResult, CrystalDecisions.CrystalReports.Engine.ReportDocument Reportdoc);


        #region "Data Members"
        /// <summary>
        /// The designer's component container. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private int miThreadState = 0;

        ThreadManagement moThreadManagement = null;
        ThreadStart moThreadStart = null;
        Thread moThread = null;
        public bool moThreadsstatus = false;

        /// <summary>
        /// The getter hands out the live viewer control, so callers can read or change the report
        /// on display directly.
        /// </summary>
        public CrystalDecisions.Windows.Forms.CrystalReportViewer poReportView
        {
            get { return Rv1; }
            // The setter shows the report of the viewer passed in on Rv1 rather than replacing
            // Rv1. Refresh then redraws it.
            set { Rv1.ReportSource = value.ReportSource; Rv1.Refresh(); }
        }

        /// <summary>
        /// Docked to fill the client area below the menu strip. Every report method that displays
        /// something writes to its ReportSource.
        /// </summary>
        CrystalDecisions.Windows.Forms.CrystalReportViewer Rv1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        CrystalDecisions.CrystalReports.Engine.ReportOptions oRptOptions;
        /// <summary>
        /// ExportSetup creates diskFileOpt and myExportOptions. ConfigureExportToPdf reuses both,
        /// so it expects ExportSetup to have run on this form first.
        /// </summary>
        DiskFileDestinationOptions diskFileOpt;
        ExportOptions myExportOptions;
        /// <summary>
        /// Assigned only in the non-Windows, non-Cisco branch of ScheduledAudit. ExportSetup and
        /// ConfigureExportToPdf export whatever report that call last built.
        /// </summary>
        VulnerabilityReportByAuditID4 report1;

        /// <summary>
        /// Report_TreeCol and NodeRow share this list of '~'-joined rows. Report_TreeCol clears it
        /// before each tree walk, so rows from an earlier call do not reach a later insert loop.
        /// </summary>
        ArrayList oArrayList = new ArrayList();
        private NotifyThreadFinish moNotifyThreadFinish;
        #endregion

        #region "Methods"
        #region "Constructor"
        /// <summary>
        /// Under this constructor Description and DatabaseName stay null and ProductNo stays 0. If
        /// InitializeComponent throws, the message is shown and the form is returned only partly
        /// built.
        /// </summary>
        public ReportView(int auditid, DateTime fdate, DateTime tdate)
        {
            try
            {
                InitializeComponent();
                AuditId = auditid;
                FromDate = fdate;
                ToDate = tdate;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves Description and DatabaseName null and ProductNo at 0. Report methods called on a
        /// form built this way pass those null or zero values as report parameters.
        /// </summary>
        public ReportView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses the product's descriptive paragraph and database label. The paragraph is built
        /// by appending sentence fragments, each of which starts with a space so the words join
        /// correctly. An ID that matches no case leaves Description and DatabaseName null, while
        /// ProductNo still holds the ID.
        /// </summary>
        public ReportView(int ProductID)
        {
            InitializeComponent();
            ProductNo = ProductID;
            // The switch has no default branch. Only the four listed products get text; any other
            // value falls through with nothing set.
            switch (ProductID)
            {
                case (int)Products.Windows:
                    Description = "Windows based machines are the weakest link in the enterprise security chain";
                    Description = Description + " and a curious company takes care of every aspect of security. A security scan";
                    Description = Description + " was performed on Windows based machine/s on your network. This report will";
                    Description = Description + " give you a complete picture of the security pasture and designed to show";
                    Description = Description + " a wide ranging description of vulnerabilities discovered in this audit.";
                    Description = Description + " This report covers the maximum researched and checked information about a";
                    Description = Description + " vulnerability including the aspect, ways and areas sensitive or unsafe which";
                    Description = Description + " is usually adapted by attackers. It is recommended to take a thorough review of";
                    Description = Description + " the vulnerabilities discovered.";
                    // An empty label has a visible effect: initReportVulByMachine2 appends a colon
                    // to DatabaseName, so Windows and Cisco reports receive just ":" as dbname,
                    // while the two database products receive "Database:".
                    DatabaseName = "";

                    break;

                case (int)Products.Oracle:
                    Description = "Oracle databases are precious ornaments for an organization as most of the";
                    Description = Description + " information assets are denned there. A security scan was performed on your";
                    Description = Description + " Oracle database or multiple oracle databases.This audit report will give you";
                    Description = Description + " a complete picture of your database security pasture. This review was performed";
                    Description = Description + " on your network for single or multiple IP’s with their number of audits regarding";
                    Description = Description + " to single or multiple databases. This Report shows audit detail for each";
                    Description = Description + " machine and databases name with port numbers. This report is designed to";
                    Description = Description + " provide a wide-ranging description of vulnerability found on specific audits";
                    Description = Description + " performed. You can also review the summarized overview of the vulnerabilities";
                    Description = Description + " discovered. This report covers the maximum researched and checked information";
                    Description = Description + " about vulnerability including the aspects, ways and areas sensitive or unsafe";
                    Description = Description + " and usually takes up by attackers. It is recommended to take a thorough review";
                    Description = Description + " of the vulnerabilities explored.";
                    // The two database products get "Database" as their label. It reaches report
                    // parameters such as UserProduct, DBName and Userman unchanged, and dbname
                    // with a trailing colon.
                    DatabaseName = "Database";
                    break;

                case (int)Products.SQL:
                    Description = "SQL databases are precious ornaments for an organization as most of the";
                    Description = Description + " information assets are denned there. A security scan was performed on";
                    Description = Description + " your SQL database or multiple SQL databases.This audit report will";
                    Description = Description + " give you a complete picture of your database security pasture. This";
                    Description = Description + " review was performed on your network for single or multiple IP’s with";
                    Description = Description + " their number of audits regarding to single or multiple databases.";
                    Description = Description + " This Report shows audit detail for each machine and databases name with";
                    Description = Description + " port numbers. This report is designed to provide a wide-ranging description";
                    Description = Description + " of vulnerability found on specific audits performed. You can also review the";
                    Description = Description + " summarized overview of the vulnerabilities discovered. This report covers";
                    Description = Description + " the maximum researched and checked information about vulnerability";
                    Description = Description + " including the aspects, ways and areas sensitive or unsafe and usually takes";
                    Description = Description + " up by attackers. It is recommended to take a thorough review of the";
                    Description = Description + " vulnerabilities explored.";
                    DatabaseName = "Database";
                    break;

                case (int)Products.Cisco:
                    Description = "Cisco Routers are normally placed at the center of the network, normally if";
                    Description = Description + " the router is breached it takes the entire network down with it. A security";
                    Description = Description + " scan was performed on your Cisco router or multiple Cisco routers. This audit";
                    Description = Description + " report will give you a complete picture of your router security pasture.";
                    Description = Description + " This review was performed on your network for single or multiple IP’s with";
                    Description = Description + " their number of audits regarding single or multiple routers. This Report";
                    Description = Description + " shows audit detail for each router. This report is designed to provide a";
                    Description = Description + " wide-ranging description of vulnerability found on specific audit performed.";
                    Description = Description + " You can also review the summarized overview of the vulnerabilities discovered.";
                    Description = Description + " This report covers the maximum researched and checked information about";
                    Description = Description + " vulnerability including the aspect, ways and areas sensitive or unsafe and";
                    Description = Description + " usually takes up by attackers. It is recommended to take a thorough review of";
                    Description = Description + " vulnerabilities explored.";
                    DatabaseName = "";
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Removes the three-column TempPass table that Password_Report and both Report_Col3
        /// overloads create. If the table is missing, the server error is caught and shown in a
        /// message box instead of being thrown to the caller.
        /// </summary>
        public void drop_PassTable()
        {
            try
            {
                string lstrQuery = "Drop table TempPass";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                // The command is given its own connection and opened by hand because it is
                // executed directly on the DbCommand rather than through the SqlDatabase helper
                // methods. The connection is closed right after the statement runs.
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes TempTree_Col. Report_TreeCol sizes that table to the depth of the current tree,
        /// so it must be dropped before a later call, which may need a different number of columns,
        /// can create it again.
        /// </summary>
        public void drop_TreeTable()
        {
            try
            {
                string lstrQuery = "Drop table TempTree_Col";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pairs with Report_Col1, which creates TempPass_1Col without checking whether it already
        /// exists.
        /// </summary>
        public void drop_Pass_Col1Table()
        {
            try
            {
                string lstrQuery = "Drop table TempPass_1Col";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pairs with Report_Col2. Until this runs, a second Report_Col2 call fails at its CREATE
        /// TABLE statement and inserts nothing.
        /// </summary>
        public void drop_Pass_Col2Table()
        {
            try
            {
                string lstrQuery = "Drop table TempPass_2Col";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same DROP statement as drop_PassTable, so both methods remove the single
        /// TempPass table.
        /// </summary>
        public void drop_Pass_Col3Table()
        {
            try
            {
                string lstrQuery = "Drop table TempPass";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// TempPass_4Col is shared by both Report_Col4 overloads and by Report_Col5SkipCol.
        /// Whichever of them runs next needs this drop first, because none of them checks for an
        /// existing table.
        /// </summary>
        public void drop_Pass_Col4Table()
        {
            try
            {
                string lstrQuery = "Drop table TempPass_4Col";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pairs with Report_Col5, whose table uses wider nvarchar(500) columns.
        /// </summary>
        public void drop_Pass_Col5Table()
        {
            try
            {
                string lstrQuery = "Drop table TempPass_5Col";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region "Helper Methods"

        //Reporting Function With Two columns TempPass_2Col is 2 Column Table
        public void Report_Col2(ListView olistView)
        {
            try
            {
                // There is no existence check, so the CREATE fails if TempPass_2Col is still
                // present. The catch below then shows the error and no rows are inserted.
                string lstrQuery = "Create Table TempPass_2Col(Col1 nvarchar(250),Col2 nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each ListView row becomes one INSERT with one placeholder per subitem. For
                // example, subitems "a" and "b" produce Values(@p0,@p1). A row with a different
                // subitem count does not match the two columns, and the exception stops the loop
                // at that row; rows already inserted stay in the table.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass_2Col(Col1,Col2) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        // A comma goes after every placeholder except the last, so the list never
                        // ends with a trailing comma.
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    // A new command is built for every row because the SQL text and parameter
                    // count can differ from row to row. Values are bound by name as strings, never
                    // spliced into the SQL.
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    // Each insert opens and closes its own connection, so a large list makes one
                    // round trip and one connection per row.
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        // TreeControl Report
        public void Report_TreeCol(TreeView oTreeView)
        {
            // An empty TreeView throws when Nodes[0] is read. The exception is caught below and
            // shown, and no table is created.
            try
            {
                // Depth is measured over every root node, so each row fits the table's columns.
                int i = oTreeView.Nodes[0].Level;
                // Level is zero-based. If the deepest node is a grandchild of a root, i ends as 2
                // and the table gets three columns, Col1 to Col3.
                foreach (TreeNode tnode in oTreeView.Nodes)
                    NodeLevel(tnode, ref i);

                string lstrQuery = "Create Table TempTree_Col(";
                // j runs from 1 to i+1 and only later columns get a leading comma. With i = 2 this
                // produces "Create Table TempTree_Col(Col1 nvarchar(250),Col2 nvarchar(250),Col3
                // nvarchar(250))".
                for (int j = 1; j <= i + 1; j++)
                {
                    if (j != 1)
                        lstrQuery = lstrQuery + ",Col" + j.ToString() + " nvarchar(250)";
                    else
                        lstrQuery = lstrQuery + "Col" + j.ToString() + " nvarchar(250)";
                }
                lstrQuery = lstrQuery + ")";


                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();


                // The list is shared with NodeRow, so it is emptied before the walk. Otherwise
                // rows from a previous tree would be inserted again.
                oArrayList.Clear();
                // Only the direct children of each root are examined here. A child whose text,
                // upper-cased, contains neither "TCP" nor "UDP" is skipped together with its whole
                // subtree.
                for (int j = 0; j < oTreeView.Nodes.Count; j++)
                {
                    for (int k = 0; k < oTreeView.Nodes[j].Nodes.Count; k++)
                    {
                        // A child whose text contains both "TCP" and "UDP" passes both tests, so
                        // NodeRow walks it twice and its rows are collected twice.
                        if (oTreeView.Nodes[j].Nodes[k].Text.ToUpper().Contains("TCP")) NodeRow(oTreeView.Nodes[j].Nodes[k], oTreeView.Nodes[j].Text);
                        if (oTreeView.Nodes[j].Nodes[k].Text.ToUpper().Contains("UDP")) NodeRow(oTreeView.Nodes[j].Nodes[k], oTreeView.Nodes[j].Text);

                    }
                }

                // Each collected row is split on '~'. The first piece is the root's text and each
                // further piece is one level down. For example, "host~TCP~80" gives three values
                // for Col1, Col2 and Col3. A '~' inside a node's text would split into extra
                // pieces.
                for (int j = 0; j < oArrayList.Count; j++)
                {

                    string[] lstrArr = oArrayList[j].ToString().Split('~');
                    lstrQuery = "Insert into tempTree_Col(";

                    // Only as many columns as the row has pieces are named, so a shallow branch
                    // leaves the table's deeper columns NULL for that row.
                    for (int k = 0; k < lstrArr.Length; k++)
                    {
                        if (k != 0)
                            lstrQuery = lstrQuery + ",Col" + (k + 1).ToString();
                        else
                            lstrQuery = lstrQuery + "Col" + (k + 1).ToString();
                    }
                    lstrQuery = lstrQuery + ") Values(";

                    // Placeholder numbers start at 0 while column numbers start at 1, so @p0 fills
                    // Col1 and @pk fills Col(k+1).
                    for (int k = 0; k < lstrArr.Length; k++)
                    {
                        if (k != 0)
                            lstrQuery = lstrQuery + ",@p" + k.ToString();
                        else
                            lstrQuery = lstrQuery + "@p" + k.ToString();
                    }
                    lstrQuery = lstrQuery + ")";

                    // The command is rebuilt for each row because both the column list and the
                    // placeholder count follow that row's depth.
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int k = 0; k < lstrArr.Length; k++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + k.ToString(), DbType.String, lstrArr[k]);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// row is a string passed by value, so each sibling starts from the same parent path and
        /// appends only its own text. Starting from root "host", a child "TCP" and its leaf "80"
        /// give "host~TCP~80".
        /// </summary>
        private void NodeRow(TreeNode oTreeNode, string row)
        {
            row = row + "~" + oTreeNode.Text;
            // Recurses into every child and carries the path built so far.
            for (int i = 0; i < oTreeNode.Nodes.Count; i++)
            {
                if (oTreeNode.Nodes.Count > 0) NodeRow(oTreeNode.Nodes[i], row);
                else
                {
                    oArrayList.Add(row);
                }
            }
            // A path is recorded only at a leaf that sits below level 1. A level-1 "TCP" node with
            // no children therefore adds nothing, while a leaf at level 2 or deeper adds its full
            // path once.
            if (oTreeNode.Level > 1 && oTreeNode.Nodes.Count == 0) oArrayList.Add(row);
        }

        /// <summary>
        /// A depth-first walk that raises level to the deepest Level seen in this subtree. The
        /// caller seeds level with a starting value, and the method never lowers it.
        /// </summary>
        public void NodeLevel(TreeNode oTreeNode, ref int level)
        {
            if (level < oTreeNode.Level)
            {
                level = oTreeNode.Level;
            }
            for (int i = 0; i < oTreeNode.Nodes.Count; i++)
            {
                if (oTreeNode.Nodes.Count > 0)
                {
                    NodeLevel(oTreeNode.Nodes[i], ref level);
                }
            }
        }

        public void Report_Col1(ListView olistView)
        {
            try
            {
                // A one-column table, so each ListView row must have exactly one subitem. A row
                // with more subitems produces more placeholders than columns and the insert fails.
                string lstrQuery = "Create Table TempPass_1Col(Col1 nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // The same per-row pattern as Report_Col2: one placeholder per subitem, a new
                // command, and a separate connection for each insert.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass_1Col(Col1) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        //Password Report
        public void Password_Report(ListView olistView)
        {
            try
            {
                // Creates the same TempPass table as the Report_Col3 overloads. Only one of these
                // methods can run before drop_PassTable, unless it is the DataGridView overload of
                // Report_Col3, which drops the table first.
                string lstrQuery = "Create Table TempPass(UserName nvarchar(250),Pass nvarchar(250),Hashes nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each row must supply exactly three subitems, which fill UserName, Pass and
                // Hashes in that order.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass(UserName,Pass,Hashes) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        //Reporting Function With 5 columns TempPass_5Col is 5 Column Table
        public void Report_Col5(ListView olistView)
        {
            try
            {
                // Unlike the two- and four-column helpers, these columns are nvarchar(500), so
                // longer cell text fits.
                string lstrQuery = "Create Table TempPass_5Col(Col1 nvarchar(500),Col2 nvarchar(500),Col3 nvarchar(500),Col4 nvarchar(500), Col5 nvarchar(500))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each row needs exactly five subitems to match Col1 to Col5.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass_5Col(Col1,Col2,Col3,Col4, Col5) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Skip Col
        public void Report_Col5SkipCol(ListView olistView, int colNo)
        {
            try
            {
                // Builds a four-column table from a five-column list by leaving out column colNo.
                // For example, with colNo 2 and subitems a, b, c, d, e, the row stores a, b, d and
                // e.
                string lstrQuery = "Create Table TempPass_4Col(Col1 nvarchar(500),Col2 nvarchar(500),Col3 nvarchar(500),Col4 nvarchar(500))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass_4Col(Col1,Col2,Col3,Col4) Values(";
                    // A new list is made for each row, so the values and their placeholder numbers
                    // start from zero every time.
                    ArrayList oValues = new ArrayList();
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        // A colNo outside the subitem range skips nothing. Five values then meet
                        // four columns and the insert fails.
                        if (i != colNo)
                        {
                            // Placeholder numbers come from oValues.Count, not i, so they stay
                            // contiguous (@p0 to @p3) after the skipped column. The comma goes
                            // before each value but the first, so skipping the last column leaves
                            // no trailing comma.
                            if (oValues.Count > 0)
                            {
                                lstrQuery = lstrQuery + ",";
                            }
                            lstrQuery = lstrQuery + "@p" + oValues.Count.ToString();
                            // The values are kept in placeholder order, so the binding loop below
                            // can use the list index as the parameter number.
                            oValues.Add(item.SubItems[i].Text);
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    // Binds @p0 upward from the collected values, which matches the numbering
                    // written into the SQL text.
                    for (int i = 0; i < oValues.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, oValues[i]);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Reporting Function With Three columns TempPass is 3 Column Table
        public void Report_Col3(ListView olistView)
        {
            try
            {
                // The same table and insert as Password_Report, so the two cannot both create
                // TempPass without a drop in between.
                string lstrQuery = "Create Table TempPass(UserName nvarchar(250),Pass nvarchar(250),Hashes nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each row must have three subitems, in UserName, Pass, Hashes order.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass(UserName,Pass,Hashes) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        //Reporting Function With Four columns TempPass_4Col is 4 Column Table
        public void Report_Col4(ListView olistView)
        {
            try
            {
                // These columns are nvarchar(250), while the DataGridView overload makes Col4
                // nvarchar(500). Whichever method creates the table first fixes the widths that
                // the others then write into.
                string lstrQuery = "Create Table TempPass_4Col(Col1 nvarchar(250),Col2 nvarchar(250),Col3 nvarchar(250),Col4 nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each row must supply exactly four subitems.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into TempPass_4Col(Col1,Col2,Col3,Col4) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void Report_Col3(DataGridView oDataGridView)
        {
            try
            {
                // The existence check, DROP and CREATE run as one batch, so this overload can be
                // called again without drop_PassTable. sys.all_objects with type 'U' matches only
                // user tables named TempPass.
                string lstrQuery = "IF EXISTS (SELECT [NAME] FROM sys.all_Objects WHERE NAME = 'TempPass'" +
                                   " AND [TYPE] = 'U') BEGIN DROP TABLE TempPass END" +
                                   " Create Table TempPass(UserName nvarchar(250),Pass nvarchar(250),Hashes nvarchar(250))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                foreach (DataGridViewRow item in oDataGridView.Rows)
                {
                    // Rows whose first cell holds no value, such as an empty new-row line at the
                    // bottom of the grid, are skipped. Later rows are still processed.
                    if (item.Cells[0].Value == null) 
                    {
                        continue;
                    }
                    lstrQuery = " Insert into TempPass(UserName,Pass,Hashes) Values(";
                    // The last grid column is left out. A grid with four columns yields @p0 to @p2
                    // for the three TempPass columns.
                    for (int i = 0; i < item.Cells.Count - 1; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        // With the last column excluded, the final placeholder has index Count-2,
                        // which is why the comma test uses that bound.
                        if (i < item.Cells.Count - 2)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    // Convert.ToString turns a null cell into an empty string, so a blank middle
                    // cell is stored as empty text rather than NULL.
                    for (int i = 0; i < item.Cells.Count - 1; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, Convert.ToString(item.Cells[i].Value));
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        public void Report_Col4(DataGridView oDataGridView)
        {
            try
            {
                // Unlike the DataGridView Report_Col3, this does not drop the table first, so any
                // leftover TempPass_4Col makes it fail.
                string lstrQuery = "Create Table TempPass_4Col(Col1 nvarchar(250),Col2 nvarchar(250),Col3 nvarchar(250),Col4 nvarchar(500))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                foreach (DataGridViewRow item in oDataGridView.Rows)
                {
                    // As in the Report_Col3 grid overload, a row whose first cell is null is
                    // passed over and the loop continues.
                    if (item.Cells[0].Value == null)
                    {
                        continue;
                    }

                    lstrQuery = " Insert into TempPass_4Col(Col1,Col2,Col3,Col4) Values(";
                    // The last grid column is excluded again, so a five-column grid supplies the
                    // four values.
                    for (int i = 0; i < item.Cells.Count - 1; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.Cells.Count - 2)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.Cells.Count - 1; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, Convert.ToString(item.Cells[i].Value));
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        public void Report_Col6(ListView olistView)
        {
            try
            {
                // Drops Temp_6Col if it exists and recreates it with named columns, so this method
                // can be repeated without a separate drop method.
                string lstrQuery = "IF EXISTS (SELECT [NAME] FROM sys.all_Objects WHERE NAME = 'Temp_6Col'" +
                                   " AND [TYPE] = 'U') BEGIN DROP TABLE Temp_6Col END "+
                                   "Create Table Temp_6Col(HOP NVARCHaR(100), IP NVARCHAR(100), DNS NVARCHAR(500), Response NVARCHAR(50), City NVARCHAR(200), Country NVARCHAR(300))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                // Each ListView row needs six subitems, taken in HOP, IP, DNS, Response, City,
                // Country order.
                foreach (ListViewItem item in olistView.Items)
                {
                    lstrQuery = " Insert into Temp_6Col(HOP,IP,DNS,Response, City, Country) Values(";
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        lstrQuery = lstrQuery + "@p" + i.ToString();
                        if (i < item.SubItems.Count - 1)
                        {
                            lstrQuery = lstrQuery + ",";
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < item.SubItems.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, item.SubItems[i].Text);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        //Skip Col
        public void Report_Col6SkipCol(DataGridView oDataGridView, int skipNo)
        {
            try
            {
                // The same table name as Report_Col6, recreated with every column widened to
                // nvarchar(1000). Whichever method ran last determines the table's shape.
                string lstrQuery = "IF EXISTS (SELECT [NAME] FROM sys.all_Objects WHERE NAME = 'Temp_6Col'" +
                                   " AND [TYPE] = 'U') BEGIN DROP TABLE Temp_6Col END " +
                                   "Create Table Temp_6Col(HOP NVARCHaR(1000), IP NVARCHAR(1000), DNS NVARCHAR(1000), Response NVARCHAR(1000), City NVARCHAR(1000), Country NVARCHAR(1000))";
                SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
                DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                lobjDbCommand.Connection.Open();
                lobjDbCommand.ExecuteNonQuery();
                lobjDbCommand.Connection.Close();

                foreach (DataGridViewRow item in oDataGridView.Rows)
                {
                    // Unlike the other grid helpers, the first row whose first cell is null ends
                    // the loop, so any filled rows after it are not copied.
                    if (item.Cells[0].Value == null)
                    {
                        break;
                    }
                    lstrQuery = " Insert into Temp_6Col(HOP,IP,DNS,Response, City, Country) Values(";
                    ArrayList oValues = new ArrayList();
                    // Iterates over the grid's columns rather than the row's cells and skips
                    // column skipNo. For example, a seven-column grid with skipNo 0 yields six
                    // values, @p0 to @p5.
                    for (int i = 0; i < oDataGridView.Columns.Count; i++)
                    {
                        if (i != skipNo)
                        {
                            if (oValues.Count > 0)
                            {
                                lstrQuery = lstrQuery + ",";
                            }
                            lstrQuery = lstrQuery + "@p" + oValues.Count.ToString();
                            // A null cell other than the first goes in as an empty string.
                            oValues.Add(Convert.ToString(item.Cells[i].Value));
                        }
                    }
                    lstrQuery = lstrQuery + ")";
                    lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
                    for (int i = 0; i < oValues.Count; i++)
                        lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, oValues[i]);
                    lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
                    lobjDbCommand.Connection.Open();
                    lobjDbCommand.ExecuteNonQuery();
                    lobjDbCommand.Connection.Close();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        #endregion



        #region "Destructor"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization, and the base Form then releases the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region "Methods"
        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportView));
            this.Rv1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Rv1
            // 
            this.Rv1.ActiveViewIndex = -1;
            this.Rv1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Rv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rv1.Location = new System.Drawing.Point(0, 0);
            this.Rv1.Name = "Rv1";
            this.Rv1.SelectionFormula = "";
            this.Rv1.Size = new System.Drawing.Size(764, 423);
            this.Rv1.TabIndex = 0;
            this.Rv1.ViewTimeSelectionFormula = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(764, 24);
            this.menuStrip1.TabIndex = 1;
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 423);
            this.Controls.Add(this.Rv1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ReportView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Viewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportView_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        public void initReprot1(int ID, string company,string user)
        {
            // A connection object is created only so that its DataSource, the server named in the
            // configured connection string, can be read. It is never opened here.
            SqlDatabase oDb = DataAccessConnection.GetSqlDatabaseConnection();
            
            DbConnection oConn = oDb.CreateConnection();

            
            string lstrDataSourceName = oConn.DataSource;
            // Windows and Cisco audits use one report class. Every other product number, including
            // 0 from the other constructors, uses the second class in the else branch.
            if (ProductNo == (int)Products.Windows || ProductNo == (int)Products.Cisco)
            {
                VulnerabilityReportByAuditID4WC Reportdoc = new VulnerabilityReportByAuditID4WC();
                // The first logon targets the configured server. The connection is later repointed
                // at the local instance, and credentials are applied again after that change.
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                               DataAccessConnection.Password,
                               lstrDataSourceName,
                               "SA");


                Reportdoc.SetParameterValue("pintAuditCode", ID);
                // The product's descriptive paragraph is passed in the parameter named
                // pintAuditName. Under a constructor other than ProductID, Description is null
                // here.
                Reportdoc.SetParameterValue("pintAuditName", Description);
                Reportdoc.SetParameterValue("UserAudit", ID);
                if (ProductNo == (int)Products.Windows)
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", "Winodws");
                }
                else if (ProductNo == (int)Products.Cisco)
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", "CISCO");
                }
                else
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", DatabaseName);
                }

                Reportdoc.SetParameterValue("pintProductNo", ID);
                // DatabaseName is empty for Windows and Cisco, so UserProduct receives an empty
                // string in this branch.
                Reportdoc.SetParameterValue("UserProduct", DatabaseName);
                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                // The server is built from Dns.GetHostName plus a fixed instance suffix, so the
                // report reads from the instance on whichever machine runs the form, not from the
                // server read earlier.
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                // Applies the credentials again to every table after the first connection was
                // changed.
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Rv1.Refresh();
                Rv1.ReportSource = Reportdoc;
            }
            else
            {
                // Used for the database products and for any unmatched product number. The
                // parameter sequence matches the Windows and Cisco branch, except that
                // pstrDatabaseName always receives the same fixed string here.
                VulnerabilityReportByAuditID4OC Reportdoc = new VulnerabilityReportByAuditID4OC();

                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                               DataAccessConnection.Password,
                               lstrDataSourceName,
                               "SA");


                Reportdoc.SetParameterValue("pintAuditCode", ID);
                Reportdoc.SetParameterValue("pintAuditName", Description);
                Reportdoc.SetParameterValue("UserAudit", ID);
                Reportdoc.SetParameterValue("pstrDatabaseName", "Winodws");
                Reportdoc.SetParameterValue("pintProductNo", ID);
                Reportdoc.SetParameterValue("UserProduct", DatabaseName);
                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Rv1.Refresh();
                Rv1.ReportSource = Reportdoc;
            }
        }

        public void ComplianceReport(string report, string standard)
        {
            standard = "HIPAA";
            // The report name is compared exactly and case-sensitively with six known names. A
            // name that matches none leaves the viewer showing its previous report, and no error
            // is raised.
            if (report == "OracleSummaryReport")
            {
                // The summary reports have no try block, so a failure while building one
                // propagates to the caller.
                Comp_OracleHIPPA_LogViewerSummary Reportdoc = new Comp_OracleHIPPA_LogViewerSummary();
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                // Parameters are set by position, so the order must match the parameter order in
                // the report definition. Here the title goes to index 0, the fixed value 2 to
                // index 1 and the standard to index 2.
                Reportdoc.SetParameterValue(0, standard + " Compliance Summary Report for Oracle");
                Reportdoc.SetParameterValue(1, 2);
                Reportdoc.SetParameterValue(2, standard);
                Rv1.ReportSource = Reportdoc;
            }
            if (report == "SQLServerSummaryReport")
            {
                Comp_SQLHIPPA_LogViewerSummary Reportdoc = new Comp_SQLHIPPA_LogViewerSummary();
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Reportdoc.SetParameterValue(0, standard + " Compliance Summary Report for SQL Server");
                Reportdoc.SetParameterValue(1, 2);
                Reportdoc.SetParameterValue(2, standard);
                Rv1.ReportSource = Reportdoc;
            }
            if (report == "WindowsSummaryReport")
            {
                Comp_WindowsHIPPA_LogViewerSummary Reportdoc = new Comp_WindowsHIPPA_LogViewerSummary();
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Reportdoc.SetParameterValue(0, standard + " Compliance Summary Report for Windows");
                Reportdoc.SetParameterValue(1, 2);
                Reportdoc.SetParameterValue(2, standard);
                Rv1.ReportSource = Reportdoc;
            }
            // Detail reports have a subreport with its own connection, which must be pointed at
            // the local instance separately from the main report. Any failure here is shown in a
            // message box, and the viewer keeps its previous source.
            if (report == "OracleDetailReport")
            {
                try
                {
                    Comp_OracleHIPPA_LogViewerDetail Reportdoc = new Comp_OracleHIPPA_LogViewerDetail();
                    String Hostname = Dns.GetHostName();
                    Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                    Reportdoc.SetParameterValue(0, standard + " Compliance Detail Report for Oracle");
                    Reportdoc.SetParameterValue(1, standard + " Compliance Summary Report for Oracle");
                    Reportdoc.SetParameterValue(2, 2);
                    Reportdoc.SetParameterValue(3, standard);
                    Reportdoc.Subreports[0].DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Rv1.ReportSource = Reportdoc;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (report == "WindowsDetailReport")
            {
                try
                {
                    Comp_WindowsHIPPA_LogViewerDetail Reportdoc = new Comp_WindowsHIPPA_LogViewerDetail();

                    String Hostname = Dns.GetHostName();
                    Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                    // The Windows detail report has two extra leading parameters, set to empty
                    // strings. This shifts the titles, the fixed value and the standard to indexes
                    // 2 to 5.
                    Reportdoc.SetParameterValue(0, "");
                    Reportdoc.SetParameterValue(1, "");
                    Reportdoc.SetParameterValue(2, standard + " Compliance Detail Report for Windows");
                    Reportdoc.SetParameterValue(3, standard + " Compliance Summary Report for Windows");
                    Reportdoc.SetParameterValue(4, 2);
                    Reportdoc.SetParameterValue(5, standard);
                    Reportdoc.Subreports[0].DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Rv1.ReportSource = Reportdoc;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (report == "SQLServerDetailReport")
            {
                try
                {
                    Comp_SQLHIPPA_LogViewerDetail Reportdoc = new Comp_SQLHIPPA_LogViewerDetail();
                    String Hostname = Dns.GetHostName();
                    Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                    Reportdoc.SetParameterValue(0, standard + " Compliance Detail Report for SQL Server");
                    Reportdoc.SetParameterValue(1, standard + " Compliance Summary Report for SQL Server");
                    Reportdoc.SetParameterValue(2, 2);
                    Reportdoc.SetParameterValue(3, standard);
                    Reportdoc.Subreports[0].DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
                    Rv1.ReportSource = Reportdoc;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public void initReportlistByMachine1(int ID)
        {

            // The first logon names a localhost instance directly. The SetConnection call below
            // then switches it to the host name, which refers to the same machine.
            rptVulnerListByMachine12New Reportdoc = new Reports.rptVulnerListByMachine12New();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");


            // The audit ID feeds both pintAuditCode and Userman.
            Reportdoc.SetParameterValue("pintAuditCode", ID);
            Reportdoc.SetParameterValue("Userman", ID);
            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;


        }

        public void initReportlistByMachine2(int ID, string IP, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                rptvulnerlistByMachine22 Reportdoc = new Reports.rptvulnerlistByMachine22();



                // The start is moved to midnight and the end to 23:59:59 of its day. A dateTo at
                // 10:15 therefore still includes every record from the rest of that day.
                DateTime DFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);

                DateTime TDate = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);
                // Each filter value is passed twice, under a plain name and a name ending in
                // "main", so that both named parameters receive the same product, IP and date
                // range.
                Reportdoc.SetParameterValue("pintProductNo1", ProductNo);
                Reportdoc.SetParameterValue("pstrIPAddress", IP);
                Reportdoc.SetParameterValue("dateFrom", DFrom);
                Reportdoc.SetParameterValue("dateTo", TDate);
                Reportdoc.SetParameterValue("pintProductNomain", ProductNo);
                Reportdoc.SetParameterValue("pstrIPAddressmain", IP);
                Reportdoc.SetParameterValue("dateFrommain", DFrom);
                Reportdoc.SetParameterValue("dateTomain", TDate);
                // Userman receives the product's database label, which is empty for Windows and
                // Cisco and null under the other constructors.
                Reportdoc.SetParameterValue("Userman", DatabaseName);

                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Rv1.ReportSource = Reportdoc;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void initReportVulByMachine1(int ID, string userName, string CompName)
        {

            // Same connection sequence as the list-by-machine report: the first logon names
            // localhost, then it is switched to the host name and logged on again.
            rptVulnerabilitiesByMachine1New Reportdoc = new Reports.rptVulnerabilitiesByMachine1New();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");

            // Description comes from the ProductID constructor, and the audit ID is passed under
            // three parameter names.
            Reportdoc.SetParameterValue("pstrdescription", Description);
            Reportdoc.SetParameterValue("pintAuditCode", ID);
            Reportdoc.SetParameterValue("Userman", ID);
            Reportdoc.SetParameterValue("Useraud", ID);


            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;


        }

        public void initReportVulByMachine2(int ID, string IP, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                rptVulnerabilitiesByMahine324 Reportdoc = new Reports.rptVulnerabilitiesByMahine324();



                // Same day widening as the other date-range reports: midnight at the start and
                // 23:59:59 at the end.
                DateTime DFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);

                DateTime TDate = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);


                Reportdoc.SetParameterValue("prodcode1", ProductNo);
                Reportdoc.SetParameterValue("IPAdd1", IP);
                Reportdoc.SetParameterValue("From1", DFrom);
                Reportdoc.SetParameterValue("To1", TDate);
                Reportdoc.SetParameterValue("descrip", Description);
                Reportdoc.SetParameterValue("pintProductNo", ProductNo);
                Reportdoc.SetParameterValue("pstrIPAddress", IP);
                Reportdoc.SetParameterValue("FROMDATE", DFrom);
                Reportdoc.SetParameterValue("TODATE", TDate);
                // The label is followed by a colon for display. Windows and Cisco get only ":"
                // because their label is empty.
                Reportdoc.SetParameterValue("dbname", DatabaseName + ":");
                Reportdoc.SetParameterValue("pintProductNomain", ProductNo);
                Reportdoc.SetParameterValue("pstrIPAddressmain", IP);
                Reportdoc.SetParameterValue("dateFrommain", DFrom);
                Reportdoc.SetParameterValue("dateTomain", TDate);
                // dbnamemain takes the label without the colon, unlike dbname.
                Reportdoc.SetParameterValue("dbnamemain", DatabaseName);
                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Rv1.ReportSource = Reportdoc;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        // discovery Report
        public void DiscoverySession(DataSet dtre)
        {
            try
            {
                
                // The main report receives no database connection in this method. Its content
                // comes from the four subreports bound just below.
                rptDiscoveryReport RepDoc = new rptDiscoveryReport();
                // All four discovery subreports are bound to the same DataSet, with no database
                // connection. Each subreport picks its own table from it, and a missing subreport
                // name throws and is shown in a message box.
                RepDoc.Subreports["Cisco Discovery"].SetDataSource(dtre);
                RepDoc.Subreports["Oracle Discovery"].SetDataSource(dtre);
                RepDoc.Subreports["SQLServer Discovery"].SetDataSource(dtre);
                RepDoc.Subreports["Windows Discovery"].SetDataSource(dtre);
                Rv1.ReportSource = RepDoc;
            }


            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void WinAdminEventViewerReport()
        {
            
            WinEventAdmin  RepDoc = new WinEventAdmin();
            String Hostname = Dns.GetHostName();
            // This SetConnection overload takes a server, a catalog and an integrated-security
            // flag. With the flag false, the user name and password come from the SetDatabaseLogon
            // call that follows.
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", false);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;
            
        }
        public void WinSNMPReport(DataSet ds)
        {
            // No database connection is set. The report reads only the DataSet table named "SNMP",
            // so the caller must provide a table with that exact name.
            ReportSNMP rs = new ReportSNMP();
            rs.SetDataSource(ds.Tables["SNMP"]);
            Rv1.ReportSource = rs;
        }
        //Start - Admin Event Viewer Report By Date
        public void WinAdminEventViewerSumReport()
        {
            WinEventAdminSum RepDoc = new WinEventAdminSum();
            String Hostname = Dns.GetHostName();
            // Same connection pattern as WinAdminEventViewerReport: server and catalog with
            // integrated security off, then explicit credentials.
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", false);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;
        }
        //End -  Admin Event Viewer Report By Date

        public void initReportVulCategorizationByMachine(int ID)
        {

            // Same two-step connection sequence as the other per-audit reports, with the audit ID
            // passed as Audcod1.
            rptVulnerabilityCategorizationbyMachineNew Reportdoc = new Reports.rptVulnerabilityCategorizationbyMachineNew();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");


            Reportdoc.SetParameterValue("Audcod1", ID);
            Reportdoc.SetParameterValue("descrip", Description);
            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;


        }

        public void initReportVulCategorizationByMachine2(int ID, string IP, DateTime dateFrom, DateTime dateTo)
        {

            rptVulnerabilitycategorizationbymachine2 Reportdoc = new rptVulnerabilitycategorizationbymachine2();

            // The date range is widened to whole days before it is passed as dtmTimeFrom and
            // dtmTimeTo.
            DateTime DFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);
            DateTime TDate = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);

            Reportdoc.SetParameterValue("pintProductNo", ProductNo);
            Reportdoc.SetParameterValue("pstrIPAddress", IP);
            Reportdoc.SetParameterValue("dtmTimeFrom", DFrom);
            Reportdoc.SetParameterValue("dtmTimeTo", TDate);
            // DBName gets the product label without a colon, and Description gets the product
            // paragraph.
            Reportdoc.SetParameterValue("DBName", DatabaseName);
            Reportdoc.SetParameterValue("Description", Description);


            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = Reportdoc;


        }

        public void initReportCompVulByDate1(int ID, string IP, DateTime dateFrom, DateTime dateTo)
        {

            // Only the audit ID and Description reach this report, passed as Authcode and descrip.
            rptVulnerabilityCategorizationbyMachine3New Reportdoc = new Reports.rptVulnerabilityCategorizationbyMachine3New();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");

            Reportdoc.SetParameterValue("Authcode", ID);
            Reportdoc.SetParameterValue("descrip", Description);

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;
        }

        /// <summary>
        /// Builds the same audit report as initReprot1 and exports it to PDF at path for scheduled
        /// audits. The result is false when a Windows or SQL export fails, and true otherwise.
        /// </summary>
        public bool ScheduledAudit(int ID, string path)
        {
            // The integer ID is concatenated into the SQL text. An int converts only to an
            // optional minus sign and digits, so the query can hold nothing else.
            string lstrQuery = "select vcauname from audit where inaucode=" + ID;
            string AuditName = frmReportWizard.GetData(lstrQuery);
            lstrQuery = "select vcmcipid from audet where inaucode=" + ID;
            string MachineIps = frmReportWizard.GetData(lstrQuery);
            lstrQuery = "select vcprname from prdct where inprcode=" + ProductNo;
            // The product's name read from the database has " Audit Report" appended to form the
            // description value passed to InsertData.
            string Product = frmReportWizard.GetData(lstrQuery) + " Audit Report";
            // Passes the report heading and the audit name, product description and machine IPs
            // fetched above as label and value pairs. The last four slots are empty strings.
            frmReportWizard.InsertData("AUDIT REPORT", "Vulnerability details and their solutions", "Audit Name: ", AuditName, "Description: ", Product, "IPs: ", MachineIps, "", "", "", "");

            SqlDatabase oDb = DataAccessConnection.GetSqlDatabaseConnection();

            DbConnection oConn = oDb.CreateConnection();


            string lstrDataSourceName = oConn.DataSource;
            // Branches the same way as initReprot1 but also writes a PDF to path. Windows and
            // Cisco use one report class, and every other product uses report1.
            if (ProductNo == (int)Products.Windows || ProductNo == (int)Products.Cisco)
            {
                VulnerabilityReportByAuditID4WC Reportdoc = new VulnerabilityReportByAuditID4WC();
                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                               DataAccessConnection.Password,
                               lstrDataSourceName,
                               "SA");


                Reportdoc.SetParameterValue("pintAuditCode", ID);
                Reportdoc.SetParameterValue("pintAuditName", Description);
                Reportdoc.SetParameterValue("UserAudit", ID);
                if (ProductNo == (int)Products.Windows)
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", "Winodws");
                }
                else if (ProductNo == (int)Products.Cisco)
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", "CISCO");
                }
                else
                {
                    Reportdoc.SetParameterValue("pstrDatabaseName", DatabaseName);
                }

                Reportdoc.SetParameterValue("pintProductNo", ID);
                Reportdoc.SetParameterValue("UserProduct", DatabaseName);
                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                // The report is shown in the viewer as well as exported, so a scheduled run also
                // leaves it on screen.
                Rv1.ReportSource = Reportdoc;
                // A failed Windows export leaves no file and returns false. Cisco exports have no
                // catch, so their exceptions reach the caller.
                if (ProductNo == (int)Products.Windows)
                {
                    try
                    {
                        Reportdoc.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (ProductNo == (int)Products.Cisco)
                {
                    Reportdoc.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                }
            }
            else
            {
                // Stored in a field rather than a local, so after this call ExportSetup and
                // ConfigureExportToPdf export this same document.
                report1 = new Reports.VulnerabilityReportByAuditID4();
                report1.SetDatabaseLogon(DataAccessConnection.Username,
                               DataAccessConnection.Password,
                               lstrDataSourceName,
                               "SA");


                report1.SetParameterValue("pintAuditCode", ID);
                report1.SetParameterValue("pintAuditName", Description);
                report1.SetParameterValue("UserAudit", ID);
                if (ProductNo == (int)Products.Windows)
                {
                    report1.SetParameterValue("pstrDatabaseName", "Winodws");
                }
                else if (ProductNo == (int)Products.Cisco)
                {
                    report1.SetParameterValue("pstrDatabaseName", "CISCO");
                }
                else
                {
                    report1.SetParameterValue("pstrDatabaseName", DatabaseName);
                }
                report1.SetParameterValue("pintProductNo", ID);
                report1.SetParameterValue("UserProduct", DatabaseName);
                //***************************************************
                // Connectoion ID Password for thr wrapper dataset.
                //***************************************************
                String Hostname = Dns.GetHostName();
                report1.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

                report1.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
                Rv1.ReportSource = report1;

                // Oracle export exceptions propagate to the caller, while a failed SQL export
                // returns false. Any other product number builds report1 but exports nothing.
                if (ProductNo == (int)Products.Oracle)
                {
                    report1.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                }
                if (ProductNo == (int)Products.SQL)
                {
                    try
                    {
                        report1.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

            }

            return true;
        }

        //Start - Multiple Audit Report 
        public void CompareAuditsReport(string ip, DateTime to, DateTime from, int INPRCODE)
        {
            // The report document receives no parameters from this method.
            rptCompareVulnrNew RPT = new Reports.rptCompareVulnrNew();

            SqlDatabase oSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();


            // The stored procedure runs to completion through ExecuteNonQuery, which opens and
            // closes its own connection, before the report is bound and loaded.
            string SourceIPQuery = "exec spMultiAuditRepByDate1 @ip, @to, @from, @inprcode";
            System.Data.Common.DbCommand oDbCommand = oSqlDatabase.GetSqlStringCommand(SourceIPQuery);
            // A null IP is sent as an empty string rather than as a database NULL.
            oSqlDatabase.AddInParameter(oDbCommand, "@ip", DbType.String, ip ?? "");
            // Both dates are sent as text produced by DateTime.ToString, so their format follows
            // the current culture. Note that they are passed in to, from order.
            oSqlDatabase.AddInParameter(oDbCommand, "@to", DbType.String, to.ToString());
            oSqlDatabase.AddInParameter(oDbCommand, "@from", DbType.String, from.ToString());
            oSqlDatabase.AddInParameter(oDbCommand, "@inprcode", DbType.Int32, INPRCODE);
            oSqlDatabase.ExecuteNonQuery(oDbCommand);

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            RPT.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            RPT.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = RPT;
        }

        public void Periodic(int ID, string IP, DateTime dateFrom, DateTime dateTo)
        {

            // Unlike the other reports, this one sets the connection on every data source
            // connection and logs on every subreport, not only the first connection.
            ReportCompVulSinglMachNew Reportdoc = new Reports.ReportCompVulSinglMachNew();



            // The date range is widened to whole days before it is used by both the fromdt/todt
            // and FROMDATE/TODATE parameter pairs.
            DateTime DFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);
            DateTime TDate = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);


            Reportdoc.SetParameterValue("prdcode", ProductNo);
            Reportdoc.SetParameterValue("ipadds", IP);
            Reportdoc.SetParameterValue("fromdt", DFrom);
            Reportdoc.SetParameterValue("todt", TDate);
            Reportdoc.SetParameterValue("descrip", Description);
            Reportdoc.SetParameterValue("pintProductNo", ProductNo);
            Reportdoc.SetParameterValue("pstrIPAddress", IP);
            Reportdoc.SetParameterValue("FROMDATE", DFrom);
            Reportdoc.SetParameterValue("TODATE", TDate);

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            // Loops over all connections, because a report with more than one data source would
            // otherwise keep an unset connection.
            for (int i = 0; i < Reportdoc.DataSourceConnections.Count; i++)
            {
                Reportdoc.DataSourceConnections[i].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            }
            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            // Each subreport is given the server, catalog and credentials directly, so subreport
            // tables also read from the local instance.
            for (int i = 0; i < Reportdoc.Subreports.Count; i++)
            {
                Reportdoc.Subreports[i].SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password, Hostname + @"\SADATABASE", "SA", true);
            }

            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;


        }

        public void initReportExecutiveSummary(int ID)
        {

            // The audit ID is passed as pintauditcode and Description as descrip. The connection
            // uses the usual localhost-then-host-name sequence.
            rptExecutiveSummry1New Reportdoc = new Reports.rptExecutiveSummry1New();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");


            Reportdoc.SetParameterValue("pintauditcode", ID);
            Reportdoc.SetParameterValue("descrip", Description);
            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;
        }

        public void initReportTop20Vulnr(int ID, string High, string Low, string Medium, string Information ,string username,string compname)
        {
            // The four severity counts arrive as strings and are passed through unchanged,
            // together with the user and computer names supplied by the caller.
            rptTop20Vulnr2New Reportdoc = new Reports.rptTop20Vulnr2New();

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username,
                           DataAccessConnection.Password,
                           "localhost\\SADATABASE",
                           "SA");

            Reportdoc.SetParameterValue("AudCode", ID);
            
            Reportdoc.SetParameterValue("high", High);
            Reportdoc.SetParameterValue("medium", Medium);
            Reportdoc.SetParameterValue("low", Low);
            Reportdoc.SetParameterValue("info", Information);
            Reportdoc.SetParameterValue("username", username);
            Reportdoc.SetParameterValue("compname", compname);

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.Refresh();
            Rv1.ReportSource = Reportdoc;
        }

        #region "New Discovery Report"

        public void SqlServerReportDiscovery(string Date)
        {

            rptSqlServerDiscovery1 Reportdoc = new Reports.rptSqlServerDiscovery1();
            // pstrDateTime is always empty here. Only pstrDate carries the caller's value.
            Reportdoc.SetParameterValue("pstrDateTime", "");
            Reportdoc.SetParameterValue("pstrDate", Date);
            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = Reportdoc;
        }

        public void SqlServerReportDiscoveryDetails()
        {

            // Takes no parameters, so the report shows whatever its query returns from the local
            // instance.
            rptSqlServerDiscoveryDetails1 Reportdoc = new Reports.rptSqlServerDiscoveryDetails1();

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            Reportdoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);

            Reportdoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = Reportdoc;
        }
        #endregion

        public void OraEventViewerReport()
        {

            // The event viewer reports in this group all follow the same pattern: connection at
            // index 0, credentials, then assignment to the viewer, with no parameters.
            OraReport RepDoc = new OraReport();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;

        }

        public void SqlEventViewerReport()
        {
            // This one refreshes the new document before its connection is set, unlike the other
            // event viewer reports.
            SqlReport RepDoc = new SqlReport();

            String Hostname = Dns.GetHostName();
            RepDoc.Refresh();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;

        }

        public void WinEventViewerReport()
        {
            WinReport RepDoc = new WinReport();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;

        }

        public void SoftwareReport()
        {
            // Same connection and display steps as the event viewer reports, with no parameters.
            SoftInventory RepDoc = new SoftInventory();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;

        }
        public void DeviceReport()
        {
            // Same pattern as SoftwareReport, using the device inventory document.
            DeviceInventory RepDoc = new DeviceInventory();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);
            Rv1.ReportSource = RepDoc;

        }
        #region "Report Template 1 columns simple list"
        public void Report_1Column(string Text, string ReportName, string Col1)
        {

            // The column caption, report title and formula text come from the caller. The rows
            // come through the report's own connection to the local instance.
            rpt_1_Column RepDoc = new rpt_1_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("Col1", Col1);
            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template tree list"
        public void Report_TreeColumn(string Text, string ReportName)
        {

            // Receives only a title and formula text. Column captions are not passed to this
            // template.
            rpt_Tree_Column RepDoc = new rpt_Tree_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 2 columns simple list"
        public void Report_2Column(string Text, string ReportName, string Col1, string Col2)
        {

            // Two captions plus the title and formula text. Named parameters make the order of
            // these calls irrelevant.
            rpt_2_Column RepDoc = new rpt_2_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("Col1", Col1);
            RepDoc.SetParameterValue("Col2", Col2);
            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 3 columns simple list"
        public void Report_3Column(string Text, string ReportName, string Col1, string Col2, string Col3)
        {

            // The same pattern as the two-column template, with a third caption.
            rpt_3_Column RepDoc = new rpt_3_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("Col1", Col1);
            RepDoc.SetParameterValue("Col2", Col2);
            RepDoc.SetParameterValue("Col3", Col3);
            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 4 columns simple list"
        public void Report_4Column(string Text, string ReportName, string Col1, string Col2, string Col3, string Col4)
        {

            // Col4 is set after the title and formula, which does not matter because each
            // parameter is addressed by name.
            rpt_4_Column RepDoc = new rpt_4_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("Col1", Col1);
            RepDoc.SetParameterValue("Col2", Col2);
            RepDoc.SetParameterValue("Col3", Col3);
            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            RepDoc.SetParameterValue("Col4", Col4);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 5 columns simple list"
        public void Report_5Column(string Text, string ReportName, string Col1, string Col2, string Col3, string Col4, string Col5)
        {

            // The same pattern with five captions.
            rpt_5_Column RepDoc = new rpt_5_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("parReportName", ReportName);
            RepDoc.SetParameterValue("ParmFormulaValue", Text);
            RepDoc.SetParameterValue("Col1", Col1);
            RepDoc.SetParameterValue("Col2", Col2);
            RepDoc.SetParameterValue("Col3", Col3);
            RepDoc.SetParameterValue("Col4", Col4);
            RepDoc.SetParameterValue("Col5", Col5);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 6 columns simple list"
        public void Report_6Column(string ParameterText)
        {

            // Only the formula text is passed. Captions and title are whatever the template itself
            // contains.
            rpt_6_Column RepDoc = new rpt_6_Column();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("ParmFormulaValue", ParameterText);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        #region "Report Template 6 columns simple list"
        public void Report_6ColumnParam(string ParameterText, string ReportName, string col1, string col2, string col3, string col4, string col5, string col6)
        {

            // The parameter variant of the six-column template. Its parameter names are lower-case
            // col1 to col6 and reportname, so they differ in case from the other templates.
            rpt_6_ColumnParam RepDoc = new rpt_6_ColumnParam();

            String Hostname = Dns.GetHostName();
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            RepDoc.SetParameterValue("ParmFormulaValue", ParameterText);
            RepDoc.SetParameterValue("col1", col1);
            RepDoc.SetParameterValue("col2", col2);
            RepDoc.SetParameterValue("col3", col3);
            RepDoc.SetParameterValue("col4", col4);
            RepDoc.SetParameterValue("col5", col5);
            RepDoc.SetParameterValue("col6", col6);
            RepDoc.SetParameterValue("reportname", ReportName);
            Rv1.ReportSource = RepDoc;

        }
        #endregion

        public void IpCalReport(ArrayList lst)
        {

            IpCalReport RepDoc = new IpCalReport();

            // lst must hold at least fifteen entries in a fixed order. For example, index 0 is the
            // IP address, 3 the network address and 14 the netmask. A shorter list throws
            // ArgumentOutOfRangeException before any connection is set, and nothing catches it
            // here.
            RepDoc.SetParameterValue("ipaddress", lst[0].ToString());
            RepDoc.SetParameterValue("netclass", lst[1].ToString());
            RepDoc.SetParameterValue("subnetmask", lst[2].ToString());

            RepDoc.SetParameterValue("Networkaddress", lst[3].ToString());
            RepDoc.SetParameterValue("brodcast", lst[4].ToString());
            RepDoc.SetParameterValue("range", lst[5].ToString());
            RepDoc.SetParameterValue("totalhost", lst[6].ToString());
            RepDoc.SetParameterValue("netmaskbits", lst[7].ToString());
            RepDoc.SetParameterValue("hostmaskbits", lst[8].ToString());
            RepDoc.SetParameterValue("wildcardmask", lst[9].ToString());
            RepDoc.SetParameterValue("Startvalue", lst[10].ToString());
            RepDoc.SetParameterValue("networkip", lst[11].ToString());
            RepDoc.SetParameterValue("broadcastip", lst[12].ToString());
            RepDoc.SetParameterValue("endvalue", lst[13].ToString());
            RepDoc.SetParameterValue("netmask", lst[14].ToString());

            //***************************************************
            // Connectoion ID Password for thr wrapper dataset.
            //***************************************************
            String Hostname = Dns.GetHostName();
            // The connection is set after the parameters. Since every value passed here is a
            // parameter, the order of these steps makes no difference.
            RepDoc.DataSourceConnections[0].SetConnection(Hostname + @"\SADATABASE", "SA", DataAccessConnection.Username, DataAccessConnection.Password);
            RepDoc.SetDatabaseLogon(DataAccessConnection.Username, DataAccessConnection.Password);

            Rv1.ReportSource = RepDoc;

        }
        #endregion
        #region "Backup of cisco config filers Report"

        public void Report_CiscoConfigBackup(ListView oListView)
        {
            try
            {
                DataTable odatatable = new DataTable();
                odatatable.Columns.Add("chRouter");
                odatatable.Columns.Add("chStatus");
                odatatable.Columns.Add("chFileName");
                odatatable.Columns.Add("chFilePath");
                odatatable.Columns.Add("chTimeofSave");
                odatatable.AcceptChanges();
                foreach (ListViewItem item in oListView.Items)
                {
                    DataRow odatarow = odatatable.NewRow();
                    odatarow["chRouter"] = item.SubItems[0].Text;
                    odatarow["chStatus"] = item.SubItems[1].Text;
                    odatarow["chFileName"] = item.SubItems[2].Text;
                    odatarow["chFilePath"] = item.SubItems[3].Text;
                    odatarow["chTimeofSave"] = item.SubItems[4].Text;

                    odatatable.Rows.Add(odatarow);
                    odatatable.AcceptChanges();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion


        #endregion

        private void ReportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the form's reference to the document it was given when the window closes.
            RepDoc = null;
        }

        public void LoadReportView()
        {
            // Check If Vulnerability Report By Audit ID to be displayed
            if (FromDate == Convert.ToDateTime("1/1/1"))
            {
                // The per-audit path is taken only when FromDate equals the fixed sentinel date.
                // Any other FromDate, including one set by the three-argument constructor, leads
                // to the date-range load.
                this.LoadVulnerabilityReportByAuditID();
            }

            // Note :- Else Condition is only for Date wise search
            else
            {
                this.LoadVulnerabilityReportByDate();
            }
        }

        private void LoadVulnerabilityReportByAuditID()
        {
            // RepDoc is a public field that the caller must assign before this runs, because the
            // method binds data into it and does not create it.
            UDTResult oUDTResult = new UDTResult();
            try
            {
                Report oReport = new Report();

                oUDTResult = oReport.VulnerabilityReportByAuditID(AuditId);
                // The table is bound only when RetVal equals 2000. Any other value leaves RepDoc
                // without data and shows no message.
                if (oUDTResult.RetVal == 2000)
                {
                    RepDoc.SetDataSource(oUDTResult.DataTable);
                    RepDoc.SetDataSource(oUDTResult.DataTable);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception has occured while loading audit list from database :: Exception :: " + ex.ToString(), "Audit List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether loading succeeded, failed or was skipped, so the listener hears
                // about completion in every case.
                moNotifyThreadFinish();
            }
        }
        private void mfUpdaterv(UDTResult oUDTResult, ReportDocument Reportdoc)
        {
            // When called from a worker thread, the method calls itself again through Invoke on
            // the viewer's owning thread. The second pass then takes the else branch.
            if (Rv1.InvokeRequired)
            {
                Rv1.Invoke(new UpdateRv(mfUpdaterv), new object[] { oUDTResult, Reportdoc });
            }
            else
            {
                // Binds data into RepDoc rather than into the Reportdoc argument, so the caller
                // must have set RepDoc.
                RepDoc.SetDataSource(oUDTResult.DataTable);
                RepDoc.SetDataSource(oUDTResult.DataTable);
            }
        }

        private void LoadVulnerabilityReportByDate()
        {
     
            UDTResult oUDTResult = new UDTResult();
            try
            {
                Report oReport = new Report();

                // The same Report call as the per-audit path, with the date range added. A RetVal
                // other than 2000 again skips the binding.
                oUDTResult = oReport.VulnerabilityReportByAuditID(AuditId, FromDate, ToDate);
                if (oUDTResult.RetVal == 2000)
                {
                    RepDoc.SetDataSource(oUDTResult.DataTable);
                    // Repsummry must be assigned as well as RepDoc, because both receive the same
                    // table.
                    Repsummry.SetDataSource(oUDTResult.DataTable);
                    RepDoc.SetDataSource(oUDTResult.DataTable);
                    // Unlike the per-audit path, this path also puts RepDoc on the viewer and does
                    // not call the finish notification.
                    Rv1.ReportSource = RepDoc;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception has occured while loading audit list from database :: Exception :: " + ex.ToString(), "Audit List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //CRYSTAL REPORT VARIABLES

        public ReportDocument RepDoc;
        /// <summary>
        /// Bound only by LoadVulnerabilityReportByDate, which receives the same data table as
        /// RepDoc.
        /// </summary>
        public ReportDocument Repsummry;
        public ReportDocument Repsummry2;
        public ReportDocument Repsummry3;
        public ReportDocument Repsummry4;
        public ReportDocument Repsummry5;

        private void exportByType_Click(object sender, EventArgs e)
        {
            ExportSetup();
        }

        private void ExportSetup()
        {
            // All output goes to this fixed folder, which is created first if it does not exist.
            string path = @"C:\Exported\";
            try
            {
                if (!System.IO.Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                // These objects are stored in the fields that ConfigureExportToPdf later reuses.
                diskFileOpt = new DiskFileDestinationOptions();
                myExportOptions = new ExportOptions();
                PdfRtfWordFormatOptions pdfFormatOpts = new PdfRtfWordFormatOptions();
                HTMLFormatOptions htmlFormatOpts = new HTMLFormatOptions();
                
                // The HTML options are filled in, set to pages 1 to 3 with a page navigator and
                // separate page files.
                htmlFormatOpts.HTMLBaseFolderName = path + "Html40Folder";
                htmlFormatOpts.HTMLFileName = "html40.html";
                htmlFormatOpts.HTMLEnableSeparatedPages = true;
                htmlFormatOpts.HTMLHasPageNavigator = true;
                htmlFormatOpts.FirstPageNumber = 1;
                htmlFormatOpts.LastPageNumber = 3;

                // Sets disk output and PDF format on the field options, pointing at a test3.pdf
                // file in the folder.
                myExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                myExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;

                DiskFileDestinationOptions destOptions = new DiskFileDestinationOptions();
                destOptions.DiskFileName = path + "test3.pdf";
                myExportOptions.ExportDestinationOptions = destOptions;
                // Works on report1, which ScheduledAudit sets only for non-Windows, non-Cisco
                // products. Any exception on the way is shown in a message box.
                report1.ReportOptions.EnableSaveDataWithReport = true;
                report1.Export();
                // Writes a PDF of report1 to a file named "eee" in the folder, with no extension
                // added.
                report1.ExportToDisk(ExportFormatType.PortableDocFormat, path + "eee");

                myExportOptions.FormatOptions = null; 

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// exportPath is joined directly to the file name, so it must end with a path separator.
        /// For example, a folder path ending in a backslash gives that folder plus PortableDoc.pdf.
        /// </summary>
        private void ConfigureExportToPdf(string exportPath)
        {
            myExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
            diskFileOpt.DiskFileName = exportPath + @"PortableDoc.pdf";
            myExportOptions.ExportDestinationOptions = diskFileOpt;
            // Exports report1 with the reused options. Any exception propagates to the caller
            // because there is no catch here.
            report1.Export(myExportOptions);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which clears RepDoc before the form goes away.
            Close();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Export menu item only shows this information box. No report is exported from the
            // menu.
            MessageBox.Show("This is an Evaluation version. Please contact NORTHWIND LABS INC. for more details.",
                "Restriction", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
