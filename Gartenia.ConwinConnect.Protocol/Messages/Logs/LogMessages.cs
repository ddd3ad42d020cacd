using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.Util.Logging;

namespace Gartenia.ConwinConnect.Protocol.Messages.Logs;

public class LogStatisticsRequest : Message
{
}

public class LogStatisticsResponse : Response
{
    public int DebugMessageCount { get; set; }

    public int InfoMessageCount { get; set; }

    public int WarningMessageCount { get; set; }

    public int ErrorMessageCount { get; set; }

    public int CriticalMessageCount { get; set; }
}

/// <summary>
/// Answered with the log's events of the filter's levels, oldest first, in RecentLogsResponse
/// chunks.
/// </summary>
public class RecentLogsRequest : Message
{
    public LogLevel LogLevelFilter { get; set; }
}

public class RecentLogsResponse : MultiPacketResponse
{
    public List<LogEvent> LogEvents { get; set; } = new();
}
