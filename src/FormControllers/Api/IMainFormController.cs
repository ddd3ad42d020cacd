/*
 * Gives the main form access to the service pipe connection. Passing setupOnDemand as false asks
 * only for an existing connection rather than opening a new one.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Messages.Logs;
using Gartenia.ConwinConnect.Protocol.Transport;
using Message = Gartenia.ConwinConnect.Protocol.Messages.Api.Message;

namespace Gartenia.ConwinConnect.WinForms.FormControllers.Api;

public interface IMainFormController
{
    PipeStreamConnection<Message> ServiceConnection(bool setupOnDemand = true);
}
