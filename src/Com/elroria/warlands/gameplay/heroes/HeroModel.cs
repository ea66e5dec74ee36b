using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// World map store of the heroes, by kingdom and id, with the own heroes and those at home.
    /// </summary>
    public class HeroModel : AWorldmapModel<HeroVO>, IHeroModelReader
    {
        /// <summary>
        /// The own heroes of every kingdom.
        /// </summary>
        public List<HeroVO> AllOwnHeroes
        {
            get
            {
                List<HeroVO> heroes = new List<HeroVO>();
                foreach (Dictionary<int, HeroVO> kingdom in worldObjects.Values)
                {
                    foreach (HeroVO hero in kingdom.Values)
                    {
                        if (hero.IsOwn)
                        {
                            heroes.Add(hero);
                        }
                    }
                }
                return heroes;
            }
        }

        /// <summary>
        /// The heroes of the kingdom that stay in their home castle.
        /// </summary>
        public List<HeroVO> GetHeroesInCastleByKingdomType(KingdomType kingdomType)
        {
            return GetWorldObjects(kingdomType).FindAll(hero => hero.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE);
        }
    }
}
