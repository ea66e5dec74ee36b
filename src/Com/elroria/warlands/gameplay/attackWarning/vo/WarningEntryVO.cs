/*
 * Describes one attack warning. It holds the battle it belongs to and display data such as
 * portrait, icon, title and subtitle indices with their replacements. It also holds list ordering
 * indices and the scope, actor, activity and kingdom involved. Battle id, strengths and type are
 * read straight from the held BattleVO, so the battle must be assigned before those are used.
 */
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;
using System.Collections;

namespace com.elroria.warlands.gameplay.attackWarning.vo
{
	public class WarningEntryVO
	{
		private BattleVO battleVO1;
		
		public GameEntityToken GameEntityToken { get; set; }
		
		/// <summary>
		/// Setting the battle also copies its outpost flag, so the assigned value must not be null.
		/// </summary>
		public BattleVO battleVO
		{
			get { return battleVO1; }
			set 
			{ 
				battleVO1 = value;
				IsLocatedOnOutpost = battleVO.IsLocatedOnOutpost;
			}
		}

		public Sprite Portrait { get; set; }

		public Sprite BattleStatusIcon { get; set; }

		public EntityScope EntityScope { get; set; }
		public BattleActor BattleActor { get; set; }
		public WarningActivity WarningActivity { get; set; }

		public int TitleTextIdIndex { get; set; }
		public Hashtable TitleReplacements { get; set; }

		public int SubTitleTextIdIndex { get; set; }
		public Hashtable SubTitleReplacements { get; set; }

		public int SiblingIndex { get; set; }
		public int IndexInSortedList { get; set; }

		public KingdomType KingdomType { get; set; }

		public int BattleId
		{
			get { return battleVO.BattleId; }
		}

		public int GlobalBattleStrengthAttacker
		{
			get { return battleVO.GlobalBattleStrengthAttacker; }
		}

		public int GlobalBattleStrengthDefender
		{
			get {  return battleVO.GlobalBattleStrengthDefender; }
		}

		public BattleType BattleType
		{
			get { return battleVO.BattleType; }
		}

		public bool IsLocatedOnOutpost { get; set; }

		/// <summary>
		/// True only when all three match: own scope, the castle as actor, and a defending
		/// activity. The shield dialog uses it to decide whether purchases are blocked.
		/// </summary>
		public bool IsOwnCastleDefending()
		{
			return EntityScope == EntityScope.Own && BattleActor == BattleActor.Castle && WarningActivity == WarningActivity.Defending;
		}

		public override string ToString()
		{
			// Debug text that also reads battleVO, so it needs the battle set.
			return "BattleId: " + BattleId + ", BattleActor: " + BattleActor + ", BattleStatus: " + WarningActivity + ", EndingTimestamp: " + battleVO.EndingTimestamp;
		}
	}
}
