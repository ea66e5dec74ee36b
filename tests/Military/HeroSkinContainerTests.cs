/*
 * Checks that HeroSkinContainerController draws a hero through the container whose skin ID matches
 * the hero's. It also checks that the controller moves the hero when the skin changes and drops it
 * when it leaves the view. The containers are built on real pools, and their private fields are
 * set by reflection. The engine loop is reset before and after the test, so no pooled object
 * outlives it.
 */
using System.Reflection;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using Xunit;

namespace Tests.Military
{
    /// <summary>
    /// The world map's hero objects: each hero is drawn by the pooled container of its skin.
    /// </summary>
    public class HeroSkinContainerTests
    {
        /// <summary>
        /// Writes a non-public instance field by name. A misspelled name makes GetField return
        /// null, so the SetValue call then throws a NullReferenceException.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// Each container sits on the GameObject of its own pool, and every pool clones the same
        /// prefab. The containers differ only in the skinID written into them, and that is the
        /// value the hero's SkinID is matched against.
        /// </summary>
        private static HeroGameObjectContainer Container(int skinId, GameObject heroPrefab)
        {
            PoolComponent pool = PoolComponent.CreatePool("skin" + skinId, heroPrefab, null);
            var container = pool.gameObject.AddComponent<HeroGameObjectContainer>();
            SetField(container, "skinID", skinId);
            return container;
        }

        [Fact]
        public void ASkinChangeMovesTheHeroToTheOtherContainerAndLeavingTheViewRemovesIt()
        {
            EngineLoop.Reset();
            try
            {
                var heroPrefab = new GameObject("hero");
                heroPrefab.AddComponent<HeroComponent>();
                HeroGameObjectContainer first = Container(1, heroPrefab), second = Container(2, heroPrefab);
                var controller = new HeroSkinContainerController();
                SetField(controller, "heroSkinContainers", new[] { first, second });
                var hero = new HeroVO(7) { SkinID = 1, Position = new IntVector2(3, 4) };

                // With SkinID 1 and true, only the first container gives the hero an object, and
                // GetGameObject returns that same object.
                controller.UpdateGameobjects(hero, true);
                GameObject drawn = controller.GetGameObject(hero);
                Assert.Same(first.GetHeroByID(7).gameObject, drawn);
                Assert.Null(second.GetHeroByID(7));

                // Changing only the VO's SkinID and updating again is enough for the controller to
                // move the hero between containers.
                hero.SkinID = 2;
                controller.UpdateGameobjects(hero, true);
                Assert.Null(first.GetHeroByID(7));
                Assert.NotNull(controller.GetHeroComponent(hero));
                // The first skin's object went back to its pool.
                Assert.False(drawn.activeSelf);

                // Passing false takes the hero out of its container, so no object is found for it
                // any more.
                controller.UpdateGameobjects(hero, false);
                Assert.Null(controller.GetGameObject(hero));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
