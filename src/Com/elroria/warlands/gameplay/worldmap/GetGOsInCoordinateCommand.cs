using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Gathers the game objects that stand on a tile of the current kingdom for a preview: each
    /// hero's and treasure's object is asked from its manager (the hero and treasure view
    /// controllers answer the callback signals), and the callback gets a copy of each, since the
    /// preview takes the objects it shows. Objects without a shown game object are left out, and
    /// so is the tile's terrain, which no manager hands out.
    /// </summary>
    public class GetGOsInCoordinateCommand : Command
    {
        [Inject]
        public IntVector2 Coordinate { get; set; }

        [Inject]
        public WorldmapGameobjectCallback Callback { get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public IHeroModelReader HeroModel { get; set; }

        [Inject]
        public ITreasureModelReader TreasuresModel { get; set; }

        [Inject]
        public HeroGameobjectCallbackSignal HeroGameobjectCallbackSignal { get; set; }

        [Inject]
        public TreasuresGameobjectCallbackSignal TreasuresGameobjectCallbackSignal { get; set; }

        public override void Execute()
        {
            List<GameObject> copies = new List<GameObject>();
            foreach (WorldMapObjectIdentifier identifier in WorldMapObjectModel.GetObjectsInPosition(Coordinate))
            {
                if (identifier.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.HERO)
                {
                    HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
                    if (hero != null)
                    {
                        HeroGameobjectCallbackSignal.Dispatch(hero, shown => AddCopy(copies, shown));
                    }
                }
                else if (identifier.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.TREASURE)
                {
                    TreasureVO treasure = TreasuresModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
                    if (treasure != null)
                    {
                        TreasuresGameobjectCallbackSignal.Dispatch(treasure, shown => AddCopy(copies, shown));
                    }
                }
            }
            Callback(copies);
        }

        private static void AddCopy(List<GameObject> copies, GameObject shown)
        {
            if (shown != null)
            {
                copies.Add(Object.Instantiate(shown));
            }
        }
    }
}
