using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.model;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.kingdoms.view
{
    /// <summary>
    /// Offers the kingdoms that the opener's filter lets through (all, the player's unlocked ones,
    /// or the others), less the ones to leave out; the chosen kingdom becomes the one switched to,
    /// the dialogs that listen show it, and the dialog closes.
    /// </summary>
    public class KingdomChooseDialogMediator : ADialogMediator<KingdomChooseDialogView, KingdomChooseWindowPropertiesVO>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public KingdomModel KingdomModel { private get; set; }

        [Inject]
        public SwitchToKingdomSignal SwitchToKingdomSignal { private get; set; }

        protected override void OnOpen()
        {
            View.KingdomButtonClicked = OnKingdomButtonClicked;
        }

        protected override void OnClose()
        {
            View.KingdomButtonClicked = null;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            View.ShowKingdoms(GetOfferedKingdoms());
        }

        private List<KingdomType> GetOfferedKingdoms()
        {
            KingdomChooseDialogType filter = CurrentProperties.KingdomChooseDialogType;
            // A kingdom is unlocked where the player has an area (none while its areas are unknown).
            List<KingdomType> unlocked = filter == KingdomChooseDialogType.AllKingdoms ? null : GameEntityModel.GetPlayerAreas().ConvertAll(area => area.KingdomType);
            List<KingdomType> offered = new List<KingdomType>();
            foreach (KingdomType kingdom in Enum.GetValues(typeof(KingdomType)))
            {
                if ((unlocked != null && unlocked.Contains(kingdom) != (filter == KingdomChooseDialogType.OnlyUnlocked))
                    || (CurrentProperties.EntryToIgnore != null && CurrentProperties.EntryToIgnore.Contains(kingdom)))
                {
                    continue;
                }
                offered.Add(kingdom);
            }
            return offered;
        }

        private void OnKingdomButtonClicked(KingdomType kingdom)
        {
            KingdomModel.SwitchedToKingdomType = kingdom;
            SwitchToKingdomSignal.Dispatch(kingdom);
            RequestClose();
        }
    }
}
