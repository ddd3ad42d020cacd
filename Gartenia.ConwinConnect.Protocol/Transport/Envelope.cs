namespace Gartenia.ConwinConnect.Protocol.Transport;

/// <summary>
/// A packed message beside the assembly-qualified name of its type.
/// </summary>
public class Envelope
{
    public string MessageType { get; set; } = string.Empty;

    public byte[] Content { get; set; } = [];
}
