/*
 * Runs a SQL query on the session's direct connection string and returns the rows, either as a
 * named table inside a new DataSet or as a named DataTable. Fill opens the connection and the
 * using block disposes it, so each call works on its own connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace WelraRix.App.Helpers
{

	/// <summary>
    /// Another way to use SQL Script and Tables as a Dataset within DevExpress
    /// </summary>
	public static class SqlDatasetHelper
	{
		public static DataSet GetDataSet(string sql, string tableName)
		{

			var ds = new DataSet();
			using (var conn = new SqlConnection(App.Session.Settings.SqlDirectConStr))
			{
				var cmd = new SqlCommand(sql, conn);

				var adapter = new SqlDataAdapter() { SelectCommand = cmd };

				adapter.Fill(ds, tableName);
			}

			return ds;

		}

		public static DataTable GetDataTable(string sql, string tableName)
		{
			var dt = new DataTable(tableName);
			using (var conn = new SqlConnection(App.Session.Settings.SqlDirectConStr))
			{
				var cmd = new SqlCommand(sql, conn);

				var adapter = new SqlDataAdapter() { SelectCommand = cmd };

				adapter.Fill(dt);
			}

			return dt;

		}
	}
}
