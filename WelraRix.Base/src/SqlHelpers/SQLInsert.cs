/*
 * Builds a parameterised INSERT for SQL Server Compact: FieldValue queues a bracketed column, its
 * value and a matching @pN placeholder, ToString joins them into the statement, and SqlCeCommand
 * loads that text and the values into a command.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;

namespace WelraRix.Base.SqlHelpers{
	public class SqlInsert{
		private string _tableName = "";
		private List<string> _fields = new List<string>();
		private List<string> _placeholders = new List<string>();
		private List<object> _params = new List<object>();

		public SqlInsert(string tableName)
		{
			this._tableName = tableName;
		}

		public void FieldValue(string fieldName, object value)
		{
			// A null value adds nothing, so the column is left out of the INSERT entirely.
			if (value != null)
			{
				fieldName = "[" + fieldName + "]";
				// The index is taken before adding, so placeholders follow call order and match
				// the names SqlCeCommand rebuilds from list positions; calls for A=1, B=null, C=2
				// give ([A],[C]) and (@p0,@p1).
				int p = this._params.Count();
				this._fields.Add(fieldName);
				this._params.Add(value);
				this._placeholders.Add("@p" + p.ToString());
			}
		}

		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			result.AppendFormat("INSERT INTO [{0}]", this._tableName).AppendLine();
			result.AppendFormat("({0})", String.Join(",", this._fields.ToArray())).AppendLine();
			result.AppendFormat("VALUES ({0})", String.Join(",", this._placeholders.ToArray())).AppendLine();
			return result.ToString();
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
