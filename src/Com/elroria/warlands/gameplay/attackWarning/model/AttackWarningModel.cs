using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;

namespace com.elroria.warlands.gameplay.attackWarning.model
{
	/// <summary>
	/// The warning entries of the battles that concern the own player or the own alliance, by
	/// battle id. Each group (own player, alliance) is kept sorted by ending time, soonest first;
	/// an entry's IndexInSortedList is its place within its group.
	/// </summary>
	public class AttackWarningModel : IEnumerable<WarningEntryVO>
	{
		private readonly Dictionary<int, WarningEntryVO> entries = new Dictionary<int, WarningEntryVO>();

		/// <summary>
		/// Own-player entries in which the own side defends.
		/// </summary>
		public int AmountDefensesOfOwnPlayer
		{
			get
			{
				int amount = 0;
				foreach (WarningEntryVO entry in entries.Values)
				{
					if (entry.BattleType == BattleType.OwnBattle && entry.WarningActivity == WarningActivity.Defending)
					{
						amount++;
					}
				}
				return amount;
			}
		}

		/// <summary>
		/// Adds the entry or replaces the one of the same battle; with sort the groups are sorted
		/// again so every IndexInSortedList is current.
		/// </summary>
		public void UpdateEntry(WarningEntryVO warningEntryVO, bool sort)
		{
			entries[warningEntryVO.BattleId] = warningEntryVO;
			if (sort)
			{
				Sort();
			}
		}

		public void RemoveEntry(int battleId)
		{
			if (entries.Remove(battleId))
			{
				Sort();
			}
		}

		public void Clear()
		{
			entries.Clear();
		}

		public bool GetByBattleId(int battleId, out WarningEntryVO warningEntryVO)
		{
			return entries.TryGetValue(battleId, out warningEntryVO);
		}

		/// <summary>
		/// New lists each call (callers may edit them), sorted; enemy battles are in neither.
		/// </summary>
		public WarningEntryListVO GetWarningEntryList()
		{
			return new WarningEntryListVO
			{
				WarningEntriesForOwnPlayer = GetSorted(BattleType.OwnBattle),
				WarningEntriesForOwnAlliance = GetSorted(BattleType.AllianceBattle)
			};
		}

		public void Sort()
		{
			GetSorted(BattleType.OwnBattle);
			GetSorted(BattleType.AllianceBattle);
		}

		private List<WarningEntryVO> GetSorted(BattleType battleType)
		{
			List<WarningEntryVO> sorted = new List<WarningEntryVO>();
			foreach (WarningEntryVO entry in entries.Values)
			{
				if (entry.BattleType == battleType)
				{
					sorted.Add(entry);
				}
			}
			sorted.Sort((a, b) => a.battleVO.EndingTimestamp != b.battleVO.EndingTimestamp
				? a.battleVO.EndingTimestamp.CompareTo(b.battleVO.EndingTimestamp)
				: a.BattleId.CompareTo(b.BattleId));
			for (int i = 0; i < sorted.Count; i++)
			{
				sorted[i].IndexInSortedList = i;
			}
			return sorted;
		}

		public IEnumerator<WarningEntryVO> GetEnumerator()
		{
			return entries.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
