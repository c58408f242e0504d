/*
 * Builds a parameterised UPDATE for one row chosen by an integer key: FieldValue queues
 * [field]=@pN pairs, ToString adds SET and WHERE, and SqlCeCommand loads the text and values into
 * a command.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;

namespace WelraRix.Base.SqlHelpers{
	public class SqlUpdate
	{
		private StringBuilder _sql = new StringBuilder();
		private string _whereClause = "";

		private List<string> _fields = new List<string>();
		private List<object> _params = new List<object>();

		public SqlUpdate(string tableName, string PrimaryKeyField, int primaryKeyValue)
		{
			this._sql.Append("UPDATE ").Append(tableName);
			// The key value goes into the statement text as an int, while field values travel as
			// parameters.
			this._whereClause = PrimaryKeyField + "=" + primaryKeyValue.ToString();
		}

		public void FieldValue(string fieldName, object value)
		{
			int p = this._params.Count;
			string field = "[" + fieldName + "]=@p" + p.ToString();
			this._fields.Add(field);
			// Unlike SqlInsert, a null is kept and sent as DBNull.Value, so the column is set to
			// NULL.
			if (value == null)
			{
				value = DBNull.Value;
			}
			this._params.Add(value);
		}

		public override string ToString()
		{
			// At least one FieldValue call is needed first, otherwise the SET list comes out
			// empty.
			string fields = String.Join(",", this._fields.ToArray());
			StringBuilder sql = new StringBuilder(this._sql.ToString());
			sql.Append(" SET ").Append(fields);
			sql.Append(" WHERE ").Append(this._whereClause);
			return sql.ToString();
		}

		public void SqlCeCommand(SqlCeCommand cmd)
		{
			cmd.CommandText = this.ToString();
			cmd.Parameters.Clear();
			for (int j = 0; j < this._params.Count; j++)
			{
				cmd.Parameters.Add("@p" + j.ToString(), this._params[j]);
			}
		}
	}
}
