/*
 * Renders a log event as one line: local time, level and module, each in brackets, then the
 * message and any context pairs as key=value joined by semicolons, ending with a newline.
 */
using System.Text;
using Gartenia.Util.Logging;

namespace Gartenia.ConwinConnect.WinForms.Logging;

public class LogEventFormatter : ILogEventFormatter
{
    public string Format(LogEvent logEvent)
    {
        var stringBuilder = new StringBuilder();

        stringBuilder.Append($"[{logEvent.DateTime.ToLocalTime()}]");
        // Pads the level to eight characters so the columns line up. For example, Info gets four
        // trailing spaces, and longer names are not cut.
        stringBuilder.Append($"[{logEvent.Level.ToString().PadRight(8)}]");
        stringBuilder.Append($"[{logEvent.Module}]");
        stringBuilder.Append($": {logEvent.Message}");

        if (logEvent.Context.Count > 0)
        {
            var parts = new List<string>();

            foreach (var kvp in logEvent.Context)
            {
                parts.Add(kvp.Key + "=" + kvp.Value);
            }

            stringBuilder.Append($" [Context: {string.Join("; ", parts)}]");
        }

        return stringBuilder.AppendLine().ToString();
    }
}
