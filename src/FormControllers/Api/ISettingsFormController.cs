/*
 * Contract for the settings form. Loading and saving come from the two base interfaces, and the
 * two test calls send candidate API or database parameters to the service and return its reply.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.WinForms.Config;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.FormControllers.Api;

public interface ISettingsFormController : ISettingsLoader, ISettingsSaver
{
    ApiConfigTestResponse TestApiConnection(string url, string apiToken);
    
    DatabaseConfigTestResponse TestDbConnection(
        string dataSourceName,
        string username,
        string password,
        string database,
        string principal);
}
