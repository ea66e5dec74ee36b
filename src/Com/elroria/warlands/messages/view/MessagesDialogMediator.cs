using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Protocol.Request.Message;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.messages.view
{
    /// <summary>
    /// Asks for the mail boxes each time the mailbox opens; the reply fills the messages model,
    /// whose update the list tabs follow.
    /// </summary>
    public class MessagesDialogMediator : ATabbedDialogMediator<MessagesDialogView, NullScreenProperties>
    {
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        protected override void OnDialogOpen()
        {
            SendServerMessageSignal.Dispatch(DataMobileCommandType.MailBox, new RequestMailBoxNetwork(), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        protected override void OnDialogClose()
        {
        }

        protected override void OnTabbedDialogPropertiesUpdate()
        {
        }
    }
}
