using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.controller.response;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using strange.extensions.injector.api;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.gameplay.quests.config
{
	/// <summary>
	/// Binds the quest model (the response command writes it, the tutorial reads it through its
	/// reader interface), the quest update signal, and the server's quest updates to their command.
	/// </summary>
	public class QuestConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingletonToInterface<QuestModel, IQuestModelReader>(injectionBinder);
			BindSingleton<QuestUpdateSignal>(injectionBinder);
		}

		protected override void SetupServerCommandBindings()
		{
			MapServerCommand<QuestUpdatesNetworkResponseCommand>(DataMobileCommandType.QuestUpdates);
			MapServerCommand<FinishedQuestsInfoNetworkResponseCommand>(DataMobileCommandType.FinishedQuestsInfo);
		}
	}
}
