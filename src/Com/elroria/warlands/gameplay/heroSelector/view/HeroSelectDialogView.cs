using System.Collections.Generic;
using com.elroria.warlands.gameplay.heroCave.view.components;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroSelector.view
{
    /// <summary>
    /// Lists heroes to choose from, one item (made from the template) per hero with its portrait,
    /// level, name and the units it leads; a hero away from its castle is shown unavailable. A
    /// click on an item reports that hero's id.
    /// </summary>
    public class HeroSelectDialogView : ADialogScreenView
    {
        [SerializeField]
        private Transform heroList;

        [SerializeField]
        private HeroCaveHeroItemComponent heroItemTemplate;

        private readonly Dictionary<int, HeroCaveHeroItemComponent> heroItems = new Dictionary<int, HeroCaveHeroItemComponent>();

        public event GenericEvent<int> HeroSelectedEvent;

        /// <summary>
        /// defenseDamage is not shown; the item shows the units the hero leads.
        /// </summary>
        public void AddHero(int heroId, Sprite portrait, int level, string heroName, int defenseDamage, bool isAtCastle, int assignedUnits)
        {
            HeroCaveHeroItemComponent item = Instantiate(heroItemTemplate, heroList);
            item.gameObject.SetActive(true);
            item.SetHeroData(portrait, level, heroName);
            item.SetAssignedUnits(assignedUnits);
            item.IsAvailable = isAtCastle;
            item.ClickAction = () => HeroSelectedEvent.Fire(heroId);
            heroItems[heroId] = item;
        }

        public void UpdateHeroDefensePower(int heroId, int assignedUnits)
        {
            HeroCaveHeroItemComponent item;
            if (heroItems.TryGetValue(heroId, out item))
            {
                item.SetAssignedUnits(assignedUnits);
            }
        }
    }
}
