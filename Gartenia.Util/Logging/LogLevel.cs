namespace Gartenia.Util.Logging;

/// <summary>
/// Each level is a single bit, so a filter combines levels with OR; NoFilter selects every level.
/// </summary>
[Flags]
public enum LogLevel
{
    NoFilter = 0,
    Debug = 1,
    Information = 2,
    Warning = 4,
    Error = 8,
    Critical = 16,
    Alert = 32
}
