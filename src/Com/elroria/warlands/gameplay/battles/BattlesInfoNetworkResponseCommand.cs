/*
 * Refreshes stored battles from a batch battles-info reply. On an OK status, each battle in the
 * message becomes a BattleVO stored in BattleModel, and each hero that takes part is added to
 * HeroModel. Once all battles are in, attack warning entries are regenerated from the whole
 * BattleModel in a single pass.
 */
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.battles {
	/// <summary>
	/// This class is responsile for receiving a ResponseBattlesInfoNetwork response.
	/// The purpose of this response is to update the battle information
	/// </summary>
	public class BattlesInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseBattlesInfoNetwork> {
		#region Injects

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public AttackWarningDataProvider AttackWarningDataProvider { private get; set; }

		[Inject]
		public HeroModel HeroModel { private get; set; }

		[Inject]
		public HeroFactory HeroFactory { private get; set; }

		[Inject]
		public BattleVOFactory BattleVOFactory { private get; set; }

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		#endregion

		/// <summary>
		/// This will get the battle data from the server response and create/update the battle information.
		/// </summary>
		public override void HandleResponse() {
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK) {
				// An empty Battles list still reaches the warning rebuild below.
				for (int i = 0; i < MessageObject.Battles.Count; i++) {
					DataBattleNetwork fullBattle = MessageObject.Battles[i];

					BattleVO battle = BattleVOFactory.CreateBattle(fullBattle);
					BattleModel.UpdateBattle(battle);

					// The main attacker is added without a check, and the main defender is added
					// only when MainDefenderHero is non-null.
					HeroModel.AddWorldObject(HeroFactory.CreateHeroVO(fullBattle.MainAttacker));
					if (fullBattle.MainDefenderHero != null) {
						HeroModel.AddWorldObject(HeroFactory.CreateHeroVO(fullBattle.MainDefenderHero));
					}
					for (int j = 0; j < fullBattle.AttackSupporters.Count; j++) {
						HeroModel.AddWorldObject(HeroFactory.CreateHeroVO(fullBattle.AttackSupporters[j]));
					}
					for (int j = 0; j < fullBattle.DefenseSupporters.Count; j++) {
						HeroModel.AddWorldObject(HeroFactory.CreateHeroVO(fullBattle.DefenseSupporters[j]));
					}
				}

				// This runs after the loop, so the warnings reflect every battle from this reply
				// and not only the last one.
				AttackWarningDataProvider.CreateWarningEntriesFromBattleVOsInBattleModel();
			}
		}
	}
}
