/*
 * Turns a configuration reply from the service into a flat map of settings keyed by name, plus a
 * flag for changes not yet applied. The private constructor means instances come only from
 * FromApplicationConfigResponse.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Config;

namespace Gartenia.ConwinConnect.WinForms.Config;

public class ApplicationConfig
{
    public Dictionary<string, string> Settings { get; private set; } = new Dictionary<string, string>();
    
    public bool PendingConfigChanges { get; private set; }
    
    private ApplicationConfig() {}

    /// <summary>
    /// Copies each value as is. These seven keys are the ones SaveApplicationSettings indexes, and
    /// a map missing any of them makes saving throw KeyNotFoundException.
    /// </summary>
    public static ApplicationConfig FromApplicationConfigResponse(CurrentApplicationConfigResponse response)
    {
        return new ApplicationConfig
        {
            Settings = new Dictionary<string, string>
            {
                {"DbDataSourceName", response.DatabaseConfig.DbDataSourceName},
                {"DbUsername", response.DatabaseConfig.DbUsername},
                {"DbPassword", response.DatabaseConfig.DbPassword},
                {"DbDatabaseName", response.DatabaseConfig.DbDatabaseName},
                {"DbPrincipalName", response.DatabaseConfig.DbPrincipalName},
                {"ApiBaseUrl", response.ApiConfig.ApiBaseUrl},
                {"ApiToken", response.ApiConfig.ApiToken},
            },
            PendingConfigChanges = response.PendingConfigChanges
        };
    }
}
