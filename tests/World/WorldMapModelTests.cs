using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.outposts;
using Xunit;

namespace Tests.World
{
    public class WorldMapModelTests
    {
        // The world map store keeps the first object of an id per kingdom, and Clear empties every
        // kingdom, not only the one named.
        [Fact]
        public void OutpostStoreKeepsFirstOfAnIdAndClearEmptiesAllKingdoms()
        {
            var model = new OutpostModel();
            var first = new OutpostVO(7) { KingdomType = KingdomType.MainKingdom, PlayerId = 1 };
            model.AddWorldObject(first);
            model.AddWorldObject(new OutpostVO(7) { KingdomType = KingdomType.MainKingdom, PlayerId = 2 });
            model.AddWorldObject(new OutpostVO(8) { KingdomType = KingdomType.IceKingdom, PlayerId = 2 });

            Assert.Same(first, model.GetWorldObject(KingdomType.MainKingdom, 7));
            Assert.Single(model.GetPlayerWorldObjects(KingdomType.IceKingdom, 2));
            Assert.Empty(model.GetOtherWorldObjects(KingdomType.MainKingdom, 1));

            model.Clear(KingdomType.MainKingdom);
            Assert.False(model.HasWorldObject(KingdomType.IceKingdom, 8));
        }
    }
}
