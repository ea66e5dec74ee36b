/*
 * Fear version of the level provider. Its constructor fixes the property id that tags levels as
 * Fear and the first item id to scan. The current level comes from the player's FearLevelId, and
 * the next level from the id one above it.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.fear;
using com.elroria.warlands.gameplay.reputation.vos;

namespace com.elroria.warlands.gameplay.reputation.utils.provider
{
	public class FearLevelItemVOProvider : AReputationLevelItemVOProvider<FearLevelItemsXmlNodeVO>
	{
		public FearLevelItemVOProvider()
		{
			ReputationPropertyId = 101100125;
			minLevel = 130100000;
			maxLevel = 130100032;
		}
		
        public override ReputationLevelItemsXmlNodeVO GetCurrentReputationLevelItemsXmlNodeVO()
        {
            var fearLevelId = GameEntityModel.OwnPlayer.PlayerData.FearLevelId;
            return BalancingXmlModel.GetItemVO<FearLevelItemsXmlNodeVO>(fearLevelId);
        }

        protected override ReputationLevelItemsXmlNodeVO GetNextReputationLevelItemsXmlNodeVO()
		{
			var fearLevelId = GameEntityModel.OwnPlayer.PlayerData.FearLevelId;
			// The next level is simply id + 1; a null result makes the base return -1 as the
			// required reputation.
			return BalancingXmlModel.GetItemVO<FearLevelItemsXmlNodeVO>(fearLevelId+1);
        }
	}
}
