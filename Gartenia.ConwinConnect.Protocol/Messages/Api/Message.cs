namespace Gartenia.ConwinConnect.Protocol.Messages.Api;

/// <summary>
/// Base of everything that client and service send each other.
/// </summary>
public abstract class Message
{
}

public enum RequestResultType
{
    Success,
    Error
}
