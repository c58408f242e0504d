using System.Data;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.DTO.System;

namespace WelraRix.Components.Interfaces
{
    /// <summary>
    /// The client's data cache as NxEngine uses it (App.Cache): queries and saves on the local
    /// cache, temporary keys, and the requests it forwards to the server.
    /// </summary>
    public interface IDataController
    {
        int NextTemporaryKey { get; }

        int GetTemporaryKeyTranslation(int temporaryKey);

        DataSet Query(string sql);

        void SaveDataTableChanges(DataTable dataTable);

        void PushChangesToServer();

        void CreateServerDbView(string viewName, string serverQuery);

        bool CacheExists(string tableName);

        void AllowDirtyDataQuery();

        void CacheReset();

        void SetLegacyTempCache(LegacyTempCacheDTO legacyTempCacheDTO);

        bool IsLastFunctionExecuted(string functionName);

        AppBaseDTO PopulateAppDTO(AppBaseDTO dto);

        BaseDTO PopulateBaseDTO(BaseDTO dto);

        BaseDTO DoAppRequest(BaseDTO dto, AppRoutes route, bool showErrors = true, int timeoutSeconds = 0);

        BaseDTO DoDirectorRequest(BaseDTO dto, DirectorRoutes route);

        void WriteToLog(string message);

        void RecordUsage(string usageType, string description, decimal numberOfMinutes);

        void ShowLogForm();

        string GetSystemProperty(string propertyName);
    }
}
