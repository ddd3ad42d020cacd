/*
 * Checks the line LogEventFormatter makes of one event: local time, level, module and message,
 * then the context after the message, and a closing newline.
 */
using Gartenia.ConwinConnect.WinForms.Logging;
using Gartenia.Util.Logging;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class LogEventFormatterTests
{
    private static readonly DateTime dateTime = new(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void LevelIsPaddedAndAnEmptyContextLeftOut()
    {
        var line = new LogEventFormatter().Format(new LogEvent { DateTime = dateTime, Level = LogLevel.Error, Module = "Jobs", Message = "fehlgeschlagen" });

        // "Error" is padded with three spaces to eight characters, and an empty context leaves out
        // the context part.
        Assert.Equal($"[{dateTime.ToLocalTime()}][Error   ][Jobs]: fehlgeschlagen{Environment.NewLine}", line);
    }

    [Fact]
    public void ContextEntriesFollowTheMessage()
    {
        var line = new LogEventFormatter().Format(new LogEvent
        {
            DateTime = dateTime,
            Level = LogLevel.Information,
            Module = "Api",
            Message = "GET",
            Context = new Dictionary<string, string> { { "Status", "200" }, { "Dauer", "3s" } }
        });

        // The longer "Information" is not padded; context entries show as key=value joined by ";
        // ".
        Assert.EndsWith($"[Information][Api]: GET [Context: Status=200; Dauer=3s]{Environment.NewLine}", line);
    }
}
