using System.IO.Pipes;
using Gartenia.ConwinConnect.Protocol.Transport.Api;

namespace Gartenia.ConwinConnect.Protocol.Transport;

/// <summary>
/// Sends and receives whole messages over a pipe. Each message is framed by its length, so the
/// pipe may run in byte mode.
/// </summary>
public class PipeStreamConnection<T> : IDisposable
{
    private readonly PipeStream pipeStream;
    private readonly IPackingStrategy<T> packingStrategy;

    public PipeStreamConnection(PipeStream pipeStream, IPackingStrategy<T> packingStrategy)
    {
        this.pipeStream = pipeStream;
        this.packingStrategy = packingStrategy;
    }

    public void WriteMessage(T message)
    {
        var content = packingStrategy.Pack(message);
        var frame = new byte[sizeof(int) + content.Length];

        BitConverter.GetBytes(content.Length).CopyTo(frame, 0);
        content.CopyTo(frame, sizeof(int));

        // One write for the whole frame, so that a pipe in message mode carries it as one message.
        pipeStream.Write(frame, 0, frame.Length);
        pipeStream.Flush();
    }

    /// <summary>
    /// Fails when the message read is no TResponse, or when the pipe is closed.
    /// </summary>
    public TResponse ReadMessage<TResponse>() where TResponse : T
    {
        var length = BitConverter.ToInt32(Read(sizeof(int)), 0);
        var message = packingStrategy.Unpack(Read(length), typeof(TResponse));

        if (message is not TResponse response)
        {
            throw new InvalidDataException($"Expected {typeof(TResponse).Name}, but received {message?.GetType().Name}.");
        }

        return response;
    }

    public void Dispose()
    {
        pipeStream.Dispose();
    }

    private byte[] Read(int count)
    {
        var buffer = new byte[count];

        for (var offset = 0; offset < count;)
        {
            var read = pipeStream.Read(buffer, offset, count - offset);

            if (read == 0)
            {
                throw new EndOfStreamException("The pipe was closed by the other side.");
            }

            offset += read;
        }

        return buffer;
    }
}
