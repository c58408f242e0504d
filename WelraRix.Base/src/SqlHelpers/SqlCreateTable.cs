/*
 * Builds a CREATE TABLE statement for SQL Server Compact from fields added in order, plus a SELECT
 * over the same table from a column list kept alongside.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;

namespace WelraRix.Base.SqlHelpers{
	public class SqlCreateTable{
		private string _tableName = "";
		private List<string> _fields = new List<string>();

		private List<string> _fields2 = new List<string>();

		public SqlCreateTable(string tableName)
		{
			this._tableName = tableName;
		}

		public void AddField (string fieldName, string dbType)
		{
			// The type is lowered first, so any spelling containing varchar, such as VarChar(50)
			// or nvarchar(10), becomes NVARCHAR(4000); smalldatetime becomes datetime, and other
			// types keep their lowered text.
			string lowerDbType = dbType.ToLower();
			if (lowerDbType.Contains("varchar")) { lowerDbType = "NVARCHAR(4000)"; }
			lowerDbType = lowerDbType.Replace("smalldatetime", "datetime");
			this._fields.Add(String.Format("[{0}] {1}", fieldName, lowerDbType));
			this._fields2.Add(String.Format("[{0}]", fieldName));
		}

		public void AddPrimaryKey (string fieldName)
		{
			// The key is an int identity whose values start at 1000 and step by 1, with a
			// constraint named PK_ followed by the table name.
			this.AddField(fieldName, string.Format("int IDENTITY (1000,1) NOT NULL CONSTRAINT [PK_{0}] PRIMARY KEY", this._tableName));
		}

		public void AddRowVersion (string fieldName)
		{
			this.AddField(fieldName, "bigint");
			this._fields2.Add(fieldName);
		}

		public override string ToString()
		{
			string colSpecs = String.Join(",\r\n", this._fields.ToArray());
			return String.Format("CREATE TABLE [{0}] ({1})", this._tableName, colSpecs);
		}

		public string SelectQuery()
		{
			string fields = String.Join(",\r\n", this._fields2.ToArray());
			return String.Format(String.Format("SELECT {0} FROM {1}", fields, this._tableName));
		}
	}
}
