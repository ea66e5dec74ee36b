/*
 * Runs the alliance donation dialog. On opening it subscribes to the kingdom-switch and
 * donation-success signals and to the view's events. It then points KingdomModel at the player's
 * own active area kingdom and has the view build one row per resource. Amounts typed into rows go
 * straight into AllianceDonateDialogModel. The donate button dispatches DonateToAllianceSignal
 * with no payload, so the amounts travel only through that model. Choosing a source kingdom opens
 * a chooser whose result comes back through SwitchToKingdomSignal and rebuilds the rows. Closing
 * unsubscribes everything before the current kingdom type is dispatched again.
 */
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.model;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceDonateDialogMediator : ADialogMediator<AllianceDonateDialogView>
    {
        #region properties

        [Inject]
        public AllianceDonateDialogModel AllianceDonateDialogModel { get; set; }

        [Inject]
        public KingdomModel KingdomModel { get; set; }

        [Inject]
        public DonateToAllianceSignal DonateToAllianceSignal { get; set; }

        [Inject]
        public SwitchToKingdomSignal KingdomSwitchedSignal { get; set; }

        [Inject]
        public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        [Inject]
        public DonateToAllianceSucceededSignal DonateToAllianceSucceededSignal { private get; set; }

        #endregion

        #region overrides

        protected override void OnOpen()
        {
            AddListeners();
            // This must run before UpdateItems: each row copies the view's
            // ChangeResourceAmountEvent handlers when it is created, so a row built before this
            // line would never reach OnChangeResourceAmountEvent.
            AddEvents();

            // The model's kingdom and resource choices are seeded from the player's own active
            // area, while the rows below are built for CurrentKingdomType; both are read
            // separately from GameEntityModelReader.
            KingdomModel.SwitchedToKingdomType = GameEntityModelReader.OwnActiveArea.KingdomType;
            AllianceDonateDialogModel.UpdateResouceAmountChooseItemVOs(GameEntityModelReader.OwnActiveArea.KingdomType);
            UpdateItems(GameEntityModelReader.CurrentKingdomType);
        }

        protected override void OnClose()
        {
            RemoveListeners();
            RemoveEvents();
            // This is dispatched after RemoveListeners, so this dialog's own
            // HandleKingdomSwitchedSignal does not rebuild the rows of a closing view; other
            // listeners get the current kingdom type back.
            KingdomSwitchedSignal.Dispatch(GameEntityModelReader.CurrentKingdomType);
        }

        #endregion

        #region private methods

        private void AddListeners()
        {
            KingdomSwitchedSignal.AddListener(HandleKingdomSwitchedSignal);
            DonateToAllianceSucceededSignal.AddListener(HandleDonateToAllianceSucceeded);
        }

        private void RemoveListeners()
        {
            KingdomSwitchedSignal.RemoveListener(HandleKingdomSwitchedSignal);
            DonateToAllianceSucceededSignal.RemoveListener(HandleDonateToAllianceSucceeded);
        }

        private void AddEvents()
        {
            View.DonateButtonClickedEvent += OnDonateButtonClickedEvent;
            View.SelectKingdomEvent += OnSelectSourceKingdomEvent;
            View.ChangeResourceAmountEvent += OnChangeResourceAmountEvent;
        }

        /// <summary>
        /// The id and amount come from a row's ChangeResourceAmountEvent and are stored in the
        /// model, which is the only place the donated amounts are kept.
        /// </summary>
        private void OnChangeResourceAmountEvent(int id, int amount)
        {
            AllianceDonateDialogModel.SetResourceAmount(id, amount);
        }

        private void RemoveEvents()
        {
            View.DonateButtonClickedEvent -= OnDonateButtonClickedEvent;
            View.SelectKingdomEvent -= OnSelectSourceKingdomEvent;
            View.ChangeResourceAmountEvent -= OnChangeResourceAmountEvent;
        }

        private void OnDonateButtonClickedEvent()
        {
            // The close request for the KingdomSendDialog screen is dispatched first, then the
            // donation signal.
            CloseDialogSignal.Dispatch(new ScreenIdentifier("KingdomSendDialog", "Default"));
            DonateToAllianceSignal.Dispatch();
        }

        private void HandleKingdomSwitchedSignal(KingdomType kingdomType)
        {
            UpdateItems(kingdomType);
        }

        private void HandleDonateToAllianceSucceeded()
        {
            // Only the row widgets are reset here; the amounts in AllianceDonateDialogModel are
            // left as they are.
            View.ResetDonatedAmountsToZero();
        }

        private void OnSelectSourceKingdomEvent()
        {
            // The chooser is restricted to unlocked kingdoms and is forced to the foreground so it
            // shows over this dialog.
            var kingdomChooseDialogVO = new KingdomChooseWindowPropertiesVO
            {
                KingdomChooseDialogType = KingdomChooseDialogType.OnlyUnlocked
            };

            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("KingdomChooseDialog", "Default"), kingdomChooseDialogVO),
                DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Each call rebuilds the whole list, header included, so amounts shown in rows do not
        /// survive a kingdom switch.
        /// </summary>
        private void UpdateItems(KingdomType kingdomType)
        {
            var items = AllianceDonateDialogModel.CreateResourceAmountChooseItemVOs(kingdomType);
            View.CreateItemGameObjects(items, kingdomType);
        }

        #endregion
    }
}
