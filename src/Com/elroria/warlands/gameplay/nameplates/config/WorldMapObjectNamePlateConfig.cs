/*
 * Registers the world-map object nameplate feature with the injection framework. The VO factory
 * and eight nameplate signals are bound as singletons, so every class injecting one of them shares
 * the same instance. It also binds the panel view to its mediator, the tile-selection signal to
 * its command, and three server reply types to their response commands.
 */
using com.elroria.warlands.gameplay.nameplates.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.nameplates.utils;
using com.elroria.warlands.gameplay.nameplates.view;
using com.elroria.warlands.gameplay.worldmap;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.nameplates.config
{
	public class WorldMapObjectNamePlateConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			BindSingleton<WorldMapObjectVoFactory>(injectionBinder);
			BindSingleton<ObjectNamePlateAddHeroSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateRemoveHeroSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateCastleSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateOutpostSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateNpcSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateBattleSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateGroupSignal>(injectionBinder);
			BindSingleton<ObjectNamePlateTreasureSignal>(injectionBinder);
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			mediationBinder.Bind<WorldMapObjectPanelView>().To<WorldMapObjectPanelMediator>();
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			// Each TileSelectedSignal dispatch runs the battle-strength request command. Pooled
			// lets the binder reuse command instances between dispatches instead of creating one
			// each time.
			commandBinder.Bind<TileSelectedSignal>().To<TileSelectedBattleStrengthRequestCommand>().Pooled();
		}

		/// <summary>
		/// The replies to the strength requests that a tile selection sends.
		/// </summary>
		protected override void SetupServerCommandBindings()
		{
			// Each mapping ties a server command type to the response command that handles it.
			// These are the area, NPC and outpost strength replies matching requests sent by
			// TileSelectedBattleStrengthRequestCommand.
			MapServerCommand<GetBattleStrengthAreaNetworkResponseCommand>(DataMobileCommandType.GetBattleStrengthArea);
			MapServerCommand<GetBattleStrengthNpcNetworkResponseCommand>(DataMobileCommandType.GetBattleStrengthNpc);
			MapServerCommand<GetBattleStrengthOutpostNetworkResponseCommand>(DataMobileCommandType.GetBattleStrengthOutpost);
		}
	}
}
