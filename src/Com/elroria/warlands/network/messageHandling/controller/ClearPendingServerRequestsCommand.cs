using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.messageHandling.controller
{
    /// <summary>
    /// Runs when the connection is lost or replaced: the requests sent on it get no reply, so
    /// they are dropped and the message locks they hold are released.
    /// </summary>
    public class ClearPendingServerRequestsCommand : Command
    {
        [Inject]
        public PendingServerRequestsModel PendingServerRequestsModel { private get; set; }

        [Inject]
        public CustomLockSignal CustomLockSignal { private get; set; }

        public override void Execute()
        {
            foreach (int commandId in PendingServerRequestsModel.Clear())
            {
                CustomLockSignal.Dispatch(ASendServerMessageCommand.MessageLockReason, ASendServerMessageCommand.MessageLockKey(commandId), false);
            }
        }
    }
}
