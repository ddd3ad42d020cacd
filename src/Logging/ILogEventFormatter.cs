/*
 * Contract for turning one log event into display text.
 */
using Gartenia.Util.Logging;

namespace Gartenia.ConwinConnect.WinForms.Logging;

public interface ILogEventFormatter
{
    string Format(LogEvent logEvent);
}
