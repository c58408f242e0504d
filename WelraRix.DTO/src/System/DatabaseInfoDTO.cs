/*
 * Describes a database schema: a version string and a list of tables, each with its key and
 * row-version field names and a list of fields carrying type, foreign key and flag details. Every
 * list starts empty rather than null.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class DatabaseInfoDTO : AppBaseDTO
    {
        public string DatabaseVersion { set; get; }

        public List<TableInfo> TableInfoList { set; get; }

        public DatabaseInfoDTO()
        {
            TableInfoList = new List<DatabaseInfoDTO.TableInfo>();
        }

        public class TableInfo
        {
            public string TableName { set; get; }
            public string PrimaryKeyFieldName { set; get; }
            public string RowVersionFieldName { set; get; }

            public List<FieldInfo> FieldInfoList { set; get; }

            public TableInfo()
            {
                FieldInfoList = new List<DatabaseInfoDTO.FieldInfo>();
            }
        }

        public class FieldInfo
        {
            public string FieldName { set; get; }
            public string DbType { set; get; }

            public string ForeignKeyTable { set; get; }

            public string ForeignKeyTableFieldName { set; get; }

            /// <summary>
            /// IsPrimaryKey and IsVersion sit beside the table-level PrimaryKeyFieldName and
            /// RowVersionFieldName, and nothing here keeps the two in agreement.
            /// </summary>
            public bool IsPrimaryKey { set; get; }

            public bool IsVersion { set; get; }
        }
    }
}
