/*
 * View for the player-info list tab. It clones a row per castle or per hero from hidden templates
 * into a shared UIItemList and passes row clicks on as CastleClickedEvent or HeroClickedEvent.
 * Every SetCastles or SetHeroes call first destroys all rows from the previous call, so the list
 * holds only one kind of row at a time. allItems tracks the spawned rows for that cleanup.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.kingdoms.components;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using Assets.Source.com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.player.view
{
    public class PlayerInfoDialogListTabView : ATabView
    {
        public event GenericEvent<CastleVO> CastleClickedEvent;
        public event GenericEvent<HeroInfoVO> HeroClickedEvent;

        public int PlayerId { get; set; }

        [SerializeField]
        private UIItemList listComponent;
        [SerializeField]
        private PlayerInfoCastleListItem castleListItemTemplate;
        [SerializeField]
        private PlayerInfoHeroListItem heroListItemTemplate;
        private List<MonoBehaviour> allItems;

        protected override void Start()
        {
            base.Start();

            // The templates are hidden so that only clones show up; SetItemUp activates each
            // clone.
            castleListItemTemplate.gameObject.SetActive(false);
            heroListItemTemplate.gameObject.SetActive(false);
        }

        public void SetCastles(List<CastleVO> castleVOList, List<KingdomType> unlockedCastles)
        {
            Clear();

            for (int i = 0; i < castleVOList.Count; i++)
            {
                CastleVO castleVO = castleVOList[i];

                // A castle counts as locked when its kingdom is absent from unlockedCastles.
                bool locked = IsCastleLockedForOwnPlayer(castleVO, unlockedCastles);

                KingdomType kingdomType = castleVO.KingdomType;

                int kingdomId = (int) kingdomType;

                // Castles whose kingdom value is 0 or below get no row and are left out of the
                // list.
                if (kingdomId > 0 )
                { 
                    // The kingdom value is used directly as an index into the configured Kingdoms
                    // collection.
                    KingdomConfigurationVO kingdomVO = com.elroria.warlands.gameplay.configuration.GameConfigurations.Instance.KingdomsConfiguration.Kingdoms[(int) kingdomId];

                    PlayerInfoCastleListItem item = Object.Instantiate(castleListItemTemplate);
                    item.SetKingdomBannerIcon(kingdomType);
                    item.SetKingdomTitleText(kingdomVO.KingdomTitleTextId);
                    item.SetContent (castleVO);
                    SetItemUp(item, i);
                    // A locked row still raises clicks; the mediator decides what happens for a
                    // locked kingdom.
                    item.ShowDisabledState (locked);
                    item.ItemClickedEvent += OnCastleClicked;
                }
            }

            // Only the castle list triggers RepositionNow; SetHeroes does not call it.
            listComponent.RepositionNow(false);
        }

        /// <summary>
        /// Returns false at the first matching kingdom, and true when none match, including when
        /// the list is empty.
        /// </summary>
        private bool IsCastleLockedForOwnPlayer(CastleVO castleVO, List<KingdomType> unlockedCastles)
        {
            for(int k = 0; k < unlockedCastles.Count; k++)
            {
                if(castleVO.KingdomType == unlockedCastles[k])
                {
                    return false;
                }
            }

            return true;
        }

        private void OnCastleClicked(CastleVO castleVO)
        {
            CastleClickedEvent.Fire (castleVO);
        }

        private void OnHeroClicked(HeroInfoVO h)
        {
            HeroClickedEvent.Fire (h);
        }

        public void SetHeroes(List<HeroInfoVO> heroList)
        {
            Clear();

            for (int i = 0; i < heroList.Count; i++)
            {
                HeroInfoVO hero = heroList[i];
                KingdomType kingdomType = hero.KingdomType;

                PlayerInfoHeroListItem item = Object.Instantiate(heroListItemTemplate);
                item.SetKingdomIcon(kingdomType);
                item.SetContent(hero);
                SetItemUp(item, i);
                item.ItemClickedEvent += OnHeroClicked;
            }
        }

        private void Clear()
        {
            // The null check covers the first call, before allItems has been created.
            for (int i = 0; allItems != null && i < allItems.Count; i++)
            {
                Destroy(allItems[i].gameObject);
            }

            allItems = new List<MonoBehaviour>();
        }

        private void SetItemUp(MonoBehaviour item, int buttonIndex)
        {
            allItems.Add(item);

            item.gameObject.SetActive(true);
            // Passing false keeps the row's local position and scale under the new parent instead
            // of preserving its world position.
            item.gameObject.transform.SetParent(listComponent.transform, false);
        }
    }
}
