/*
 * Helpers for a SQL Server Compact database: listing its tables, replacing a table's rows with
 * those of a DataTable, and summing a table's writetime column into one number.
 * SetTableDataFromDataset opens its own connection, deletes all existing rows, then inserts each
 * DataRow with IDENTITY_INSERT switched on around the insert so stored key values are kept. A
 * byte[] writetime value is reversed and read as an Int64 before it is stored. TableDataSignature
 * needs its caller's connection already open.
 */
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;

namespace WelraRix.App.Cache {
    static class SqlCeHelper {
        /// <summary>
        /// Returns every name in information_schema.tables in the order the query gives; Fill opens
        /// and closes the connection itself if it is closed.
        /// </summary>
        public static List<String> TableList(SqlCeConnection connection) {

            List<String> tableList = new List<string>();
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("SELECT table_name FROM information_schema.tables", connection));
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            foreach (DataRow table in dataSet.Tables[0].Rows) {
                String tableName = table["table_name"].ToString();
                tableList.Add(tableName);
            }
            return tableList;
        }

        /// <summary>
        /// Sets the data in a SQLCompact or LocalDB database
        /// </summary>
        public static void SetTableDataFromDataset(string connectionString, DataTable dt) {
            // Only the "dbo." prefix is removed, e.g. dbo.Customer becomes Customer; the name then
            // goes into the SQL text as it is.
            string tableName = dt.TableName.Replace("dbo.", "");
            string sql = "Insert Into " + tableName + " ";
            string columns = "(";
            string values = "(";
            foreach (DataColumn dt_column in dt.Columns) {
                columns += "[" + dt_column.ColumnName + "], ";
                values += "@" + dt_column.ColumnName + ", ";
            }
            // Example: columns ID and Name give Insert Into Customer ([ID], [Name]) Values (@ID,
            // @Name), as LastIndexOf trims the trailing ", "; a DataTable with no columns has no
            // comma, so Substring throws.
            sql = sql + columns.Substring(0, columns.LastIndexOf(',')) + ")";
            sql = sql + " Values " + values.Substring(0, values.LastIndexOf(',')) + ")";
            using (SqlCeConnection SQLConn = new SqlCeConnection(connectionString)) {
                SQLConn.Open();
                DbCommand cmd = SQLConn.CreateCommand();
                // truncate table:
                cmd.CommandText = "DELETE FROM " + tableName;
                // All existing rows go first, so afterwards the table holds only dt's rows.
                cmd.ExecuteNonQuery();

                // identity columns need to be set manually: SQLCompact only
                SqlCeCommand setIdentityOn = SQLConn.CreateCommand();
                setIdentityOn.CommandText = "SET IDENTITY_INSERT " + tableName + " ON";
                SqlCeCommand setIdentityOff = SQLConn.CreateCommand();
                setIdentityOff.CommandText = "SET IDENTITY_INSERT " + tableName + " OFF";

                // Each row gets its own command, with parameters named after the columns, run
                // between the ON and OFF commands built above; all of them share SQLConn.
                foreach (DataRow dRow in dt.Rows) {
                    using (SqlCeCommand insertCmd = new SqlCeCommand(sql, SQLConn)) {
                        foreach (DataColumn column in dt.Columns) {
                            if (column.ColumnName.ToLower().Equals("writetime")) {

                                // The bytes are reversed before BitConverter reads them, so a
                                // value stored most significant byte first reads correctly on a
                                // little-endian machine, e.g. 00 00 00 00 00 00 01 00 gives 256;
                                // fewer than 8 bytes makes BitConverter throw.
                                Int64 writeTime = BitConverter.ToInt64(ReverseBytes(dRow[column.ColumnName] as byte[]), 0);

                                SqlCeParameter parameter = new SqlCeParameter("@" + column.ColumnName, writeTime);
                                insertCmd.Parameters.Add(parameter);
                            }else {
                                object val = dRow[column.ColumnName];
                                if (column.DataType.Equals(typeof(Boolean))) {
                                    // Booleans go in as 1 or 0; a DBNull value in a boolean column
                                    // is passed on as DBNull.
                                    object transformat = (val == DBNull.Value) ? (object)DBNull.Value : (((bool)val == true) ? 1 : 0);
                                    SqlCeParameter parameter = new SqlCeParameter("@" + column.ColumnName, transformat);
                                    insertCmd.Parameters.Add(parameter);
                                }
                                else {
                                    // Other values, DBNull included, go in unchanged.
                                    SqlCeParameter parameter = new SqlCeParameter("@" + column.ColumnName, val);
                                    insertCmd.Parameters.Add(parameter);
                                }
                            }
                            
                        }
                        // IDENTITY_INSERT is on only for this one insert, so an identity column
                        // takes its value from dt rather than generating one.
                        setIdentityOn.ExecuteNonQuery();
                        insertCmd.ExecuteNonQuery();
                        setIdentityOff.ExecuteNonQuery();
                    }
                }  
                SQLConn.Close();
            }
        }

        /// <summary>
        /// Reverses the array in place and returns that same array, so the caller's bytes, here the
        /// row's writetime value, change too; {1,2,3} becomes {3,2,1}, and the middle byte of an
        /// odd length stays put.
        /// </summary>
        public static byte[] ReverseBytes(byte[] inArray) {
            byte temp;
            int highCtr = inArray.Length - 1;
            for (int ctr = 0; ctr < inArray.Length / 2; ctr++) {
                temp = inArray[ctr];
                inArray[ctr] = inArray[highCtr];
                inArray[highCtr] = temp;
                highCtr -= 1;
            }
            return inArray;
        }

        /// <summary>
        /// Adds up writetime over the whole table; for an empty table SUM is NULL and 0 is
        /// returned. The sum changes when any writetime changes, unless the changes cancel out. The
        /// table name goes into the SQL text as it is.
        /// </summary>
        public static Int64 TableDataSignature(SqlCeConnection clientConn, string tableName)
        {
            Int64 signature = 0;

            string sql = "select SUM(writetime) AS Signature from " + tableName;

            SqlCeCommand cmd = clientConn.CreateCommand();
            cmd.CommandText = sql;
            using (SqlCeDataReader reader = cmd.ExecuteReader())
            {
                reader.Read();

                if (!reader.IsDBNull(0))
                {
                    signature = reader.GetInt64(0);
                }
            }

            return signature;
        }
    }
}
