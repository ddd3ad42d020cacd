namespace Gartenia.ConwinConnect.Protocol.Transport.Api;

/// <summary>
/// Turns a T into bytes and back.
/// </summary>
public interface IPackingStrategy<T>
{
    byte[] Pack(T value);

    /// <summary>
    /// Type is the type to unpack as, where the bytes do not name one themselves.
    /// </summary>
    T Unpack(byte[] data, Type type);
}
