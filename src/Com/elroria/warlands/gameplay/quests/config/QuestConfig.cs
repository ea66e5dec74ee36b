using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.controller.response;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.gameplay.quests.view.factories;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.gameplay.quests.config
{
	/// <summary>
	/// Binds the quest model (the response command writes it, the tutorial reads it through its
	/// reader interface), the quest update signal, and the server's quest updates to their command;
	/// the completed quest and daily activity claim dialogs with the daily activities model.
	/// </summary>
	public class QuestConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingletonToInterface<QuestModel, IQuestModelReader>(injectionBinder);
			BindSingleton<QuestUpdateSignal>(injectionBinder);
			BindSingletonToInterface<DailyActivitiesModel, IDailyActivitiesModel>(injectionBinder);
			injectionBinder.Bind<QuestRewardDataFactory>().To<QuestRewardDataFactory>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.BindView<QuestCompletedDialogView>().To<QuestCompletedDialogMediator>();
			mediationBinder.BindView<ClaimRewardDialogView>().To<ClaimRewardDialogMediator>();
		}

		protected override void SetupServerCommandBindings()
		{
			MapServerCommand<QuestUpdatesNetworkResponseCommand>(DataMobileCommandType.QuestUpdates);
			MapServerCommand<FinishedQuestsInfoNetworkResponseCommand>(DataMobileCommandType.FinishedQuestsInfo);
		}
	}
}
