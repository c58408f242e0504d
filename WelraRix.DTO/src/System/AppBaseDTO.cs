/*
 * Base for the application DTOs, adding user and tracking fields and a ServerDataChanges list of
 * TableDefinition entries. Each TableDefinition names a table, its key and row-version fields and
 * its field names. It also holds TableRowChange entries, each carrying an action, a key, a row
 * version and a value list. All three constructors create their lists empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
	public class AppBaseDTO : BaseDTO
	{
		#region constructors
		public AppBaseDTO()
		{
			ServerDataChanges = new List<TableDefinition>();
		}

		#endregion

		#region Property Definitions

		public int UserID { get; set; }

		public long ClientTrackingKey { get; set; }

		public long ServerTrackingKey { get; set; }

		public List<TableDefinition> ServerDataChanges { get; set; }
		public string SessionToken { get; set; }
		#endregion

		#region Enums

		/// <summary>
		/// Invalid is first, so it is 0, the value a TableRowChange's ChangeAction holds when never
		/// set.
		/// </summary>
		public enum DbAction
		{
			Invalid,
			Insert,
			Update,
			Delete
		}

		#endregion
		#region Inner Classes

		public class TableDefinition
		{
			public string TableName { get; set; }

			public string PrimaryKeyFieldName { get; set; }

			public string RowVersionFieldName { get; set; }

			public List<string> FieldNames { get; set; }

			public List<TableRowChange> Changes { get; set; }

			#region constructors
			public TableDefinition()
			{
				FieldNames = new List<string>();
				Changes = new List<TableRowChange>();
			}

			#endregion
		}

		public class TableRowChange
		{
			public DbAction ChangeAction { get; set; }

			public int PrimaryKey { get; set; }

			public List<object> Values { get; set; }

			public long RowVersion { get; set; }

			#region constructors
			public TableRowChange()
			{
				Values = new List<object>();
			}

			#endregion
		}

		#endregion
	}
}
