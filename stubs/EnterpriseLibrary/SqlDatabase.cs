// Stand-in for Enterprise Library Data's SqlDatabase over SQL Server, neither of which can be had
// here: it hands the given T-SQL on to MariaDB through MySqlConnector, as written but for the two
// forms MariaDB lacks, a drop-if-exists batch and exec.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	public class SqlDatabase
	{
		private readonly string connectionString;

		public SqlDatabase(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public DbConnection CreateConnection()
		{
			return new MySqlConnection(connectionString);
		}

		public DbCommand GetSqlStringCommand(string query)
		{
			query = Regex.Replace(query, @"IF EXISTS \(SELECT \[NAME\] FROM sys\.all_Objects WHERE NAME = '\w+' AND \[TYPE\] = 'U'\) BEGIN DROP TABLE (\w+) END", "DROP TABLE IF EXISTS $1;", RegexOptions.IgnoreCase);
			query = Regex.Replace(query, @"^\s*exec\s+(\w+)\s+(.*)$", "CALL $1($2)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return new MySqlCommand(query);
		}

		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Value = value;
			command.Parameters.Add(parameter);
		}

		public DbDataAdapter GetDataAdapter()
		{
			return new MySqlDataAdapter();
		}

		public int ExecuteNonQuery(DbCommand command)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				return command.ExecuteNonQuery();
			}
		}
	}
}
