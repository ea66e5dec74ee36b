using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.messages.battleReports;
using com.elroria.warlands.messages.battleReports.parsing;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.messages.view;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.messages.config
{
    /// <summary>
    /// Wires the mails: the model of the player's mail boxes, the signals that report changed and
    /// deleted mails, the battle report parser and the read dialog.
    /// </summary>
    public class MessagesConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<MessagesModel>(injectionBinder);
            BindSingleton<MessagesUpdatedSignal>(injectionBinder);
            BindSingleton<MessagesDeletedSignal>(injectionBinder);
            BindSingleton<StandardBattleReportParser>(injectionBinder);
            BindSingletonToInterface<BattleReportVoFactory, IBattleReportParser>(injectionBinder);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            mediationBinder.BindView<MessageReadDialogView>().To<MessageReadDialogMediator>();
        }
    }
}
