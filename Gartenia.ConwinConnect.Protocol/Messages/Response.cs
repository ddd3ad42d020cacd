using Gartenia.ConwinConnect.Protocol.Messages.Api;

namespace Gartenia.ConwinConnect.Protocol.Messages;

public abstract class Response : Message
{
    public RequestResultType ResultType { get; set; }

    /// <summary>
    /// The service's texts, such as the reasons for an error.
    /// </summary>
    public List<string> Messages { get; set; } = new();
}

/// <summary>
/// One packet of a stream; the receiver sends a continuation for each packet until
/// EndOfTransmission is true.
/// </summary>
public abstract class MultiPacketResponse : Response
{
    public bool EndOfTransmission { get; set; }
}
