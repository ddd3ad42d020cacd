using Gartenia.ConwinConnect.Protocol.Messages.Api;

namespace Gartenia.ConwinConnect.Protocol.Messages.Jobs;

/// <summary>
/// Answered with one JobStatusResponse for each job.
/// </summary>
public class JobStatusRequest : Message
{
}

public class JobStatusResponse : MultiPacketResponse
{
    public string JobIdentifier { get; set; } = string.Empty;

    public JobState State { get; set; }

    /// <summary>
    /// In UTC; null when the job never ran.
    /// </summary>
    public DateTime? LastExecutionDateTime { get; set; }

    /// <summary>
    /// Null while the last execution is still running.
    /// </summary>
    public JobResult? LastExecutionResult { get; set; }
}

public enum JobState
{
    Inactive,
    Executing,
    Aborted
}

public class JobResult
{
    public JobResultType Type { get; set; }

    public string? Message { get; set; }
}

public enum JobResultType
{
    Success,
    Aborted,
    Error
}
