using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.controller;
using com.elroria.warlands.gameplay.quests.controller.response;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.gameplay.quests.view.factories;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.gameplay.quests.config
{
	/// <summary>
	/// Binds the quest model (the response command writes it, the tutorial reads it through its
	/// reader interface), the quest update signal, and the server's quest updates to their command;
	/// the completed quest and daily activity claim dialogs with the daily activities model, the
	/// castle's quest book panel, the claim dialog's opening and the answers to the quest and daily
	/// activity requests.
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

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			commandBinder.Bind<OpenClaimDailyActivityDialogSignal>().To<OpenClaimDailyActivityDialogCommand>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.BindView<QuestCompletedDialogView>().To<QuestCompletedDialogMediator>();
			mediationBinder.BindView<ClaimRewardDialogView>().To<ClaimRewardDialogMediator>();
			mediationBinder.BindView<QuestBookPanelView>().To<QuestBookPanelMediator>();
		}

		protected override void SetupServerCommandBindings()
		{
			MapServerCommand<QuestUpdatesNetworkResponseCommand>(DataMobileCommandType.QuestUpdates);
			MapServerCommand<FinishedQuestsInfoNetworkResponseCommand>(DataMobileCommandType.FinishedQuestsInfo);
			MapServerCommand<QuestCollectRewardsNetworkResponseCommand>(DataMobileCommandType.QuestCollectRewards);
			MapServerCommand<FinishClientControlledQuestNetworkResponseCommand>(DataMobileCommandType.FinishClientControlledQuest);
			MapServerCommand<DailyActivitiesInfoNetworkResponseCommand>(DataMobileCommandType.DailyActivitiesInfo);
			MapServerCommand<ClaimDailyActivityRewardNetworkResponseCommand>(DataMobileCommandType.ClaimDailyActivityReward);
		}
	}
}
