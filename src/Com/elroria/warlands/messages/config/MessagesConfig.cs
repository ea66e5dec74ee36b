/*
 * Registers the mail feature in three places: shared instances in the injector, a mediator for
 * each mail dialog view, and a response command for each mail reply type from the server. The
 * model and the two signals are single instances. The reply commands write to the model and
 * dispatch the signals, and the dialog mediators read the model and listen to the signals. The
 * battle report parser is also shared, and the reply commands get it through its interface.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.messages.battleReports;
using com.elroria.warlands.messages.battleReports.parsing;
using com.elroria.warlands.messages.battleReports.view;
using com.elroria.warlands.messages.controller;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.messages.view;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.messages.config
{
    /// <summary>
    /// Wires the mails: the model of the player's mail boxes, the signals that report changed and
    /// deleted mails, the battle report parser, the replies that fill and empty the boxes and
    /// answer sent mails, and the mailbox, list, read, write and battle report dialogs.
    /// </summary>
    public class MessagesConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            // One instance serves every command and mediator, so mails stored by a reply are the
            // ones the dialogs list.
            BindSingleton<MessagesModel>(injectionBinder);
            BindSingleton<MessagesUpdatedSignal>(injectionBinder);
            BindSingleton<MessagesDeletedSignal>(injectionBinder);
            BindSingleton<StandardBattleReportParser>(injectionBinder);
            // The mail body and mail box commands inject IBattleReportParser, so this binding
            // decides that they use the shared BattleReportVoFactory.
            BindSingletonToInterface<BattleReportVoFactory, IBattleReportParser>(injectionBinder);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            // Each opened view of these types gets its own mediator of the paired type.
            mediationBinder.BindView<MessageReadDialogView>().To<MessageReadDialogMediator>();
            mediationBinder.BindView<MessageListDialogView>().To<MessageListDialogMediator>();
            mediationBinder.BindView<MessageWriteDialogView>().To<MessageWriteDialogMediator>();
            mediationBinder.BindView<BattleReportDialogView>().To<BattleReportDialogMediator>();
            mediationBinder.BindView<MessagesDialogView>().To<MessagesDialogMediator>();
        }

        protected override void SetupServerCommandBindings()
        {
            MapServerCommand<MailBoxNetworkResponseCommand>(DataMobileCommandType.MailBox);
            MapServerCommand<MailBodyNetworkResponseCommand>(DataMobileCommandType.MailBody);
            MapServerCommand<DeleteMailsNetworkResponseCommand>(DataMobileCommandType.DeleteMail);
            // Single and multiple deletions share one command, because both replies carry a list
            // of deleted ids.
            MapServerCommand<DeleteMailsNetworkResponseCommand>(DataMobileCommandType.DeleteMails);
            // Mail replies to a player and to the alliance only release the write lock and may
            // close the write dialog.
            MapServerCommand<MailFromPlayerNetworkResponseCommand>(DataMobileCommandType.MailFromPlayer);
            MapServerCommand<MailFromAllianceNetworkResponseCommand>(DataMobileCommandType.MailFromAlliance);
        }
    }
}
