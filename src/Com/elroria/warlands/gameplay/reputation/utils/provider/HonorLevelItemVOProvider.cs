/*
 * Honor version of the level provider: current and next levels come from the player's
 * HonorLevelId, and it adds lookups by amount and by title. Unlike the fear provider, maxLevel is
 * not fixed in the constructor but copied in InitHook from the last built level's item id.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using com.elroria.warlands.gameplay.reputation.vos;

namespace com.elroria.warlands.gameplay.reputation.utils.provider
{
	public class HonorLevelItemVOProvider : AReputationLevelItemVOProvider<HonorLevelItemsXmlNodeVO>
	{
		public HonorLevelItemVOProvider()
		{
			ReputationPropertyId = 101100124;
			minLevel = 122100000;
		}

		public override void InitHook()
		{
			// Runs only after Init has filled the list, so the last entry exists whenever
			// balancing has any honor level.
			maxLevel = reputationLevels[reputationLevels.Count - 1].ItemId;
		}

        public override ReputationLevelItemsXmlNodeVO GetCurrentReputationLevelItemsXmlNodeVO()
        {
            var honorLevelId = GameEntityModel.OwnPlayer.PlayerData.HonorLevelId;
            return BalancingXmlModel.GetItemVO<HonorLevelItemsXmlNodeVO>(honorLevelId);
        }

        protected override ReputationLevelItemsXmlNodeVO GetNextReputationLevelItemsXmlNodeVO()
        {
            var honorLevelId = GameEntityModel.OwnPlayer.PlayerData.HonorLevelId;
            return BalancingXmlModel.GetItemVO<HonorLevelItemsXmlNodeVO>(honorLevelId + 1);
        }

        /// <summary>
        /// Maps an honor amount to a level item id through the base scan, then loads that balancing
        /// item.
        /// </summary>
        public ReputationLevelItemsXmlNodeVO GetCurrentReputationLevelItemsXmlNodeVOByHonorLevel(int honorAmount)
        {
            var honorLevelId = GetLevelIdByReputationAmount(honorAmount);
            return BalancingXmlModel.GetItemVO<HonorLevelItemsXmlNodeVO>(honorLevelId);
        }

		/// <summary>
		/// Returns the given level's title reward, or else the title of the nearest lower level
		/// that has one, searching down to minLevel. For example, if xmlId has no title but xmlId -
		/// 2 has one, that title is returned. An unknown xmlId returns null, and the last title
		/// checked is returned when no level has one.
		/// </summary>
		public string GetLastAvailableTitleFromXmlId(int xmlId)
		{
			string currentLevelTitle = null;
			HonorLevelItemsXmlNodeVO currentHonorLevel;
			if (this.BalancingXmlModel.TryGetVOById<HonorLevelItemsXmlNodeVO>(xmlId, out currentHonorLevel))
			{
				currentLevelTitle = currentHonorLevel.TitleReward;
                
				if (string.IsNullOrEmpty(currentLevelTitle))
				{
					for (var i = xmlId - 1; i >= this.minLevel; i--)
					{
						currentHonorLevel = this.BalancingXmlModel.GetItemVO<HonorLevelItemsXmlNodeVO>(i);
						currentLevelTitle = currentHonorLevel.TitleReward;
						if (!string.IsNullOrEmpty(currentLevelTitle))
						{
							break;
						}
					}
				}
			}

			return currentLevelTitle;
		}
	}
}
