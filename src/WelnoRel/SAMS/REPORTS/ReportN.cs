/*
 * Both GetVulnerabilityReportByAuditID overloads call GetVulnerabilityRows, which reads the vulnr
 * rows whose inaucode equals the given number into a new DataTable held by a UDTResult. The dated
 * overload also keeps only dtscan values in its range. The other passes nulls, so no date limit
 * applies.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using WelnoRel.SAMS.Common;
using WelnoRel.SAMS.UDT;

namespace WelnoRel.SAMS.REPORTS
{
	/// <summary>
	/// Reads the vulnerability rows of an audit for Report.
	/// </summary>
	public class ReportN
	{
		public UDTResult GetVulnerabilityReportByAuditID(int riPRCODE)
		{
			return GetVulnerabilityRows(riPRCODE, null, null);
		}

		/// <summary>
		/// Only the rows scanned from fdate through tdate.
		/// </summary>
		public UDTResult GetVulnerabilityReportByAuditID(int riPRCODE, DateTime fdate, DateTime tdate)
		{
			return GetVulnerabilityRows(riPRCODE, fdate, tdate);
		}

		private UDTResult GetVulnerabilityRows(int riPRCODE, DateTime? fdate, DateTime? tdate)
		{
			string lstrQuery = "select inaucode, vcmcipid, vcvlname, vcrisk, dtscan from vulnr where inaucode=@code" +
			                   " and (@from is null or dtscan between @from and @to)";
			SqlDatabase lobjSqlDatabase = DataAccessConnection.GetSqlDatabaseConnection();
			DbCommand lobjDbCommand = lobjSqlDatabase.GetSqlStringCommand(lstrQuery);
			lobjSqlDatabase.AddInParameter(lobjDbCommand, "@code", DbType.Int32, riPRCODE);
			lobjSqlDatabase.AddInParameter(lobjDbCommand, "@from", DbType.DateTime, fdate);
			lobjSqlDatabase.AddInParameter(lobjDbCommand, "@to", DbType.DateTime, tdate);
			lobjDbCommand.Connection = lobjSqlDatabase.CreateConnection();
			DbDataAdapter lobjDataAdapter = lobjSqlDatabase.GetDataAdapter();
			lobjDataAdapter.SelectCommand = lobjDbCommand;

			UDTResult udtResult = new UDTResult();
			udtResult.DataTable = new DataTable();
			// Fill opens the closed connection and closes it again. A query error throws here, so
			// RetVal is reached only after the rows were read.
			lobjDataAdapter.Fill(udtResult.DataTable);
			udtResult.RetVal = 2000;
			return udtResult;
		}
	}
}
