/*
 * Mediator for the player-info dialog's list tab. It loads the player named by
 * Properties.PlayerId, fills the view with that player's castles or with the own player's heroes
 * depending on the selected tab, and turns item clicks into world-map navigation or dialogs.
 * OnOpen subscribes to the view events and the hero battle-strength signal, and OnClose removes
 * the same handlers, so the two must stay matched. Content is rebuilt on open and whenever the
 * dialog properties change. The hero tab is also rebuilt whenever a hero's battle strength
 * updates.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using Elroria.Core.Localization;
using Localize = Elroria.Core.Localization.Localize;

namespace com.elroria.warlands.gameplay.player.view
{
    public class PlayerInfoDialogListTabMediator : ATabMediator<PlayerInfoDialogListTabView, PlayerInfoDialogVO>
    {
        [Inject]
        public ICastleModelReader CastleModel { private get; set; }
        [Inject]
        public HeroInfoFactory HeroInfoFactory { private get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }
        [Inject]
        public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }
        [Inject]
        public GoToWorldmapPositionSignal GoToWorldmapPositionSignal { private get; set; }
        [Inject]
        public CloseHistoryDialogsSignal CloseHistoryDialogsSignal { private get; set; }

        /// <summary>
        /// Set by UpdateContent and read by SetCastleInformation, so it must be loaded before the
        /// castle list is built.
        /// </summary>
        private PlayerEntity playerEntity;

        protected override void OnOpen()
        {
            View.CastleClickedEvent += OnCastleClicked;
            View.HeroClickedEvent += OnHeroClicked;

            HeroBattleStrengthUpdatedSignal.AddListener(UpdateHeroBattlePower);

            UpdateContent();
        }

        protected override void OnDialogPropertiesUpdate ()
        {
            UpdateContent();
        }

        protected override void OnClose()
        {
            View.CastleClickedEvent -= OnCastleClicked;
            View.HeroClickedEvent -= OnHeroClicked;

            HeroBattleStrengthUpdatedSignal.RemoveListener(UpdateHeroBattlePower);
        }

        private void UpdateContent()
        {
            // Reloaded on every update so that a changed PlayerId in the properties takes effect.
            playerEntity = GameEntityModelReader.GetPlayer(Properties.PlayerId);

            // The tab index is cast straight to the enum; an index that matches neither case
            // leaves the view unchanged.
            PlayerInfoDialogTabType selectedTabType = (PlayerInfoDialogTabType)View.CurrentTabIndex;

            switch(selectedTabType)
            {
                case PlayerInfoDialogTabType.Castles:
                    SetCastleInformation();
                    break;

                case PlayerInfoDialogTabType.Heroes:
                    SetHeroInformation();
                    break;
            }
        }

        private void SetCastleInformation()
        {
            List<CastleVO> playerCastles = new List<CastleVO>();

            // Area ids with no castle in the castle model are skipped instead of producing empty
            // rows.
            for (int i = 0; i < playerEntity.AreaIds.Count; i++)
            {
                CastleVO castle = CastleModel.FindWorldObject (playerEntity.AreaIds[i]);

                if (castle != null)
                {
                    playerCastles.Add (castle);
                }
            }

            // Unlocked kingdoms come from the own player, not from the inspected one, so the view
            // marks castles by the viewer's own unlocks.
            List<KingdomType> unlockedCastles = GameEntityModelReader.GetUnlockedKingdomTypes (GameEntityModelReader.OwnPlayer);
            View.SetCastles (playerCastles, unlockedCastles);
        }

        private void OnCastleClicked(CastleVO castleVO)
        {
            // A locked kingdom opens a warning dialog in the foreground instead of navigating.
            bool kingdomLocked = GameEntityModelReader.IsKingdomLocked(castleVO.KingdomType);

            if(kingdomLocked)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "playerInfoDialogKingdomLockedMessage"), new ConfirmationDialogVO(Localize.Text("generic_alert_watchout"), Localize.Text("kingdoms_kingdomLocked_desc"))), DialogPriority.ForceForeground);
            }
            else
            {
                // Open history dialogs are closed first, then the world-map jump is sent with the
                // castle position and its kingdom.
                CloseHistoryDialogsSignal.Dispatch();
                GoToWorldmapPositionSignal.Dispatch(new IntVector2(castleVO.Position.x, castleVO.Position.y), castleVO.KingdomType);
            }
        }

        private void OnHeroClicked(HeroInfoVO hero)
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("HeroOverviewDialog", "Default"), new HeroDialogProperties(hero.Id)), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// heroId is not used. The whole hero list is rebuilt, and only while the hero tab is
        /// selected.
        /// </summary>
        private void UpdateHeroBattlePower(int heroId)
        {
            if(View.CurrentTabIndex == (int)PlayerInfoDialogTabType.Heroes)
            {
                SetHeroInformation();
            }
        }

        private void SetHeroInformation()
        {
            // The list always holds the own player's heroes, whichever PlayerId is being shown.
            List<HeroEntity> ownHeroes = GameEntityModelReader.AllOwnHeroes;
            List<HeroInfoVO> heroSummaryList = new List<HeroInfoVO>(ownHeroes.Count);
            for (int i = 0; i < ownHeroes.Count; i++)
            {
                heroSummaryList.Add(HeroInfoFactory.CreateHeroInfoVO(ownHeroes[i]));
            }

            View.SetHeroes(heroSummaryList);
        }
    }
}
