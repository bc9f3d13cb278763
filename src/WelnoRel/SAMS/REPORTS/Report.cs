/*
 * Passes vulnerability report requests straight to ReportN. Both overloads build a new ReportN per
 * call and return its GetVulnerabilityReportByAuditID result, one with a from/to date range and
 * one without.
 */
using System;
using WelnoRel.SAMS.UDT;

namespace WelnoRel.SAMS.REPORTS
{
	/// <summary>
	/// Summary description for Report.
	/// </summary>
	public class Report
	{
		public Report()
		{
			
		}
		
		public UDTResult VulnerabilityReportByAuditID(int riPRCODE,DateTime fdate,DateTime tdate)
		{
			UDTResult udtResult=null;

			try
			{
				ReportN objReports=new ReportN();

				udtResult=objReports.GetVulnerabilityReportByAuditID(riPRCODE,fdate,tdate);
			}
			catch(Exception err)
			{
				// The caught exception object is thrown again, so callers get ReportN's error
				// type.
				throw err;
			}
			finally
			{

			}
			return udtResult;
		}

		public UDTResult VulnerabilityReportByAuditID(int riPRCODE)
		{
			UDTResult udtResult=null;

			try
			{
				ReportN objReports=new ReportN();

				udtResult=objReports.GetVulnerabilityReportByAuditID(riPRCODE);
			}
			catch(Exception err)
			{
				throw err;
			}
			finally
			{

			}
			return udtResult;
		}
	}
}
