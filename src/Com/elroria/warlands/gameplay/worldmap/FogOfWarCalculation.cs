using System.Collections.Generic;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Fog of war of the current kingdom: a tile is seen when it lies within the sight radius of
    /// one of the own heroes (their SightRadius) or own castles (CastleVO.SightRadius), counted in
    /// tile steps; every other tile is in the fog.
    /// </summary>
    public class FogOfWarCalculation
    {
        [Inject]
        public GameEntityModel GameEntityModel { private get; set; }

        [Inject]
        public HeroModel HeroModel { private get; set; }

        [Inject]
        public ICastleModelReader CastleModel { private get; set; }

        public bool IsInFogOfWar(IntVector2 position)
        {
            List<HeroVO> heroes = HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            for (int i = 0; i < heroes.Count; i++)
            {
                if (heroes[i].IsOwn && PathfindingHelper.GetTileDistance(heroes[i].Position, position) <= heroes[i].SightRadius)
                {
                    return false;
                }
            }

            List<CastleVO> castles = CastleModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            for (int i = 0; i < castles.Count; i++)
            {
                if (castles[i].IsOwn && PathfindingHelper.GetTileDistance(castles[i].Position, position) <= CastleVO.SightRadius)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The own heroes are always seen; others only outside the fog.
        /// </summary>
        public bool IsHeroVisible(HeroVO hero)
        {
            return hero.IsOwn || !IsInFogOfWar(hero.Position);
        }

        /// <summary>
        /// After the own player's sight changed, marks for every other player's hero in the
        /// current kingdom whether it can still be seen.
        /// </summary>
        public void SetEnemyHeroesInFogOfWar(int ownPlayerId)
        {
            List<HeroVO> heroes = HeroModel.GetOtherWorldObjects(GameEntityModel.CurrentKingdomType, ownPlayerId);
            for (int i = 0; i < heroes.Count; i++)
            {
                heroes[i].InFieldOfView = IsHeroVisible(heroes[i]);
            }
        }
    }
}
