/*
 * Each member rereads the SADATABASE connection string from the .config. GetSqlDatabaseConnection
 * builds a new SqlDatabase on it, and Username and Password parse it with a
 * DbConnectionStringBuilder to return its User ID or Password value.
 */
using System;
using System.Configuration;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace WelnoRel.SAMS.Common
{
	/// <summary>
	/// The SA database, from the connection string named SADATABASE in the program's .config.
	/// </summary>
	public class DataAccessConnection
	{
		private static string ConnectionString
		{
			// With no SADATABASE entry the indexer gives null, and this line throws
			// NullReferenceException.
			get { return ConfigurationManager.ConnectionStrings["SADATABASE"].ConnectionString; }
		}

		public static string Username
		{
			get { return ConnectionStringPart("User ID"); }
		}

		public static string Password
		{
			get { return ConnectionStringPart("Password"); }
		}

		public static SqlDatabase GetSqlDatabaseConnection()
		{
			return new SqlDatabase(ConnectionString);
		}

		private static string ConnectionStringPart(string key)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConnectionString;
			return Convert.ToString(builder[key]);
		}
	}
}
