using Gartenia.ConwinConnect.Protocol.Messages.Api;

namespace Gartenia.ConwinConnect.Protocol.Messages.Signaling;

/// <summary>
/// Asks for the next packet of a stream of TResponse.
/// </summary>
public class ContinuationIndication<TResponse> : Message where TResponse : MultiPacketResponse
{
}

/// <summary>
/// Ends the connection; it has no answer.
/// </summary>
public class DisconnectIndication : Message
{
}
