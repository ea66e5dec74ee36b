using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using UnityEngine;
using Xunit;

namespace Tests.World
{
    public class WorldMapModelTests
    {
        // The world map store keeps the first object of an id per kingdom, and Clear empties only
        // the kingdom named.
        [Fact]
        public void OutpostStoreKeepsFirstOfAnIdAndClearEmptiesOnlyItsKingdom()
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
            Assert.False(model.HasWorldObject(KingdomType.MainKingdom, 7));
            Assert.True(model.HasWorldObject(KingdomType.IceKingdom, 8));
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

        // The map file's head: eight ints, a flag and the seed; the segment count rounds up so a
        // partial segment at the world's edge is still loaded.
        [Fact]
        public void MapFileHeadGivesWorldLayoutWithRoundedUpSegments()
        {
            var stream = new System.IO.MemoryStream();
            var writer = new System.IO.BinaryWriter(stream);
            foreach (int value in new[] { 1000, 600, 64, 64, 500, 300, 3, 2 })
            {
                writer.Write(value);
            }
            writer.Write(true);
            writer.Write(4000000000u);

            IWorldmapDefinition definition = new WorldMapDataService().LoadBinaryDefinition(stream.ToArray());

            Assert.Equal(new IntVector2(16, 10), definition.FileSegmentAmount);
            Assert.Equal(new IntVector2(500, 300), definition.WorldMidPoint);
            Assert.True(definition.IsCompressed);
            Assert.Equal(unchecked((int)4000000000u), definition.Seed);
        }

        // A path on the map walks around a castle (area) in its way and ends on the target; with
        // the castle ignored it goes straight through in as many steps as tiles.
        [Fact]
        public void PathGoesAroundABlockingCastleUnlessIgnored()
        {
            var terrain = new TerrainDataModel();
            terrain.Initialize(new WorldMapDefinition { WorldSize = new IntVector2(20, 20), FileSegmentSize = new IntVector2(20, 20), FileSegmentAmount = new IntVector2(1, 1) });
            var objects = new WorldMapObjectModel();
            objects.Init(20, 20);
            var castle = new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.AREA, 5);
            objects.Update(castle, new IntVector2(5, 4));

            PathVO around = PathFinder.FindPath(new IntVector2(2, 4), new IntVector2(8, 4), terrain, objects, new HashSet<WorldMapObjectIdentifier>());
            Assert.Equal(new IntVector2(8, 4), around.PathSteps[around.PathSteps.Count - 1].EndHexCoordinate);
            Assert.DoesNotContain(around.PathSteps, s => s.EndHexCoordinate == new IntVector2(5, 4));

            PathVO through = PathFinder.FindPath(new IntVector2(2, 4), new IntVector2(8, 4), terrain, objects, new HashSet<WorldMapObjectIdentifier> { castle });
            Assert.Equal(6, through.PathSteps.Count);
            Assert.True(around.PathSteps.Count > through.PathSteps.Count);
        }
    }
}
