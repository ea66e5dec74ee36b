/*
 * Backs the mail writing dialog by filling the view from the dialog properties and turning the
 * view's send event into a server request. When IsMassMail is set on the properties, the mail is
 * sent from the alliance. Otherwise, including when there are no properties, it goes out as mail
 * from the player. Both paths raise the MessageWrite custom lock and then send with IgnoreLock.
 */
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.messages.vo;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;

namespace com.elroria.warlands.messages.view
{
	public class MessageWriteDialogMediator : ADialogMediator<MessageWriteDialogView, MessageWritePropertiesVO>
	{
		[Inject] 
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		protected override void OnOpen()
		{            
            View.SendMessageEvent += SendMessage;
		}

		protected override void OnClose()
		{
            View.SendMessageEvent -= SendMessage;
		}

		/// <summary>
		/// Picks the SetUp overload. No properties gives an empty form, a null Subject fills only
		/// the player name, and otherwise both are filled.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
		    if (null != CurrentProperties)
            {
                if (null != CurrentProperties.Subject)
                {
                    View.SetUp(CurrentProperties.PlayerName, CurrentProperties.Subject);
                }
                else
                {
                    View.SetUp(CurrentProperties.PlayerName);
                }
            }
            else
            {
                View.SetUp();
			}
		}

        /// <summary>
        /// The view supplies the recipient name, subject and body, and the name goes into
        /// RecipientName on either request.
        /// </summary>
        private void SendMessage(string msgName, string msgSubject, string msgBody)
        {
            if (null != CurrentProperties && CurrentProperties.IsMassMail)
            {
                SendMessageToAlliance(msgName, msgSubject, msgBody);
            }
            else
            {
                SendMessageToPlayer(msgName, msgSubject, msgBody);
            } 
		}

        private void SendMessageToAlliance(string msgName, string msgSubject, string msgBody)
        {
            // Alliance mail carries a RecipientName too, taken from the same name field as player
            // mail.
            RequestMailFromAllianceNetwork nwr = new RequestMailFromAllianceNetwork
            {
                Body = msgBody,
                Header = msgSubject,
                RecipientName = msgName
            };
            CustomLockSignal.Dispatch(CustomLockReason.MessageWrite, "MessageWrite", true);
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MailFromAlliance, nwr,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        private void SendMessageToPlayer(string msgName, string msgSubject, string msgBody)
        {
            RequestMailFromPlayerNetwork nwr = new RequestMailFromPlayerNetwork
            {
                Body = msgBody,
                Header = msgSubject,
                RecipientName = msgName
            };
            CustomLockSignal.Dispatch(CustomLockReason.MessageWrite, "MessageWrite", true);
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MailFromPlayer, nwr,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
	}
}
