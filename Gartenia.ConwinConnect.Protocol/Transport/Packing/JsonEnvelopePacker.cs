/*
 * Serializes the envelope to UTF-8 JSON and back, and on unpacking checks that the type it names
 * exists and can be assigned to TMessage.
 */
using System.Text;
using Gartenia.ConwinConnect.Protocol.Transport.Api;
using Newtonsoft.Json;

namespace Gartenia.ConwinConnect.Protocol.Transport.Packing;

/// <summary>
/// Packs an envelope as JSON. Unpacking refuses an envelope whose named type is no TMessage.
/// </summary>
public class JsonEnvelopePacker<TMessage> : IPackingStrategy<Envelope>
{
    public byte[] Pack(Envelope envelope)
    {
        return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(envelope));
    }

    public Envelope Unpack(byte[] data, Type type)
    {
        var envelope = (Envelope)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(data), type)!;
        // Passing false makes an unknown type name give null instead of throwing, so it meets the
        // same InvalidDataException as a type outside TMessage.
        var messageType = Type.GetType(envelope.MessageType, false);

        if (messageType == null || !typeof(TMessage).IsAssignableFrom(messageType))
        {
            throw new InvalidDataException($"The envelope holds {envelope.MessageType}, which is no {typeof(TMessage).Name}.");
        }

        return envelope;
    }
}
