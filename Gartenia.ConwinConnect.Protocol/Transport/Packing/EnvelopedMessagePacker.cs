using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Transport.Api;

namespace Gartenia.ConwinConnect.Protocol.Transport.Packing;

/// <summary>
/// Packs a message into an envelope that names its type, so that it unpacks as its own type
/// whatever type the caller expects.
/// </summary>
public class EnvelopedMessagePacker : IPackingStrategy<Message>
{
    private readonly IPackingStrategy<Message> messagePacker;
    private readonly IPackingStrategy<Envelope> envelopePacker;

    public EnvelopedMessagePacker(IPackingStrategy<Message> messagePacker, IPackingStrategy<Envelope> envelopePacker)
    {
        this.messagePacker = messagePacker;
        this.envelopePacker = envelopePacker;
    }

    public byte[] Pack(Message message)
    {
        return envelopePacker.Pack(new Envelope
        {
            MessageType = message.GetType().AssemblyQualifiedName!,
            Content = messagePacker.Pack(message)
        });
    }

    public Message Unpack(byte[] data, Type type)
    {
        var envelope = envelopePacker.Unpack(data, typeof(Envelope));

        return messagePacker.Unpack(envelope.Content, Type.GetType(envelope.MessageType, true));
    }
}
