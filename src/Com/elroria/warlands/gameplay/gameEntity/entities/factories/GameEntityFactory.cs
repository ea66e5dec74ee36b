using System;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.serverData;

namespace com.elroria.warlands.gameplay.gameEntity.entities.factories
{
    /// <summary>
    /// Makes the entity of a token's type (area, hero, player, alliance, faction, events) and
    /// initialises it. The parent is linked afterwards by the update commands.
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
            return entity;
        }
    }
}
