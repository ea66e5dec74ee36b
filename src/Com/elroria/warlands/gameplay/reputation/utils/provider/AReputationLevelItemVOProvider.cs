/*
 * Builds an ordered list of reputation levels from balancing data once, after injection, and
 * answers level questions from it. Init walks item ids upward from minLevel until the balancing
 * model has no item, wraps each as a ReputationLevelItemVO tagged Honor or Fear, and then runs
 * InitHook so subclasses can use the finished list. Lookups by amount scan that list for the first
 * level the amount has not reached and return the level before it. Current and next level queries
 * read the player's level id instead, through subclass methods.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.reputation.enums;
using com.elroria.warlands.gameplay.reputation.vos;

namespace com.elroria.warlands.gameplay.reputation.utils.provider
{
	public abstract class AReputationLevelItemVOProvider<T> : IReputationLevelItemVOProvider where T : ReputationLevelItemsXmlNodeVO
	{
		[Inject]
		public IGameEntityModelReader GameEntityModel { get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { get; set; }

		[Inject]
		public RegimentTextIdProvider RegimentTextIdProvider { get; set; }

		/// <summary>
		/// Decides the ReputationType tag on each level; subclass constructors set it, and they run
		/// before Init.
		/// </summary>
		public int ReputationPropertyId { get; protected set; }

		/// <summary>
		/// First balancing item id read when the level list is built.
		/// </summary>
		protected int minLevel;
		protected int maxLevel;

		protected IList<ReputationLevelItemVO> reputationLevels;

		[PostConstruct]
		public void Init()
		{
			// Runs after injection because it needs BalancingXmlModel; InitHook runs next so that
			// overrides see the filled list.
			reputationLevels = CreateReputationLevelItemVOs();

			InitHook();
		}

		public virtual void InitHook() { }

		/// <summary>
		/// Treats each entry's RequiredReputation, in list order, as a threshold. Example with
		/// thresholds 0, 100 and 250: an amount of 150 stops at index 2 and returns index 1's
		/// level, and 300 falls through to the last level. Any amount below the first threshold
		/// returns the first level. With an empty list the final index is -1 and the call throws.
		/// </summary>
		public int GetLevelByReputation(int reputationAmount)
		{
			for (var i = 0; i < reputationLevels.Count; i++)
			{
				if (reputationAmount < reputationLevels[i].RequiredReputation)
				{
					return i > 0 ? reputationLevels[i - 1].Level : reputationLevels[0].Level;
				}
			}

			return reputationLevels[reputationLevels.Count - 1].Level;
		}

		/// <summary>
		/// Same scan as GetLevelByReputation, but it returns the balancing item id instead of the
		/// level number.
		/// </summary>
		public int GetLevelIdByReputationAmount(int reputationAmount)
		{
			for (var i = 0; i < reputationLevels.Count; i++)
			{
				if (reputationAmount < reputationLevels[i].RequiredReputation)
				{
					return i > 0 ? reputationLevels[i - 1].ItemId : reputationLevels[0].ItemId;
				}
			}

			return reputationLevels[reputationLevels.Count - 1].ItemId;
		}

		public abstract ReputationLevelItemsXmlNodeVO GetCurrentReputationLevelItemsXmlNodeVO();

		public int GetRequiredReputationOfCurrentLevel()
		{
			var levelItemXmlNodeVO = GetCurrentReputationLevelItemsXmlNodeVO();
			return levelItemXmlNodeVO.RequiredReputation;
		}

		public int GetRequiredReputationOfNextLevel()
		{
			var levelItemXmlNodeVO = GetNextReputationLevelItemsXmlNodeVO();
			if (levelItemXmlNodeVO != null)
			{
				return levelItemXmlNodeVO.RequiredReputation;
			}

			// -1 means the subclass found no item for the next level id.
			return -1;
		}

		protected abstract ReputationLevelItemsXmlNodeVO GetNextReputationLevelItemsXmlNodeVO();

		public virtual IList<ReputationLevelItemVO> CreateReputationLevelItemVOs()
		{
			IList<ReputationLevelItemVO> reputationLevelItemVOs = new List<ReputationLevelItemVO>();

			// Stops at the first id without a balancing item, so ids must be consecutive from
			// minLevel; a gap ends the list early.
			for (int i = minLevel; BalancingXmlModel.GetItemVO(i) != null; i++)
			{
				var xmlNodeVO = (ReputationLevelItemsXmlNodeVO)BalancingXmlModel.GetItemVO(i);
				var reputationLevelItemVO = CreateReputationLevelItemVO(xmlNodeVO);

				reputationLevelItemVOs.Add(reputationLevelItemVO);
			}

			return reputationLevelItemVOs;
		}

		public virtual ReputationLevelItemVO CreateReputationLevelItemVO(ReputationLevelItemsXmlNodeVO xmlNodeVO)
		{
			var reputationLevelItemVO = new ReputationLevelItemVO(xmlNodeVO);
			reputationLevelItemVO.ReputationType = GetReputationType();

			// A positive Unlock is read as a soldier item id, whose tier and regiment type name
			// describe what this level unlocks.
			if (xmlNodeVO.Unlock > 0)
			{
				var unlockedRewardItemVO = new UnlockedRewardItemVO();
				var soldierItemXmlNodeVo = BalancingXmlModel.GetItemVO(xmlNodeVO.Unlock) as SoldierItemXmlNodeVo;
				unlockedRewardItemVO.Tier = soldierItemXmlNodeVo.Tier;
				unlockedRewardItemVO.RegimentType = soldierItemXmlNodeVo.RegimentTypeName;
				reputationLevelItemVO.UnlockedRewardItemVO = unlockedRewardItemVO;
			}

			return reputationLevelItemVO;
		}

		private ReputationType GetReputationType()
		{
			// Maps the two property ids set by the concrete providers; any other id gives
			// Undefined.
			switch (ReputationPropertyId)
			{
				case 101100125:
					return ReputationType.Fear;
				case 101100124:
					return ReputationType.Honor;
				default:
					return ReputationType.Undefined;
			}
		}
	}
}
