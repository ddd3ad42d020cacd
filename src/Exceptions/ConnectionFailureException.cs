/*
 * Exception with an optional message, thrown when the service rejects a configuration save.
 */
namespace Gartenia.ConwinConnect.WinForms.Exceptions;

public class ConnectionFailureException : Exception
{
    public ConnectionFailureException(string? message = null) : base(message)
    {
    }
}
