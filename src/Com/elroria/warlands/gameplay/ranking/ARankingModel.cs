/*
 * Keeps ranking tables on the client, one per ranking point type, each mapping a rank Index to its
 * RankingEntryVO. Server results are merged in through UpdateRankingTable, where an entry replaces
 * any stored entry with the same Index. The response overload then checks whether the table has
 * grown past MaximumRankingEntries and, if so, trims it to a window next to the newly received
 * entries. Readers get fresh sorted copies from GetRankingEntriesByTable, so cropping a returned
 * list never changes the stored table. Tables are created lazily by the update methods and are all
 * dropped together by ClearRanking.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.ranking
{
	public abstract class ARankingModel
	{
		/// <summary>
		/// Table size above which UpdateRankingTable(RankingResponseVO) trims a table to the window
		/// chosen by VerifyCleanup.
		/// </summary>
		public const int MaximumRankingEntries = 50;

		/// <summary>
		/// Per point type, a map from rank Index to entry. An inner map exists only after an update
		/// for that type, and reads of a missing type behave like an empty table.
		/// </summary>
		private Dictionary<DataRankingPointTypeNetwork.DataRankingPointTypeType, Dictionary<int, RankingEntryVO>> highscoreTypeToEntries;

		/// <summary>
		/// Held apart from the tables, so ClearRanking leaves this and FearRankingEntry in place.
		/// GetSinglePlayerRankResponseCommand sets them when the ranked player is the own player.
		/// </summary>
		public RankingEntryVO HonorRankingEntry { get; set; }

		public RankingEntryVO FearRankingEntry { get; set; }

		public ARankingModel()
		{
			highscoreTypeToEntries = new Dictionary<DataRankingPointTypeNetwork.DataRankingPointTypeType, Dictionary<int, RankingEntryVO>>();
		}

		public void ClearRanking()
		{
			highscoreTypeToEntries.Clear();
		}

		public int CurrentEntryAmount(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;
			if(highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries))
			{
				return rankingEntries.Count;
			}
			
			return 0;
		}

		/// <summary>
		/// Keeps only entries whose Index lies in [startIndex, endIndex], both ends inclusive, and
		/// rebuilds the stored map from them. It does nothing if the type has no table.
		/// </summary>
		public void TrimRankingTableByType(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType, int startIndex, int endIndex)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;
			if (highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries))
			{
				// Filters a copy of the values so the map is not modified while its values are
				// being checked.
				List<RankingEntryVO> entries = new List<RankingEntryVO>(rankingEntries.Values);
				
				entries = CropRankingListRange(entries, startIndex, endIndex);
				
				rankingEntries.Clear();
				
				for(int i=0; i<entries.Count; i++)
				{
					rankingEntries.Add(entries[i].Index, entries[i]);
				}
			}
		}

		public List<RankingEntryVO> GetRankingEntryRangeByTable(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType, int startIndex, int endIndex)
		{
			List<RankingEntryVO> entries = GetRankingEntriesByTable(rankingPointType);
			// GetRankingEntriesByTable returns a new list, so cropping it leaves the stored table
			// untouched.
			return CropRankingListRange(entries, startIndex, endIndex);
		}

		/// <summary>
		/// Tries the get ranking by position.
		/// </summary>
		/// <returns><c>true</c>, if the entry could be found, <c>false</c> otherwise.</returns>
		/// <param name="rankingPointType">Ranking point type.</param>
		/// <param name="rankingPosition">Ranking position.</param>
		/// <param name="rankingEntry">Ranking entry.</param>
		public bool TryGetRankingByPosition(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType, int rankingPosition, out RankingEntryVO rankingEntry)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;
			RankingEntryVO entry;
			// The position is looked up as the Index key, not as a slot in sorted order.
			if(highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries) && rankingEntries.TryGetValue(rankingPosition, out entry))
			{
				rankingEntry = entry;
				return true;
			}
			
			rankingEntry = null;
			return false;
		}

		public List<RankingEntryVO> GetRankingEntriesByTable(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;
			if (!highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries))
			{
				// A missing type yields an empty list and, unlike the update methods, does not
				// register a table.
				rankingEntries = new Dictionary<int, RankingEntryVO>();
			}
			
			List<RankingEntryVO> entries = new List<RankingEntryVO>(rankingEntries.Values);
			// Uses RankingEntryVO's default comparison. VerifyCleanup relies on this order when it
			// reads the first and last entries.
			entries.Sort();
			
			return entries;
		}

		/// <summary>
		/// Verifies the updatet table and cleans it up if needed.
		/// </summary>
		/// <param name="response">Response.</param>
		public bool UpdateRankingTable(RankingResponseVO response)
		{
			UpdateRankingTable(response.RankingPointType, response.Result);

			int minIndex;
			int maxIndex;

			// Runs after the merge, so the count includes the newly received entries.
			bool needsCleanup = VerifyCleanup(response, out minIndex, out maxIndex);

			if (needsCleanup)
			{
				TrimRankingTableByType(response.RankingPointType, minIndex, maxIndex);
			}

			return needsCleanup;
		}

		/// <summary>
		/// Updates the ranking table.
		/// </summary>
		/// <param name="rankingPointType">Ranking point type.</param>
		/// <param name="entry">Entry.</param>
		
		public void UpdateRankingTable(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType, RankingEntryVO entry)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;

			if (!highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries))
			{
				rankingEntries = new Dictionary<int, RankingEntryVO>();
				highscoreTypeToEntries.Add(rankingPointType, rankingEntries);
			}

			UpdateEntry(rankingEntries, entry);
		}

		/// <summary>
		/// Updates the ranking table.
		/// </summary>
		/// <param name="rankingPointType">Ranking point type.</param>
		/// <param name="entries">Entries.</param>
		public void UpdateRankingTable(DataRankingPointTypeNetwork.DataRankingPointTypeType rankingPointType, List<RankingEntryVO> entries)
		{
			Dictionary<int, RankingEntryVO> rankingEntries;

			if (!highscoreTypeToEntries.TryGetValue(rankingPointType, out rankingEntries))
			{
				rankingEntries = new Dictionary<int, RankingEntryVO>();
				highscoreTypeToEntries.Add(rankingPointType, rankingEntries);
			}
			
			UpdateEntries(rankingEntries, entries);
		}

		private void UpdateEntry(Dictionary<int, RankingEntryVO> existingEntries, RankingEntryVO newEntry)
		{
			RankingEntryVO existingEntry;
			if (existingEntries.TryGetValue(newEntry.Index, out existingEntry))
			{
					
				// An entry with an existing Index replaces the stored one, so within one list the
				// last entry for a given Index wins.
				existingEntries[newEntry.Index] = newEntry;
				
			}
			else
			{
				existingEntries.Add(newEntry.Index, newEntry);
			}
		}
		
		private void UpdateEntries(Dictionary<int, RankingEntryVO> existingEntries, List<RankingEntryVO> newEntries)
		{
			for (int i = 0; i < newEntries.Count; i++)
			{
				UpdateEntry(existingEntries, newEntries[i]);
			}
		}

		/// <summary>
		/// Verifies the cleanup.
		/// </summary>
		/// <returns><c>true</c>, if cleanup was verified, <c>false</c> otherwise.</returns>
		/// <param name="response">Response.</param>
		/// <param name="minIndex">Minimum index.</param>
		/// <param name="maxIndex">Max index.</param>
		private bool VerifyCleanup(RankingResponseVO response, out int minIndex, out int maxIndex)
		{
			minIndex = 0;
			maxIndex = 0;

			List<RankingEntryVO> entries = GetRankingEntriesByTable(response.RankingPointType);

			// Example with 60 entries sorted by ascending Index 1..60: if the response starts at
			// Index 1, the window is 1 to entries[50].Index = 51; otherwise it is
			// entries[10].Index = 11 to 60. response.Result must hold at least one entry here,
			// because its first element is read.
			if (entries.Count > MaximumRankingEntries)
			{
				if (response.Result[0].Index == entries[0].Index)
				{
					minIndex = entries[0].Index;
					maxIndex = entries[MaximumRankingEntries].Index;

				}
				else
				{
					minIndex = entries[entries.Count - MaximumRankingEntries].Index;
					maxIndex = entries[entries.Count - 1].Index;
				}

				return true;
			}
			return false;
		}

		private List<RankingEntryVO> CropRankingListRange(List<RankingEntryVO> rankingEntries, int startIndex, int endIndex)
		{
			// Walks backwards so that removing an item does not shift entries not yet checked. The
			// passed list is changed in place and returned.
			for (int i=rankingEntries.Count - 1; i>=0;i--)
			{
				if (rankingEntries [i].Index < startIndex || rankingEntries [i].Index > endIndex)
				{
					rankingEntries.Remove (rankingEntries [i]);
				}
			}

			return rankingEntries;
		}
	}
}
