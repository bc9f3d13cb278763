/*
 * Two static helpers on the SA database, each with its own connection. GetData runs the query text
 * it is given and flattens the first column of every row into one string. InsertData overwrites
 * rpthdr with a single row of twelve header strings.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using WelnoRel.SAMS.Common;

namespace WelnoRel.SAMS.REPORTS
{
	/// <summary>
	/// The report data that ScheduledAudit reads and stores.
	/// </summary>
	public class frmReportWizard
	{
		/// <summary>
		/// The query's values as text, several rows joined with ", ".
		/// </summary>
		public static string GetData(string query)
		{
			SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
			DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(query);
			List<string> values = new List<string>();
			using (lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection())
			{
				lobjDbCommand.Connection.Open();
				using (DbDataReader reader = lobjDbCommand.ExecuteReader())
				{
					// Only column 0 is read. Rows A and B give "A, B", no rows give an empty
					// string, and a NULL becomes an empty item.
					while (reader.Read())
						values.Add(reader[0].ToString());
				}
			}
			return string.Join(", ", values);
		}

		/// <summary>
		/// Stores the header row the audit report prints, replacing the last one.
		/// </summary>
		public static void InsertData(string title, string subtitle, string label1, string value1, string label2, string value2,
		                              string label3, string value3, string label4, string value4, string label5, string value5)
		{
			// The array order fixes the mapping: header[i] goes to @p{i}, which fills vchdr{i+1},
			// so title lands in vchdr1 and value5 in vchdr12.
			string[] header = { title, subtitle, label1, value1, label2, value2, label3, value3, label4, value4, label5, value5 };
			// The delete and the insert run as one batch, so after a successful call rpthdr holds
			// just the new row.
			string lstrQuery = "Delete from rpthdr; Insert into rpthdr(vchdr1,vchdr2,vchdr3,vchdr4,vchdr5,vchdr6,vchdr7,vchdr8,vchdr9,vchdr10,vchdr11,vchdr12)" +
			                   " Values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11)";
			SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
			DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
			for (int i = 0; i < header.Length; i++)
				lobjSqlDatabase.AddInParameter(lobjDbCommand, "@p" + i.ToString(), DbType.String, header[i]);
			lobjSqlDatabase.ExecuteNonQuery(lobjDbCommand);
		}
	}
}
