/*
 * Holds a points-event reward set as repeated pointsEventReward children and turns them into one
 * RewardVO per reward step, using OrderPERewardsByStep for ordering.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.rewards.vo;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[System.Serializable]
	public class PointsEventRewardSetXmlNodeVO : ItemXmlNodeVO
	{
		[XmlElement("pointsEventReward")]
		public List<PointsEventRewardXmlNodeVO> Rewards = new List<PointsEventRewardXmlNodeVO>();

		/// <summary>
		/// Sorts Rewards in place, so calling this or GetRewardsGroupedByStep changes the stored
		/// list order.
		/// </summary>
		public void OrderByRewardStep()
		{
			Rewards.Sort(new OrderPERewardsByStep());
		}

		public Dictionary<int, RewardVO> GetRewardsGroupedByStep(Boolean includeHidden=false)
		{
			OrderByRewardStep();

			Dictionary<int, RewardVO> result = new Dictionary<int, RewardVO>();
			for (int i = 0; i < Rewards.Count; i++)
			{
				if (Rewards[i].IsHidden && !includeHidden)
					continue;
				// After sorting by step and then amount, each later reward for a step overwrites
				// the earlier one, so the largest included amount wins: amounts 5 and 20 on step 2
				// give 20. Every RewardVO gets the target "player".
				if (!result.ContainsKey(Rewards[i].RewardStep))
				{
					result.Add(Rewards[i].RewardStep, new RewardVO(Rewards[i].XmlId, Rewards[i].Amount, "player"));
				}
 				result[Rewards[i].RewardStep] = new RewardVO(Rewards[i].XmlId, Rewards[i].Amount, "player");
			}

			return result;
		}


	}

	[System.Serializable]
	public class OrderPERewardsByStep : IComparer<PointsEventRewardXmlNodeVO>
	{
		/// <summary>
		/// Orders by RewardStep, then by Amount ascending; List.Sort is unstable, so entries equal
		/// on both keys may come out in either order.
		/// </summary>
		public int Compare(PointsEventRewardXmlNodeVO x, PointsEventRewardXmlNodeVO y)
		{
			int result = x.RewardStep.CompareTo(y.RewardStep);
			return result == 0 ? x.Amount.CompareTo(y.Amount) : result;
		}

	}
}
