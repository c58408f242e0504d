using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using WelraRix.Components.Classes;
using WelraRix.Components.Interfaces;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.DTO.System;
using WelraRix.Server.Database;

namespace WelraRix.App.Cache
{
    /// <summary>
    /// The session's local copy of the server tables the client reads often (CacheDb, in the
    /// file CacheDbFileNamePath). Changes made on the client are queued (SaveObjectChange,
    /// SaveDataTableChanges) and sent by PushChangesToServer; what changed on the server comes
    /// back by its tracking key (UpdateCache, and any reply that carries ServerDataChanges).
    /// </summary>
    internal class App_Cache : IDisposable, IDataController
    {
        private readonly Dictionary<int, int> _keyTranslations = new Dictionary<int, int>();
        private string _lastFunctionExecuted;
        private readonly List<DatabaseChangeDTO.ClientDataChange> _pendingChanges = new List<DatabaseChangeDTO.ClientDataChange>();
        private readonly HashSet<int> _insertedKeys = new HashSet<int>();
        private readonly List<CacheLogItem> _logItems = new List<CacheLogItem>();
        private int _temporaryKey;
        private int _logItemCount;

        public App_Cache(string ibisServerCode)
        {
            CacheDbFileNamePath = Path.Combine(App.Root.CachePath, ibisServerCode + ".sdf");
            CeDbLocal = new SqlCeConnection("Data Source=" + CacheDbFileNamePath);
            DB = new CacheDb(CeDbLocal);
        }

        public string CacheDbFileNamePath { get; private set; }

        /// <summary>
        /// The connection to the cache file, shared by DB and LocalDB.
        /// </summary>
        public SqlCeConnection CeDbLocal { get; private set; }

        public CacheDb DB { get; private set; }

        /// <summary>
        /// A key for a row made on the client before the server gives it its own: -1, -2, ...
        /// </summary>
        public int NextTemporaryKey
        {
            get
            {
                int key = Interlocked.Decrement(ref _temporaryKey);
                lock (_insertedKeys)
                {
                    _insertedKeys.Add(key);
                }
                return key;
            }
        }

        /// <summary>
        /// The server's tracking key the cache is up to (CacheInfo.TrackingKey), 0 for none.
        /// </summary>
        private long TrackingKey
        {
            get
            {
                if (!File.Exists(CacheDbFileNamePath))
                {
                    return 0;
                }
                // A connection of its own: requests on other threads read this too.
                using (var connection = new SqlCeConnection(CeDbLocal.ConnectionString))
                using (var command = new SqlCeCommand("SELECT [TrackingKey] FROM [CacheInfo]", connection))
                {
                    connection.Open();
                    object value = command.ExecuteScalar();
                    return value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value);
                }
            }
        }

        /// <summary>
        /// Tells the server how far the cache is, so its reply can carry the changes since.
        /// </summary>
        public AppBaseDTO PopulateAppDTO(AppBaseDTO dto)
        {
            dto.ClientTrackingKey = TrackingKey;
            return dto;
        }

        #region Changes from the server
        /// <summary>
        /// Brings the cache up to the server: built anew (schema and all rows) when rebuild is set
        /// or there is no cache file, else the changes since its tracking key.
        /// </summary>
        public void UpdateCache(bool rebuild)
        {
            var logItem = new CacheLogItem(rebuild ? "UpdateCache (rebuild)" : "UpdateCache");
            if (rebuild || !File.Exists(CacheDbFileNamePath))
            {
                BuildCache();
            }
            else
            {
                var dto = (DatabaseChangeDTO)App.Communication.PopulateAppDTO(new DatabaseChangeDTO());
                // The reply's ServerDataChanges are written into the cache as it arrives.
                App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetCacheChanges, true, true);
            }
            logItem.RecordTimeTaken();
            AddLogItem(logItem);
        }

        private void BuildCache()
        {
            var schemaDTO = (DatabaseInfoDTO)App.Communication.PopulateAppDTO(new DatabaseInfoDTO());
            schemaDTO = (DatabaseInfoDTO)App.Communication.DoAppRequest(schemaDTO, AppRoutes.NxSystem_GetCacheSchema, true, true).ResponseDTO;

            DB.Dispose();
            CeDbLocal.Close();
            if (File.Exists(CacheDbFileNamePath))
            {
                File.Delete(CacheDbFileNamePath);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(CacheDbFileNamePath));
            using (var connection = OpenConnection())
            {
                Execute(connection, "CREATE TABLE [CacheInfo] ([PrimaryKey] int IDENTITY (1,1) NOT NULL PRIMARY KEY, [DatabaseVersion] nvarchar(4000), [CreationDateTime] datetime NOT NULL, [TrackingKey] bigint, [CreationURL] nvarchar(4000), [DbVerStamp] bigint)");
                foreach (var table in schemaDTO.TableInfoList)
                {
                    var columns = table.FieldInfoList.Select(f => $"[{f.FieldName}] {f.DbType}{(f.IsPrimaryKey ? " NOT NULL PRIMARY KEY" : "")}");
                    Execute(connection, $"CREATE TABLE [{table.TableName}] ({string.Join(", ", columns)})");
                }
            }

            foreach (var table in schemaDTO.TableInfoList)
            {
                var dataDTO = (TableDataDTO)App.Communication.PopulateAppDTO(new TableDataDTO());
                dataDTO.TableName = table.TableName;
                dataDTO = (TableDataDTO)App.Communication.DoAppRequest(dataDTO, AppRoutes.NxSystem_GetCacheTableData, true, true).ResponseDTO;
                if (dataDTO.TableData != null)
                {
                    dataDTO.TableData.TableName = table.TableName;
                    SqlCeHelper.SetTableDataFromDataset(CeDbLocal.ConnectionString, dataDTO.TableData);
                }
            }

            DB = new CacheDb(CeDbLocal);
            var info = new CacheInfo()
            {
                DatabaseVersion = schemaDTO.DatabaseVersion,
                CreationDateTime = DateTime.Now,
                TrackingKey = schemaDTO.ServerTrackingKey,
                CreationURL = App.Session.NxConnectionURL,
            };
            DB.CacheInfo.InsertOnSubmit(info);
            DB.SubmitChanges();
        }

        /// <summary>
        /// Writes the rows a server reply carries into the cache and moves its tracking key on.
        /// </summary>
        public void ApplyServerChanges(AppBaseDTO reply)
        {
            if (!File.Exists(CacheDbFileNamePath) || reply.ServerDataChanges == null)
            {
                return;
            }
            using (var connection = OpenConnection())
            {
                foreach (var table in reply.ServerDataChanges)
                {
                    foreach (var row in table.Changes)
                    {
                        bool write = row.ChangeAction == AppBaseDTO.DbAction.Insert || row.ChangeAction == AppBaseDTO.DbAction.Update;
                        var fields = new List<string>() { table.PrimaryKeyFieldName };
                        var values = new List<object>() { row.PrimaryKey };
                        if (write)
                        {
                            fields.AddRange(table.FieldNames.Where(p => p != table.PrimaryKeyFieldName));
                            values.AddRange(row.Values.Where((p, i) => table.FieldNames[i] != table.PrimaryKeyFieldName));
                        }
                        // A changed row is updated where it is stored, as the screens list a table's rows in that order.
                        if (row.ChangeAction == AppBaseDTO.DbAction.Update && Execute(connection, $"UPDATE [{table.TableName}] SET {string.Join(", ", fields.Select((p, i) => $"[{p}] = @p{i}"))} WHERE [{table.PrimaryKeyFieldName}] = @p0", values.ToArray()) > 0)
                        {
                            continue;
                        }
                        Execute(connection, $"DELETE FROM [{table.TableName}] WHERE [{table.PrimaryKeyFieldName}] = @p0", row.PrimaryKey);
                        if (write)
                        {
                            var names = fields.Select((p, i) => "@p" + i);
                            Execute(connection, $"INSERT INTO [{table.TableName}] ({string.Join(", ", fields.Select(p => "[" + p + "]"))}) VALUES ({string.Join(", ", names)})", values.ToArray());
                        }
                    }
                }
                if (reply.ServerTrackingKey > 0)
                {
                    Execute(connection, "UPDATE [CacheInfo] SET [TrackingKey] = @p0", reply.ServerTrackingKey);
                }
            }
            // A new context, so rows read before are read again.
            DB = new CacheDb(CeDbLocal);
        }

        /// <summary>
        /// A connection of its own to the cache file, open: writes may come from a request on
        /// another thread while the screens read through DB.
        /// </summary>
        private SqlCeConnection OpenConnection()
        {
            var connection = new SqlCeConnection(CeDbLocal.ConnectionString);
            connection.Open();
            return connection;
        }

        private static int Execute(SqlCeConnection connection, string sql, params object[] values)
        {
            using (var command = new SqlCeCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.Add(new SqlCeParameter("@p" + i, values[i] ?? DBNull.Value));
                }
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows of a query on the cache file.
        /// </summary>
        public DataSet Query(string sql)
        {
            var dataSet = new DataSet();
            using (var adapter = new SqlCeDataAdapter(new SqlCeCommand(sql, CeDbLocal)))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }
        #endregion

        #region Changes from the client
        /// <summary>
        /// Queues the change from original to current of a cache row: an insert when there is no
        /// original, a delete when there is no current, else an update of the columns that differ.
        /// </summary>
        public void SaveObjectChange(object original, object current)
        {
            object row = current ?? original;
            if (row == null)
            {
                return;
            }
            var type = row.GetType();
            // An object that maps no columns (a price season option) is keyed by its type's name and ID.
            var key = Columns(type).FirstOrDefault(p => p.Column.IsPrimaryKey)
                ?? new MappedColumn() { Property = type.GetProperty(type.Name + "ID"), Name = type.Name + "ID" };
            var change = new DatabaseChangeDTO.ClientDataChange()
            {
                TableName = TableName(type),
                PrimaryKeyFieldName = key.Name,
                PrimaryKey = Convert.ToInt32(key.Property.GetValue(row)),
            };
            if (original == null)
            {
                change.Action = AppBaseDTO.DbAction.Insert;
                foreach (var column in Columns(type).Where(p => !p.Column.IsPrimaryKey && !p.Column.IsVersion && !IsWriteTime(p)))
                {
                    object value = column.Property.GetValue(current);
                    if (value != null)
                    {
                        change.FieldNames.Add(column.Name);
                        change.NewValues.Add(value);
                    }
                }
            }
            else if (current == null)
            {
                change.Action = AppBaseDTO.DbAction.Delete;
            }
            else
            {
                change.Action = AppBaseDTO.DbAction.Update;
                foreach (var column in DifferentColumns(original, current))
                {
                    change.FieldNames.Add(column.Name);
                    change.OldValues.Add(column.Property.GetValue(original));
                    change.NewValues.Add(column.Property.GetValue(current));
                }
                if (change.FieldNames.Count == 0)
                {
                    return;
                }
            }
            if (change.PrimaryKey < 0)
            {
                change.TempKey = change.PrimaryKey;
            }
            lock (_pendingChanges)
            {
                _pendingChanges.Add(change);
            }
        }

        /// <summary>
        /// Queues the added, changed and deleted rows of a cache table's DataTable.
        /// </summary>
        public void SaveDataTableChanges(DataTable dt)
        {
            List<DatabaseChangeDTO.ClientDataChange> changes;
            lock (_insertedKeys)
            {
                changes = new DatasetHelper().GenerateChangeDTOs(dt, _insertedKeys);
            }
            lock (_pendingChanges)
            {
                _pendingChanges.AddRange(changes);
            }
        }

        /// <summary>
        /// True when a mapped column of the two rows holds different values (or one is null); an
        /// object that maps no columns (a price season option) is compared on its own properties,
        /// its amounts to four places as the server keeps money.
        /// </summary>
        public bool ObjectsDifferent(object a, object b)
        {
            if (a == null || b == null)
            {
                return a != b;
            }
            if (!Columns(a.GetType()).Any())
            {
                return a.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Any(p => !Equals(Money(p.GetValue(a)), Money(p.GetValue(b))));
            }
            return DifferentColumns(a, b).Any();
        }

        public void PushChangesToServer()
        {
            PushChangesToServer2();
        }

        /// <summary>
        /// Sends the queued changes; the reply tells each change's outcome (Successful, Message,
        /// the server's PrimaryKey for a TempKey) and brings the server's rows into the cache
        /// (App_Communication writes a reply's ServerDataChanges there). A
        /// refused change throws with the server's messages.
        /// </summary>
        public DatabaseChangeDTO PushChangesToServer2()
        {
            var dto = (DatabaseChangeDTO)App.Communication.PopulateAppDTO(new DatabaseChangeDTO());
            lock (_pendingChanges)
            {
                dto.ClientChanges.AddRange(_pendingChanges);
                _pendingChanges.Clear();
            }
            if (dto.ClientChanges.Count == 0)
            {
                return dto;
            }
            var logItem = new CacheLogItem("PushChangesToServer") { ToServer = true, RowCount = dto.ClientChanges.Count };
            var reply = (DatabaseChangeDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_PushDbChanges, true, true).ResponseDTO;
            logItem.RecordTimeTaken();
            AddLogItem(logItem);
            lock (_keyTranslations)
            {
                foreach (var change in reply.ClientChanges.Where(p => p.Successful && p.TempKey < 0))
                {
                    _keyTranslations[change.TempKey] = change.PrimaryKey;
                }
            }
            var failed = reply.ClientChanges.Where(p => !p.Successful).ToList();
            if (failed.Count > 0)
            {
                throw new Exception(string.Join(Environment.NewLine, failed.Select(p => $"{p.TableName} {p.PrimaryKey}: {p.Message}")));
            }
            return reply;
        }
        #endregion

        #region NxEngine (IDataController)
        /// <summary>
        /// The server's key for a row pushed with a temporary key, or the key itself while the
        /// server has not given one.
        /// </summary>
        public int GetTemporaryKeyTranslation(int temporaryKey)
        {
            lock (_keyTranslations)
            {
                return _keyTranslations.TryGetValue(temporaryKey, out int key) ? key : temporaryKey;
            }
        }

        /// <summary>
        /// Has the server make (or replace) a view of its database under the given name.
        /// </summary>
        public void CreateServerDbView(string viewName, string serverQuery)
        {
            var dto = (CreateViewDTO)App.Communication.PopulateAppDTO(new CreateViewDTO());
            dto.ViewName = viewName;
            dto.ViewSQL = serverQuery;
            App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_CreateDbView, true, true);
        }

        public bool CacheExists(string tableName)
        {
            if (!File.Exists(CacheDbFileNamePath))
            {
                return false;
            }
            using (var connection = OpenConnection())
            {
                return SqlCeHelper.TableList(connection).Any(p => p.Equals(tableName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Query reads through a command of its own, outside any transaction, so it already reads
        /// rows a transaction has not committed.
        /// </summary>
        public void AllowDirtyDataQuery()
        {
        }

        public void CacheReset()
        {
            UpdateCache(true);
        }

        /// <summary>
        /// Fills the DTO's data set from the server (its filter fields say which rows) and writes
        /// each of its tables into the cache file, replacing a table of the same name, for the
        /// VB6 screens to query.
        /// </summary>
        public void SetLegacyTempCache(LegacyTempCacheDTO legacyTempCacheDTO)
        {
            App.Communication.PopulateAppDTO(legacyTempCacheDTO);
            var reply = (LegacyTempCacheDTO)App.Communication.DoAppRequest(legacyTempCacheDTO, AppRoutes.Application_GetLegacyTempCache, true, true).ResponseDTO;
            legacyTempCacheDTO.DataSet = reply.DataSet;
            legacyTempCacheDTO.LoadDateTime = DateTime.Now;
            if (reply.DataSet == null)
            {
                return;
            }
            using (var connection = OpenConnection())
            {
                var tables = SqlCeHelper.TableList(connection);
                foreach (DataTable table in reply.DataSet.Tables)
                {
                    if (tables.Any(p => p.Equals(table.TableName, StringComparison.OrdinalIgnoreCase)))
                    {
                        Execute(connection, $"DROP TABLE [{table.TableName}]");
                    }
                    var columns = table.Columns.Cast<DataColumn>().Select(c => $"[{c.ColumnName}] {DbType(c.DataType)}");
                    Execute(connection, $"CREATE TABLE [{table.TableName}] ({string.Join(", ", columns)})");
                }
            }
            foreach (DataTable table in reply.DataSet.Tables)
            {
                SqlCeHelper.SetTableDataFromDataset(CeDbLocal.ConnectionString, table);
            }
        }

        private static string DbType(Type type)
        {
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte)) return "int";
            if (type == typeof(long)) return "bigint";
            if (type == typeof(bool)) return "bit";
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) return "numeric(19,4)";
            if (type == typeof(DateTime)) return "datetime";
            return "nvarchar(4000)";
        }

        /// <summary>
        /// True when the function named was also the last one asked about, so a step that
        /// NxEngine runs twice in a row is done once.
        /// </summary>
        public bool IsLastFunctionExecuted(string functionName)
        {
            bool last = _lastFunctionExecuted == functionName;
            _lastFunctionExecuted = functionName;
            return last;
        }

        AppBaseDTO IDataController.PopulateAppDTO(AppBaseDTO dto)
        {
            return App.Communication.PopulateAppDTO(dto);
        }

        public BaseDTO PopulateBaseDTO(BaseDTO dto)
        {
            return App.Communication.PopulateBaseDTO(dto);
        }

        /// <summary>
        /// The reply's DTO; with showErrors a failed request or refusal is shown to the user.
        /// </summary>
        public BaseDTO DoAppRequest(BaseDTO dto, AppRoutes route, bool showErrors = true, int timeoutSeconds = 0)
        {
            var request = App.Communication.DoAppRequest(dto, route, false, false, timeoutSeconds);
            string error = request.Error ?? request.ResponseDTO?.Error;
            if (showErrors && !string.IsNullOrEmpty(error))
            {
                NxDialogExtra.Critical(null, error, route.ToString());
            }
            return request.ResponseDTO;
        }

        public BaseDTO DoDirectorRequest(BaseDTO dto, DirectorRoutes route)
        {
            return App.Communication.DoDirectorRequest(dto, route).ResponseDTO;
        }

        public void WriteToLog(string message)
        {
            AddLogItem(new CacheLogItem("NxEngine") { Data = message });
        }

        public void RecordUsage(string usageType, string description, decimal numberOfMinutes)
        {
            App.Forms?.RecordAppUsage(usageType, description, numberOfMinutes * 60);
        }

        public void ShowLogForm()
        {
            new Forms.Shell.HttpRequestLogForm().Show();
        }

        /// <summary>
        /// A system setting of the session by its property name, as text; "" for none.
        /// </summary>
        public string GetSystemProperty(string propertyName)
        {
            object settings = App.Session?.SysSettings;
            var property = settings?.GetType().GetProperty(propertyName);
            return property?.GetValue(settings)?.ToString() ?? "";
        }
        #endregion

        #region Mapping
        private class MappedColumn
        {
            public PropertyInfo Property;
            public ColumnAttribute Column;
            public string Name;
        }

        private static IEnumerable<MappedColumn> Columns(Type type)
        {
            return type.GetProperties()
                .Select(p => new { Property = p, Column = p.GetCustomAttribute<ColumnAttribute>() })
                .Where(p => p.Column != null)
                .Select(p => new MappedColumn() { Property = p.Property, Column = p.Column, Name = p.Column.Name ?? p.Property.Name });
        }

        private static string TableName(Type type)
        {
            var table = type.GetCustomAttribute<TableAttribute>();
            return table?.Name ?? type.Name;
        }

        private static bool IsWriteTime(MappedColumn column)
        {
            return column.Name.Equals("WriteTime", StringComparison.OrdinalIgnoreCase);
        }

        private static object Money(object value)
        {
            return value is decimal amount ? Math.Round(amount, 4) : value;
        }

        private static IEnumerable<MappedColumn> DifferentColumns(object a, object b)
        {
            return Columns(a.GetType()).Where(p => !p.Column.IsVersion && !IsWriteTime(p) && !Equals(p.Property.GetValue(a), p.Property.GetValue(b)));
        }
        #endregion

        #region Log
        /// <summary>
        /// Keeps a timed cache action (the last 500) and writes it to the trace.
        /// </summary>
        public void AddLogItem(CacheLogItem logItem)
        {
            lock (_logItems)
            {
                logItem.ID = ++_logItemCount;
                logItem.EndTime = DateTime.Now;
                if (_logItems.Count > 0)
                {
                    logItem.TimeDiffPrevious = logItem.StartTime - _logItems[_logItems.Count - 1].StartTime;
                }
                _logItems.Add(logItem);
                if (_logItems.Count > 500)
                {
                    _logItems.RemoveAt(0);
                }
            }
            Trace.WriteLine($"{logItem.Action} {logItem.SecondsTaken:0.000}s {logItem.Data}", "Cache");
        }
        #endregion

        public void Dispose()
        {
            DB.Dispose();
            CeDbLocal.Dispose();
        }
    }
}
