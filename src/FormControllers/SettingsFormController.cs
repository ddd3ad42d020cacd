/*
 * Carries out the settings form's work as request and reply exchanges with the service, over the
 * pipe connection from ServiceHandler, which is opened on demand. Loading turns the configuration
 * reply into an ApplicationConfig map. The two test methods send candidate parameters and return
 * the service's reply unchanged. Saving sends the API settings first and the database settings
 * second, and stops with ConnectionFailureException at the first rejected part. It then warns the
 * user when either part only takes effect in the next execution cycle.
 */
using System.Windows.Forms;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.WinForms.Config;
using Gartenia.ConwinConnect.WinForms.ConnectionHandling;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Gartenia.ConwinConnect.WinForms.FormControllers.Api;
using Gartenia.Util.Servicing;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.FormControllers;

public class SettingsFormController : ISettingsFormController
{
    private readonly ServiceHandler serviceHandler =
        ServiceResolver.ResolveRequired<ServiceHandler>();
        
    /// <summary>
    /// Always allows on-demand setup, so every method here can throw ServiceNotAvailableException
    /// when the service is unreachable.
    /// </summary>
    public PipeStreamConnection<Message> ServiceConnection()
    {
        return serviceHandler.ClientSideConnection();
    }
        
    public ApplicationConfig LoadCurrentApplicationSettings()
    {
        ServiceConnection().WriteMessage(new CurrentApplicationConfigRequest());
            
        var currentApplicationConfigResponse = ServiceConnection().ReadMessage<CurrentApplicationConfigResponse>();

        return ApplicationConfig.FromApplicationConfigResponse(currentApplicationConfigResponse);
    }
        
    public ApiConfigTestResponse TestApiConnection(string url, string token)
    {
        var request = new ApiConfigTestRequest
        {
            ApiBaseUrl = url,
            ApiToken = token
        };

        ServiceConnection().WriteMessage(request);
        
        return ServiceConnection().ReadMessage<ApiConfigTestResponse>();
    }
        
    public DatabaseConfigTestResponse TestDbConnection(string dataSourceName, string username, string password, string database, string principal)
    {
        var request = new DatabaseConfigTestRequest
        {
            DbDataSourceName = dataSourceName,
            DbUsername = username,
            DbPassword = password,
            DbDatabaseName = database,
            DbPrincipalName = principal
        };

        ServiceConnection().WriteMessage(request);
        
        return ServiceConnection().ReadMessage<DatabaseConfigTestResponse>();
    }

    /// <summary>
    /// Needs all seven keys written by ApplicationConfig. A missing API key throws
    /// KeyNotFoundException before anything is sent, while a missing database key throws only after
    /// the API part has already been accepted.
    /// </summary>
    public void SaveApplicationSettings(Dictionary<string, string> settings)
    {
        var apiConfigSaveRequest = new ApiConfigSaveRequest
        {
            ApiBaseUrl = settings["ApiBaseUrl"],
            ApiToken = settings["ApiToken"]
        };

        ServiceConnection().WriteMessage(apiConfigSaveRequest);

        var apiConfigSaveResponse = ServiceConnection().ReadMessage<ConfigSaveResponse>();

        // An API rejection stops before the database part is sent. The service's messages are
        // joined one per line into the exception text.
        if (apiConfigSaveResponse.ResultType == RequestResultType.Error)
        {
            throw new ConnectionFailureException(string.Join(Environment.NewLine, apiConfigSaveResponse.Messages));
        }
        
        var databaseConfigSaveRequest = new DatabaseConfigSaveRequest
        {
            DbDataSourceName = settings["DbDataSourceName"],
            DbUsername = settings["DbUsername"],
            DbPassword = settings["DbPassword"],
            DbDatabaseName = settings["DbDatabaseName"],
            DbPrincipalName = settings["DbPrincipalName"]
        };

        ServiceConnection().WriteMessage(databaseConfigSaveRequest);
        
        var databaseConfigSaveResponse = ServiceConnection().ReadMessage<ConfigSaveResponse>();
        
        // A database rejection leaves the API settings that the service has already accepted in
        // place.
        if (databaseConfigSaveResponse.ResultType == RequestResultType.Error)
        {
            throw new ConnectionFailureException(string.Join(Environment.NewLine, databaseConfigSaveResponse.Messages));
        }

        // The notice appears if either part is not yet applied. For example, API applied but
        // database not applied still shows the warning.
        if (!apiConfigSaveResponse.AlreadyApplied || !databaseConfigSaveResponse.AlreadyApplied)
        {
            MessageBox.Show(
                "Die Konfiguration wird erst mit dem nächsten Ausführungszyklus aktiviert!",
                "Hinweis",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
