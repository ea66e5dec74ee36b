/*
 * Describes one points-event component from item XML: group, level bracket and entity type
 * attributes, plus lists of tasks, reward steps and possible reward sets. On first lookup the
 * reward steps are split into two private maps keyed by step number, one for point thresholds and
 * one for top-ranking tiers. TryGetRequiredPointsForStep and IsStepTopRanking both build these
 * maps before reading them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.rewards.vo;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[Serializable]
	public class PointsEventComponentXmlNodeVO:ItemXmlNodeVO
	{
		[SerializeField]
		private string pointsEventGroup;

		[SerializeField]
		private int levelBracket;

		[SerializeField]
		private string entityType;

		[XmlElement("pointsEventTask")]
		public List<PointsEventTaskXmlNodeVO> PointsEventTasks = new List<PointsEventTaskXmlNodeVO>();

		[XmlElement("pointsEventRewardStep")]
		public List<PointsEventRewardStepXmlNodeVO> PointsEventRewardSteps = new List<PointsEventRewardStepXmlNodeVO>();

		[XmlElement("pointsEventPossibleRewardSet")]
		public List<PointsEventPossibleRewardSetXmlNodeVO> PossibleRewardSets = new List<PointsEventPossibleRewardSetXmlNodeVO>();

		/// <summary>
		/// Built lazily and never refreshed, so edits to PointsEventRewardSteps after the first
		/// lookup are not seen.
		/// </summary>
		private Dictionary<int, int> requiredPointsByRewardStep;

		private Dictionary<int, int> requiredTopTierByRewardStep;

		[XmlAttribute("pointsEventGroup")]
		public string PointsEventGroup
		{
			get { return pointsEventGroup;}
			set { pointsEventGroup = value; }
		}

		[XmlAttribute("levelBracket")]
		public int LevelBracket
		{
			get { return levelBracket;}
			set { levelBracket = value;}
		}

		[XmlAttribute("entityType")]
		public string EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		private void CacheRewardDictionaries()
		{
			if (null == requiredPointsByRewardStep || null == requiredTopTierByRewardStep)
            {
				requiredPointsByRewardStep = new Dictionary<int, int>();
				requiredTopTierByRewardStep = new Dictionary<int, int>();

				for (int i = 0; i < PointsEventRewardSteps.Count; ++i) 
				{
					if (PointsEventRewardSteps[i].IsTopRankingReward)
					{
						// Dictionary.Add throws on a repeated step within the same map; both maps
						// are already assigned by then, so a throw leaves them partly filled for
						// later calls.
						requiredTopTierByRewardStep.Add(PointsEventRewardSteps[i].RewardStep, PointsEventRewardSteps[i].TopXValue);
					}
					else
					{
						requiredPointsByRewardStep.Add(PointsEventRewardSteps[i].RewardStep, PointsEventRewardSteps[i].RequiredPoints);
					}
				}
			}
		}

		public Boolean TryGetRequiredPointsForStep(int step, out int requiredPoints)
		{
			CacheRewardDictionaries();

			// For a top-ranking step the out value is its TopXValue, not a point count: step 4
			// with topXValue 10 yields true and 10. An unknown step returns false with 0.
			if (requiredPointsByRewardStep.TryGetValue(step, out requiredPoints))
			{
				return true;
			}
			
			return requiredTopTierByRewardStep.TryGetValue(step, out requiredPoints);
		}

		public Boolean IsStepTopRanking(int step)
		{
			CacheRewardDictionaries();

			return requiredTopTierByRewardStep.ContainsKey(step);
		}
	}
}
