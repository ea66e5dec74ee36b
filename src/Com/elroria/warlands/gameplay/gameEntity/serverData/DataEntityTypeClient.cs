/*
 * Wraps an entity type. GameEntityModel pairs these type values with entity ids to build lookup
 * tokens.
 */
namespace com.elroria.warlands.gameplay.gameEntity.serverData
{
    public class DataEntityTypeClient
    {
        public DataEntityTypeClient(){}

        public DataEntityTypeType Value { get; set; }

        public enum DataEntityTypeType
        {
            ROOT = 0,
            AREA = 1,
            HERO = 2,
            PLAYER = 3,
            ALLIANCE = 4,
            FACTION = 5,
            BATTLE = 6,
            EVENTS = 7
        }
    }
}
