using System.Collections.Generic;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.pooling;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// The pooled hero objects of one skin: a hero shown with this skin takes an object from the
    /// pool on its first update and gives it back when it is removed.
    /// </summary>
    [RequireComponent(typeof(PoolComponent))]
    public class HeroGameObjectContainer : MonoBehaviour
    {
        [SerializeField]
        private int skinID;

        private readonly Dictionary<int, HeroComponent> heroes = new Dictionary<int, HeroComponent>();

        public int SkinID
        {
            get { return skinID; }
        }

        /// <summary>
        /// The first update places the hero's object on its tile; later updates keep it where its
        /// movement has brought it. The skin follows the hero's faction.
        /// </summary>
        public void UpdateHero(HeroVO hero)
        {
            HeroComponent heroComponent;
            if (!heroes.TryGetValue(hero.ID, out heroComponent))
            {
                heroComponent = Pool.GetFromPool().GetComponent<HeroComponent>();
                if (heroComponent == null)
                {
                    return;
                }
                heroComponent.transform.position = WorldMapHelper.HexCoordinateToUnityPosition(hero.Position, TilePositionType.Front);
                heroes.Add(hero.ID, heroComponent);
            }
            heroComponent.SetSkin(hero.FactionId);
        }

        /// <summary>
        /// A hero this container does not show is ignored.
        /// </summary>
        public void RemoveHero(HeroVO hero)
        {
            HeroComponent heroComponent;
            if (heroes.TryGetValue(hero.ID, out heroComponent))
            {
                heroes.Remove(hero.ID);
                Pool.SetIntoPool(heroComponent.gameObject);
            }
        }

        public HeroComponent GetHeroByID(int heroId)
        {
            HeroComponent heroComponent;
            heroes.TryGetValue(heroId, out heroComponent);
            return heroComponent;
        }

        private IGameObjectPool Pool
        {
            get { return GetComponent<PoolComponent>(); }
        }
    }
}
