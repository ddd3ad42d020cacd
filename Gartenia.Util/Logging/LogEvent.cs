/*
 * One log entry with its UTC time, level, module, message and context; RecentLogsResponse carries
 * lists of them.
 */
namespace Gartenia.Util.Logging;

public class LogEvent
{
    /// <summary>
    /// In UTC.
    /// </summary>
    public DateTime DateTime { get; set; }

    public LogLevel Level { get; set; }

    public string Module { get; set; } = string.Empty;

    public string Message { get; set; } = string.Empty;

    public Dictionary<string, string> Context { get; set; } = new();
}
