/*
 * Runs the main form's request and reply exchanges with the service over the shared pipe
 * connection from ServiceHandler. Simple queries write a request and read the typed reply straight
 * away. Job status and recent logs are split in two: the request method only writes, and the form
 * then calls the matching GetNext method repeatedly. Each reply is acknowledged with a
 * continuation until one arrives with EndOfTransmission set. Since every call reads replies in
 * sequence from one stream, a request's replies must be consumed before the next request is
 * written.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Messages.Logs;
using Gartenia.ConwinConnect.Protocol.Messages.Signaling;
using Gartenia.ConwinConnect.Protocol.Transport;
using Gartenia.ConwinConnect.WinForms.ConnectionHandling;
using Gartenia.ConwinConnect.WinForms.FormControllers.Api;
using Gartenia.Util.Logging;
using Gartenia.Util.Servicing;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.FormControllers;

public class MainFormController : IMainFormController
{
    private readonly ServiceHandler serviceHandler =
        ServiceResolver.ResolveRequired<ServiceHandler>();
        
    /// <summary>
    /// Setup failures surface as ServiceNotAvailableException. With setupOnDemand false the result
    /// can be null when no connection is open.
    /// </summary>
    public PipeStreamConnection<Message> ServiceConnection(bool setupOnDemand = true)
    {
        return serviceHandler.ClientSideConnection(setupOnDemand);
    }
    
    internal void DisconnectServiceConnection()
    {
        // Asks only for an existing connection, so no pipe is opened just to send a disconnect.
        // When none is open, nothing is sent.
        var connection = ServiceConnection(false);
        
        // Only notifies the service. Releasing the local stream is left to UnsetServiceConnection.
        connection?.WriteMessage(new DisconnectIndication());
    }

    internal void UnsetServiceConnection()
    {
        serviceHandler.UnsetConnection();
    }
        
    internal CurrentServiceExecutionConfigResponse GetCurrentServiceExecutionConfig()
    {
        ServiceConnection().WriteMessage(new CurrentServiceExecutionConfigRequest());
            
        return ServiceConnection().ReadMessage<CurrentServiceExecutionConfigResponse>();
    }
        
    internal CheckConfigCompleteResponse CheckIfConfigComplete()
    {
        ServiceConnection().WriteMessage(new CheckConfigCompleteRequest());
            
        return ServiceConnection().ReadMessage<CheckConfigCompleteResponse>();
    }
        
    /// <summary>
    /// Only sends the request. The replies are collected by calling GetNextJobStatus until one has
    /// EndOfTransmission set.
    /// </summary>
    internal void RequestJobStatus()
    {
        ServiceConnection().WriteMessage(new JobStatusRequest());
    }
    
    internal LogStatisticsResponse RequestServiceLogStatistics()
    {
        ServiceConnection().WriteMessage(new LogStatisticsRequest());
            
        return ServiceConnection().ReadMessage<LogStatisticsResponse>();
    }
    
    /// <summary>
    /// Only sends the request. The log chunks are then collected through GetNextLogEventChunk.
    /// </summary>
    internal void RequestRecentServiceLogs(LogLevel logLevelFilter)
    {
        ServiceConnection().WriteMessage(new RecentLogsRequest
        {
            LogLevelFilter = logLevelFilter
        });
    }
    
    /// <summary>
    /// Reads one chunk and, when more follow, sends a continuation so the service sends the next.
    /// For example, three chunks mean two continuations, with no continuation after the last.
    /// </summary>
    internal JobStatusResponse GetNextJobStatus()
    {
        var response = ServiceConnection().ReadMessage<JobStatusResponse>();

        if (!response.EndOfTransmission)
        {
            // multi-packet
            ServiceConnection().WriteMessage(new ContinuationIndication<JobStatusResponse>());
        }
        
        return response;
    }
        
    /// <summary>
    /// Follows the same chunk and continuation loop as GetNextJobStatus.
    /// </summary>
    internal RecentLogsResponse GetNextLogEventChunk()
    {
        var response = ServiceConnection().ReadMessage<RecentLogsResponse>();

        if (!response.EndOfTransmission)
        {
            // multi-packet
            ServiceConnection().WriteMessage(new ContinuationIndication<RecentLogsResponse>());
        }
        
        return response;
    }
}
