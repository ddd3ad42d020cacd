using Gartenia.ConwinConnect.Protocol.Messages.Api;

namespace Gartenia.ConwinConnect.Protocol.Messages.Config;

public class CurrentServiceExecutionConfigRequest : Message
{
}

public class CurrentServiceExecutionConfigResponse : Response
{
    public bool ExecuteJobs { get; set; }

    public bool ExecuteBaseDataJobWithNextCycle { get; set; }
}

/// <summary>
/// Answered with Success when every setting has a value, else with Error and one message for each
/// missing setting.
/// </summary>
public class CheckConfigCompleteRequest : Message
{
}

public class CheckConfigCompleteResponse : Response
{
}

public class CurrentApplicationConfigRequest : Message
{
}

public class CurrentApplicationConfigResponse : Response
{
    public DatabaseConfig DatabaseConfig { get; set; } = new();

    public ApiConfig ApiConfig { get; set; } = new();

    public bool PendingConfigChanges { get; set; }
}

/// <summary>
/// The database settings; also the base of the requests that test or save them.
/// </summary>
public class DatabaseConfig : Message
{
    public string DbDataSourceName { get; set; } = string.Empty;

    public string DbUsername { get; set; } = string.Empty;

    public string DbPassword { get; set; } = string.Empty;

    public string DbDatabaseName { get; set; } = string.Empty;

    public string DbPrincipalName { get; set; } = string.Empty;
}

/// <summary>
/// The API settings; also the base of the requests that test or save them.
/// </summary>
public class ApiConfig : Message
{
    public string ApiBaseUrl { get; set; } = string.Empty;

    public string ApiToken { get; set; } = string.Empty;
}

public class DatabaseConfigTestRequest : DatabaseConfig
{
}

public class DatabaseConfigTestResponse : Response
{
}

public class ApiConfigTestRequest : ApiConfig
{
}

public class ApiConfigTestResponse : Response
{
}

public class DatabaseConfigSaveRequest : DatabaseConfig
{
}

public class ApiConfigSaveRequest : ApiConfig
{
}

public class ConfigSaveResponse : Response
{
    /// <summary>
    /// False when the saved settings take effect only with the next execution cycle.
    /// </summary>
    public bool AlreadyApplied { get; set; }
}
