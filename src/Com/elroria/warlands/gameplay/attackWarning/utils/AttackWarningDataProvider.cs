using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.attackWarning.utils
{
	/// <summary>
	/// Turns battles into warning entries: which side the own player (own battle) or the own
	/// alliance (alliance battle) is on, whether its castle or a hero stands in the battle, and
	/// the title and subtitle texts with their replacements. Enemy battles get no entry.
	/// </summary>
	public class AttackWarningDataProvider
	{
		/// <summary>Title text indices: attacking, defending.</summary>
		private const int TitleAttacking = 0;
		private const int TitleDefending = 1;

		/// <summary>Subtitle text indices: castle, hero, outpost.</summary>
		private const int SubTitleCastle = 0;
		private const int SubTitleHero = 1;
		private const int SubTitleOutpost = 2;

		[Inject]
		public AttackWarningModel AttackWarningModel { private get; set; }

		[Inject]
		public BattleModel BattleModel { private get; set; }

		/// <summary>
		/// The model's entry of this battle filled anew from it, or a new entry. Not stored here:
		/// callers pass it to AttackWarningModel.UpdateEntry.
		/// </summary>
		public WarningEntryVO CreateOrUpdateWarningEntry(BattleVO battleVO)
		{
			WarningEntryVO entry;
			if (!AttackWarningModel.GetByBattleId(battleVO.BattleId, out entry))
			{
				entry = new WarningEntryVO();
			}

			entry.battleVO = battleVO;
			entry.KingdomType = battleVO.KindgomType;
			entry.EntityScope = battleVO.BattleType == BattleType.OwnBattle ? EntityScope.Own : EntityScope.Alliance;

			bool attacking = IsOwnSideAttacking(battleVO);
			entry.WarningActivity = attacking ? WarningActivity.Attacking : WarningActivity.Defending;
			entry.BattleActor = !attacking && battleVO.DefenderType == DataEntityTypeNetwork.DataEntityTypeType.AREA ? BattleActor.Castle : BattleActor.Hero;

			BattleParticipantVO ownSide = attacking ? battleVO.MainAttacker : battleVO.MainDefender;
			BattleParticipantVO otherSide = attacking ? battleVO.MainDefender : battleVO.MainAttacker;

			entry.TitleTextIdIndex = attacking ? TitleAttacking : TitleDefending;
			entry.TitleReplacements = new Hashtable
			{
				{ "{PLAYER}", otherSide != null ? otherSide.PlayerName : string.Empty },
				{ "{ALLIANCE}", otherSide != null ? otherSide.AllianceName : string.Empty }
			};
			entry.SubTitleTextIdIndex = battleVO.IsLocatedOnOutpost ? SubTitleOutpost : entry.BattleActor == BattleActor.Castle ? SubTitleCastle : SubTitleHero;
			entry.SubTitleReplacements = new Hashtable
			{
				{ "{NAME}", ownSide != null ? ownSide.Name : string.Empty },
				{ "{PLAYER}", ownSide != null ? ownSide.PlayerName : string.Empty }
			};
			return entry;
		}

		/// <summary>
		/// Rebuilds the warning model from every battle in the battle model.
		/// </summary>
		public void CreateWarningEntriesFromBattleVOsInBattleModel()
		{
			AttackWarningModel.Clear();
			List<BattleVO> battles = BattleModel.GetAllBattles();
			for (int i = 0; i < battles.Count; i++)
			{
				if (battles[i].BattleType != BattleType.EnemyBattle)
				{
					AttackWarningModel.UpdateEntry(CreateOrUpdateWarningEntry(battles[i]), false);
				}
			}
			AttackWarningModel.Sort();
		}

		/// <summary>
		/// In an own battle the side that holds an own participant; in an alliance battle the
		/// attacking side when the own player may support the attacker (same alliance).
		/// </summary>
		private static bool IsOwnSideAttacking(BattleVO battleVO)
		{
			if (battleVO.BattleType == BattleType.OwnBattle)
			{
				return (battleVO.MainAttacker != null && battleVO.MainAttacker.IsOwn)
					|| (battleVO.AttackSupporters != null && battleVO.AttackSupporters.Exists(p => p.IsOwn));
			}
			return battleVO.CanSupportAttacker;
		}
	}
}
