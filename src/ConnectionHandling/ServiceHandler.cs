/*
 * Holds the one client end of the named pipe to the local service and builds it on first use.
 * Setup creates the pipe stream, wraps it in a connection with the enveloped JSON packer,
 * connects, switches to message read mode on Windows and then runs a version handshake. Any
 * failure along the way disposes the half-built connection and surfaces as
 * ServiceNotAvailableException. Every later caller reuses the cached connection until
 * UnsetConnection disposes and clears it.
 */
using System.IO.Pipes;
using System.Reflection;
using Gartenia.ConwinConnect.Protocol.Messages;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Connection;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.Protocol.Transport.Api;
using Gartenia.ConwinConnect.Protocol.Transport.Packing;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.ConnectionHandling;

public class ServiceHandler
{
    private const string SERVER_NAME = ".";
    private const string PIPE_NAME = "Gartenia.ConwinConnect.Svc.NamedPipe";

    private readonly IPackingStrategy<Message> messagePacker;
    private readonly IPackingStrategy<Envelope> envelopePacker;
    /// <summary>
    /// Combines the two packers above. Only this composite is given to the pipe connection, so the
    /// other two are used solely through it.
    /// </summary>
    private readonly IPackingStrategy<Message> envelopedMessagePacker;
    /// <summary>
    /// Null before setup, after a failed setup and after UnsetConnection.
    /// </summary>
    private PipeStreamConnection<Message>? clientSideConnection;

    public ServiceHandler()
    {
        messagePacker = new JsonMessagePacker();
        envelopePacker = new JsonEnvelopePacker<Message>();
        envelopedMessagePacker = new EnvelopedMessagePacker(messagePacker, envelopePacker);
    }

    /// <summary>
    /// With setupOnDemand false it returns the cached connection, or null, without trying to
    /// connect.
    /// </summary>
    public PipeStreamConnection<Message>? ClientSideConnection(bool setupOnDemand = true)
    {
        if (clientSideConnection == null && setupOnDemand)
        {
            try
            {
                SetupClientSideConnection();
            }
            catch (Exception exception)
            {
                // Disposes and clears the partly built connection, so its pipe is released and the
                // next call retries setup instead of returning it.
                UnsetConnection();

                throw new ServiceNotAvailableException(exception.Message);
            }
        }

        return clientSideConnection;
    }

    public void UnsetConnection()
    {
        if (clientSideConnection != null)
        {
            clientSideConnection.Dispose();
            clientSideConnection = null;
        }
    }

    private void SetupClientSideConnection()
    {
        // Connect timeout in milliseconds, that is 30 seconds.
        var timeout = 30 * 1000;

        var pipeStream = new NamedPipeClientStream(
            SERVER_NAME,
            PIPE_NAME,
            PipeDirection.InOut,
            PipeOptions.Asynchronous);

        // Assigned before Connect and the handshake so that RequestServiceConnection can reach it
        // through ClientSideConnection(). Because the field is no longer null, that call returns
        // it instead of starting setup again.
        clientSideConnection = new PipeStreamConnection<Message>(pipeStream, envelopedMessagePacker);

        // Blocks for up to the timeout. A TimeoutException then reaches the catch in
        // ClientSideConnection.
        pipeStream.Connect(timeout);
        // Message read mode can only be set once the pipe is connected, and only Windows has it.
        if (OperatingSystem.IsWindows())
        {
            pipeStream.ReadMode = PipeTransmissionMode.Message;
        }
        
        RequestServiceConnection();
    }

    private void RequestServiceConnection()
    {
        var executingAssemblyVersion = Assembly.GetExecutingAssembly()?.GetName().Version ?? new Version(0, 0, 0, 0);
        
        var request = new ConnectionRequest
        {
            ClientVersion = executingAssemblyVersion
        };
        
        ClientSideConnection().WriteMessage(request);

        var response = ClientSideConnection().ReadMessage<ConnectionResponse>();

        // On an error reply the connection is dropped and the first message becomes the exception
        // text, which the caller wraps in ServiceNotAvailableException. An empty message list
        // makes First() throw instead, and that is caught the same way.
        if (response.ResultType == RequestResultType.Error)
        {
            UnsetConnection();
            
            throw new Exception(response.Messages.First());
        }
    }
}
