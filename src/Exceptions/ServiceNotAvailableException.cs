/*
 * Exception with an optional message, thrown when the service pipe cannot be set up.
 */
namespace Gartenia.ConwinConnect.WinForms.Exceptions;

public class ServiceNotAvailableException : Exception
{
    public ServiceNotAvailableException(string? message = null) : base(message)
    {
    }
}
