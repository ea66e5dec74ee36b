using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using UnityEngine;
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

        // The tile index (a quad tree) finds an object only on the tile it was last updated to,
        // also once a crowded region has been split into quarters, and by area.
        [Fact]
        public void ObjectIndexFollowsUpdatesAcrossSplitNodes()
        {
            var model = new WorldMapObjectModel();
            model.Init(64, 64);
            for (int i = 0; i < 30; i++)
            {
                model.Update(new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.HERO, i), new IntVector2(i % 6, 10));
            }
            var hero = new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.HERO, 7);
            model.Update(hero, new IntVector2(40, 41));

            Assert.True(model.TryGetPosition(hero, out IntVector2 position));
            Assert.Equal(new IntVector2(40, 41), position);
            Assert.Equal(new[] { hero }, model.GetObjectsInPosition(new IntVector2(40, 41)));
            Assert.Equal(4, model.GetObjectsInPosition(new IntVector2(1, 10)).Count);
            Assert.Equal(29, model.GetObjectsInsideRect(new Rect(0, 0, 20, 20)).Count);

            model.Remove(hero, new IntVector2(40, 41));
            Assert.False(model.TryGetPosition(hero, out _));
        }
    }
}
