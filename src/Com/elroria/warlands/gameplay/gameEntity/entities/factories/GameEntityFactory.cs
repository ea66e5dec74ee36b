using System;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.serverData;

namespace com.elroria.warlands.gameplay.gameEntity.entities.factories
{
    /// <summary>
    /// Makes the entity of a token's type (area, hero, player, alliance, faction, events) and
    /// initialises it. The parent is linked afterwards by the update commands. A new entity holds
    /// every item of the balancing data (a property at its default value, buffable ones as
    /// buffable items; any other item at 0), as the server's inventory changes only set the value
    /// of an item the entity holds.
    /// </summary>
    public class GameEntityFactory
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        public AGameEntity Create(GameEntityCreationVO entityCreation)
        {
            GameEntityToken token = entityCreation.Token;
            AGameEntity entity;
            switch (token.Type)
            {
                case DataEntityTypeClient.DataEntityTypeType.AREA:
                    entity = new AreaEntity(token);
                    break;
                case DataEntityTypeClient.DataEntityTypeType.HERO:
                    entity = new HeroEntity(token, BalancingXmlModel);
                    break;
                case DataEntityTypeClient.DataEntityTypeType.PLAYER:
                    entity = new PlayerEntity(token, BalancingXmlModel);
                    break;
                case DataEntityTypeClient.DataEntityTypeType.ALLIANCE:
                    entity = new AllianceEntity(token);
                    break;
                case DataEntityTypeClient.DataEntityTypeType.FACTION:
                    entity = new FactionEntity(token);
                    break;
                case DataEntityTypeClient.DataEntityTypeType.EVENTS:
                    entity = new EventsEntity(token);
                    break;
                default:
                    throw new ArgumentException("No game entity for token type " + token.Type);
            }

            entity.IsOwnEntity = entityCreation.IsOwnEntity;
            entity.InitEntity();
            foreach (ItemXmlNodeVO item in BalancingXmlModel.GetItemVOs<ItemXmlNodeVO>())
            {
                PropertyItemXmlNodeVO property = item as PropertyItemXmlNodeVO;
                double value = property != null ? property.DefaultValue : 0;
                entity.Inventory.AddItem(property != null && property.Buffable ? new BuffablePropertyItem(item.Id, value) : new InventoryItem(item.Id, value));
            }
            return entity;
        }
    }
}
