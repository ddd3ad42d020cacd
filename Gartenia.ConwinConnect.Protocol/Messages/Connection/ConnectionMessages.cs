/*
 * Handshake: the client sends its version, and the response tells whether it was accepted.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Api;

namespace Gartenia.ConwinConnect.Protocol.Messages.Connection;

public class ConnectionRequest : Message
{
    public Version ClientVersion { get; set; } = new(0, 0, 0, 0);
}

public class ConnectionResponse : Response
{
}
