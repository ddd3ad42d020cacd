using System.Text;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Transport.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Gartenia.ConwinConnect.Protocol.Transport.Packing;

/// <summary>
/// Packs a message's fields as JSON; the type to unpack as comes from the caller.
/// </summary>
public class JsonMessagePacker : IPackingStrategy<Message>
{
    private static readonly JsonSerializerSettings settings = new()
    {
        Converters = { new VersionConverter() }
    };

    public byte[] Pack(Message message)
    {
        return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message, settings));
    }

    public Message Unpack(byte[] data, Type type)
    {
        return (Message)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(data), type, settings)!;
    }
}
