/*
 * The view's click events are subscribed on open and unsubscribed on close. Each properties update
 * rebuilds the sorted item list and sends the view the remaining time and one "name xcount" label
 * per item. A clicked line is an index into that same list, which picks the item to send. The
 * server request is sent together with a lock condition.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.gameplay.balancing;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip;

namespace com.elroria.warlands.gameplay.minuteSkips
{
    /// <summary>
    /// Offers the own player's minute skip items (shortest first) for the tracked construction;
    /// using one asks the server to shorten the construction of the tracked kingdom's area by it,
    /// tells the opener and closes the dialog.
    /// </summary>
    public class MinuteSkipDialogMediator : ADialogMediator<MinuteSkipDialogView, MinuteSkipDialogPropertiesVO>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        /// <summary>
        /// Pairs of skip item and owned count, in the order shown in the view, so that a clicked
        /// line index maps to its item.
        /// </summary>
        private List<KeyValuePair<MinuteSkipXmlNodeVO, int>> skipItems = new List<KeyValuePair<MinuteSkipXmlNodeVO, int>>();

        protected override void OnOpen()
        {
            View.SkipClicked += OnSkipClicked;
        }

        protected override void OnClose()
        {
            View.SkipClicked -= OnSkipClicked;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // OrderBy is stable, so items with equal skip times keep the player's order.
            skipItems = GameEntityModelReader.OwnPlayer.GetMinuteSkipItems().OrderBy(item => item.Key.SkipTime).ToList();
            // Without a tracker the view shows a zero duration.
            float remaining = CurrentProperties.TrackingVOReader != null ? CurrentProperties.TrackingVOReader.RemainingSeconds : 0;
            View.SetData(Localize.Duration(remaining, LocalizeDurationOptions.Short), skipItems.Select(item => item.Key.Name + " x" + item.Value));
        }

        private void OnSkipClicked(int line)
        {
            // Ignores a line outside the current list and a click made without a tracker.
            if (line < 0 || line >= skipItems.Count || CurrentProperties.TrackingVOReader == null)
                return;
            // Falls back to the own active area when the tracked kingdom has no area.
            AreaEntity area = GameEntityModelReader.GetAreaForKingdom(CurrentProperties.TrackingVOReader.KingdomType) ?? GameEntityModelReader.OwnActiveArea;
            // Uses exactly one item per click, with a lock condition of type Lock.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MinuteSkipConstruction,
                new RequestMinuteSkipConstructionNetwork { AreaId = area.GameEntityToken.EntityId, MinuteSkipId = skipItems[line].Key.Id, Amount = 1 },
                new LockConditionVO(GameLockBehaviourType.Lock));
            // The callback fires right after dispatch, without waiting for the server's answer.
            CurrentProperties.SkipUsedCallback.Fire();
            RequestClose();
        }
    }
}
