/*
 * Checks the message transport end to end: both ends of a named pipe get a connection with the
 * same JSON packer chain, messages written on one side are read back on the other in the order
 * they were written, each as its own type, and reading one as the wrong type fails. A second test
 * feeds the envelope packer an envelope naming a type that is no message and expects it to be
 * refused.
 */
using System.IO.Pipes;
using System.Text;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Connection;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.Protocol.Transport.Packing;
using Xunit;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class ProtocolTests
{
    /// <summary>
    /// Sender and receiver must share this chain so that what one packs the other can unpack: the
    /// envelope packer wraps the JSON content with the name of its message type.
    /// </summary>
    private static PipeStreamConnection<Message> Connection(PipeStream pipe)
    {
        return new PipeStreamConnection<Message>(pipe, new EnvelopedMessagePacker(new JsonMessagePacker(), new JsonEnvelopePacker<Message>()));
    }

    [Fact]
    public async Task MessageArrivesOverARealPipeAsItsOwnType()
    {
        // A new name per run keeps this pipe apart from any other pipe open at the same time.
        var pipeName = "ProtocolTests." + Guid.NewGuid();
        using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte);
        // WaitForConnection blocks until a client joins, so it runs on another task while this
        // thread connects; awaiting it afterwards ensures both ends are joined before any write.
        var accepting = Task.Run(server.WaitForConnection);
        using var client = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut);
        client.Connect(5000);
        await accepting;
        using var sender = Connection(server);
        using var receiver = Connection(client);

        sender.WriteMessage(new ConfigSaveResponse { AlreadyApplied = true, Messages = ["erste", "zweite"] });
        sender.WriteMessage(new JobStatusResponse { JobIdentifier = "Kundendatenabgleich", State = JobState.Executing, EndOfTransmission = true });
        sender.WriteMessage(new ConnectionResponse());

        var saveResponse = receiver.ReadMessage<ConfigSaveResponse>();
        Assert.True(saveResponse.AlreadyApplied);
        Assert.Equal(["erste", "zweite"], saveResponse.Messages);
        var jobStatus = receiver.ReadMessage<JobStatusResponse>();
        Assert.Equal(("Kundendatenabgleich", JobState.Executing, true), (jobStatus.JobIdentifier, jobStatus.State, jobStatus.EndOfTransmission));
        Assert.Null(jobStatus.LastExecutionResult);
        // The third message written is a ConnectionResponse, so asking for a JobStatusResponse
        // must throw instead of converting it.
        Assert.Throws<InvalidDataException>(() => receiver.ReadMessage<JobStatusResponse>());
    }

    [Fact]
    public void EnvelopeNamingNoMessageTypeIsRefused()
    {
        // System.Version is a real, loadable type but no Message, so only the check of the named
        // type can reject this envelope.
        var envelope = Encoding.UTF8.GetBytes($"{{\"MessageType\":\"{typeof(Version).AssemblyQualifiedName}\",\"Content\":\"\"}}");

        Assert.Throws<InvalidDataException>(() => new JsonEnvelopePacker<Message>().Unpack(envelope, typeof(Envelope)));
    }
}
