// Stand-in for the background service that the client talks to over its named pipe; the service
// itself is not part of this repository. This console program answers the client's requests from
// the state in the JSON file whose path is its argument, and serves one client at a time. Its
// database test opens a real ODBC connection, but it has no tenant table, so it does not check the
// principal.

using System.Data.Odbc;
using System.IO.Pipes;
using System.Net.Http;
using System.Net.Http.Headers;
using Gartenia.ConwinConnect.Protocol.Messages;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Connection;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Messages.Logs;
using Gartenia.ConwinConnect.Protocol.Messages.Signaling;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.Protocol.Transport.Packing;
using Gartenia.Util.Logging;
using Newtonsoft.Json;

namespace ServiceStandIn;

public class ServiceState
{
    public string ServiceVersion { get; set; } = "1.0.0";

    public bool ExecuteJobs { get; set; }

    public bool ExecuteBaseDataJobWithNextCycle { get; set; }

    public bool PendingConfigChanges { get; set; }

    public DatabaseConfig DatabaseConfig { get; set; } = new();

    public ApiConfig ApiConfig { get; set; } = new();

    public List<JobStatusResponse> Jobs { get; set; } = new();

    public List<LogEvent> LogEvents { get; set; } = new();
}

public class Program
{
    private const string PIPE_NAME = "Gartenia.ConwinConnect.Svc.NamedPipe";
    private const int LOG_CHUNK_SIZE = 25;

    private readonly string statePath;
    private readonly ServiceState state;
    private readonly EnvelopedMessagePacker packer = new(new JsonMessagePacker(), new JsonEnvelopePacker<Message>());
    private PipeStreamConnection<Message> connection;

    private Program(string statePath)
    {
        this.statePath = statePath;
        state = JsonConvert.DeserializeObject<ServiceState>(File.ReadAllText(statePath))!;
    }

    public static void Main(string[] args)
    {
        var service = new Program(args[0]);
        var pipe = new NamedPipeServerStream(PIPE_NAME, PipeDirection.InOut, 2, PipeTransmissionMode.Byte);

        while (true)
        {
            Console.WriteLine("Waiting for a client on " + PIPE_NAME);
            pipe.WaitForConnection();
            service.Serve(pipe);
            // The next instance is made before this one closes, so that the pipe keeps listening
            // for a client that connects again at once.
            var nextPipe = new NamedPipeServerStream(PIPE_NAME, PipeDirection.InOut, 2, PipeTransmissionMode.Byte);
            pipe.Dispose();
            pipe = nextPipe;
        }
    }

    private void Serve(NamedPipeServerStream pipe)
    {
        connection = new PipeStreamConnection<Message>(pipe, packer);

        try
        {
            while (Handle(connection.ReadMessage<Message>()))
            {
            }
        }
        catch (Exception exception)
        {
            Log(LogLevel.Warning, "Verbindung abgebrochen: " + exception.Message);
        }
    }

    /// <summary>
    /// Returns false when the connection ends.
    /// </summary>
    private bool Handle(Message message)
    {
        switch (message)
        {
            case ConnectionRequest request:
                return Connect(request.ClientVersion);
            case DisconnectIndication:
                Log(LogLevel.Information, "Client getrennt");
                return false;
            case CurrentServiceExecutionConfigRequest:
                Send(new CurrentServiceExecutionConfigResponse
                {
                    ExecuteJobs = state.ExecuteJobs,
                    ExecuteBaseDataJobWithNextCycle = state.ExecuteBaseDataJobWithNextCycle
                });
                break;
            case CheckConfigCompleteRequest:
                Send(WithResult(new CheckConfigCompleteResponse(), MissingSettings()));
                break;
            case JobStatusRequest:
                SendPackets(state.Jobs);
                break;
            case LogStatisticsRequest:
                Send(new LogStatisticsResponse
                {
                    DebugMessageCount = CountLogEvents(LogLevel.Debug),
                    InfoMessageCount = CountLogEvents(LogLevel.Information),
                    WarningMessageCount = CountLogEvents(LogLevel.Warning),
                    ErrorMessageCount = CountLogEvents(LogLevel.Error),
                    CriticalMessageCount = CountLogEvents(LogLevel.Critical)
                });
                break;
            case RecentLogsRequest request:
                SendPackets(RecentLogChunks(request.LogLevelFilter));
                break;
            case CurrentApplicationConfigRequest:
                Send(new CurrentApplicationConfigResponse
                {
                    DatabaseConfig = state.DatabaseConfig,
                    ApiConfig = state.ApiConfig,
                    PendingConfigChanges = state.PendingConfigChanges
                });
                break;
            case DatabaseConfigTestRequest request:
                Send(WithResult(new DatabaseConfigTestResponse(), TestDatabase(request)));
                break;
            case ApiConfigTestRequest request:
                Send(WithResult(new ApiConfigTestResponse(), TestApi(request)));
                break;
            case DatabaseConfigSaveRequest request:
                Save(request.DbDataSourceName == string.Empty ? "Der Name der ODBC-Datenquelle fehlt." : null,
                    () => state.DatabaseConfig = request);
                break;
            case ApiConfigSaveRequest request:
                Save(IsHttpUrl(request.ApiBaseUrl) ? null : $"Die API-URL \"{request.ApiBaseUrl}\" ist keine absolute http- oder https-URL.",
                    () => state.ApiConfig = request);
                break;
            default:
                throw new InvalidDataException("Unerwartete Nachricht " + message.GetType().Name);
        }

        return true;
    }

    private bool Connect(Version clientVersion)
    {
        var serviceVersion = Version.Parse(state.ServiceVersion);
        var accepted = clientVersion.Major == serviceVersion.Major;
        var context = new Dictionary<string, string> { { "ClientVersion", clientVersion.ToString() } };

        Send(WithResult(new ConnectionResponse(), accepted
            ? []
            : [$"Die Client-Version {clientVersion} passt nicht zur Service-Version {serviceVersion}."]));
        Log(accepted ? LogLevel.Information : LogLevel.Warning, accepted ? "Client verbunden" : "Client abgewiesen", context);

        return accepted;
    }

    private IEnumerable<string> MissingSettings()
    {
        return new Message[] { state.DatabaseConfig, state.ApiConfig }
            .SelectMany(config => config.GetType().GetProperties()
                .Where(property => string.IsNullOrEmpty((string)property.GetValue(config)))
                .Select(property => $"Die Einstellung {property.Name} fehlt."));
    }

    private int CountLogEvents(LogLevel level)
    {
        return state.LogEvents.Count(logEvent => logEvent.Level == level);
    }

    private IEnumerable<RecentLogsResponse> RecentLogChunks(LogLevel filter)
    {
        var logEvents = state.LogEvents
            .Where(logEvent => filter == LogLevel.NoFilter || filter.HasFlag(logEvent.Level))
            .OrderBy(logEvent => logEvent.DateTime)
            .ToList();

        for (var start = 0; start < logEvents.Count; start += LOG_CHUNK_SIZE)
        {
            yield return new RecentLogsResponse { LogEvents = logEvents.Skip(start).Take(LOG_CHUNK_SIZE).ToList() };
        }
    }

    private static IEnumerable<string> TestDatabase(DatabaseConfig config)
    {
        var builder = new OdbcConnectionStringBuilder { Dsn = config.DbDataSourceName };
        builder["UID"] = config.DbUsername;
        builder["PWD"] = config.DbPassword;
        builder["Database"] = config.DbDatabaseName;

        try
        {
            using var databaseConnection = new OdbcConnection(builder.ConnectionString);
            databaseConnection.Open();
            return [];
        }
        catch (Exception exception)
        {
            return [exception.Message];
        }
    }

    private static IEnumerable<string> TestApi(ApiConfig config)
    {
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            using var request = new HttpRequestMessage(HttpMethod.Get, config.ApiBaseUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", config.ApiToken);
            using var response = client.SendAsync(request).Result;

            return response.IsSuccessStatusCode
                ? []
                : [$"Die API antwortet mit {(int)response.StatusCode} {response.ReasonPhrase}."];
        }
        catch (Exception exception)
        {
            return [exception.GetBaseException().Message];
        }
    }

    private static bool IsHttpUrl(string url)
    {
        return Uri.TryCreate(url, UriKind.Absolute, out var uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }

    /// <summary>
    /// While a job runs, saved settings wait for the next cycle.
    /// </summary>
    private void Save(string? error, Action apply)
    {
        var response = WithResult(new ConfigSaveResponse(), error == null ? [] : [error]);

        if (error == null)
        {
            apply();
            response.AlreadyApplied = !state.Jobs.Any(job => job.State == JobState.Executing);
            state.PendingConfigChanges |= !response.AlreadyApplied;
            File.WriteAllText(statePath, JsonConvert.SerializeObject(state, Formatting.Indented));
        }

        Send(response);
    }

    private static T WithResult<T>(T response, IEnumerable<string> errors) where T : Response
    {
        response.Messages = errors.ToList();
        response.ResultType = response.Messages.Count == 0 ? RequestResultType.Success : RequestResultType.Error;
        return response;
    }

    private void Send(Message message)
    {
        connection.WriteMessage(message);
    }

    /// <summary>
    /// Sends each packet after the client's continuation for the one before; the last one carries
    /// EndOfTransmission. With no packets, one empty packet ends the stream.
    /// </summary>
    private void SendPackets<T>(IEnumerable<T> packets) where T : MultiPacketResponse, new()
    {
        var packetList = packets.DefaultIfEmpty(new T()).ToList();

        for (var index = 0; index < packetList.Count; index++)
        {
            packetList[index].EndOfTransmission = index == packetList.Count - 1;
            Send(packetList[index]);

            if (!packetList[index].EndOfTransmission)
            {
                connection.ReadMessage<ContinuationIndication<T>>();
            }
        }
    }

    private void Log(LogLevel level, string message, Dictionary<string, string>? context = null)
    {
        Console.WriteLine($"[{level}] {message}");
        state.LogEvents.Add(new LogEvent
        {
            DateTime = DateTime.UtcNow,
            Level = level,
            Module = "Pipe",
            Message = message,
            Context = context ?? new()
        });
    }
}
