/*
 * Sends a skip-trading request for the own castle in the trade's source kingdom. The castle model
 * finds that castle for the own player, and the castle's ID becomes the request's start area. The
 * request is sent with the Lock behaviour and no reply callback.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Lets the resources under way from the own castle of the source kingdom arrive now. Without
    /// an own castle there, nothing is sent.
    /// </summary>
    public class SkipAllianceTradeCommand : Command
    {
        [Inject]
        public AllianceSkipTransferTradeVO Trade { private get; set; }

        [Inject]
        public ICastleModelReader CastleModelReader { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            // Only the source kingdom is read from the trade; none of its other fields are used
            // here.
            CastleVO castle = CastleModelReader.FindKingdomCastle(GameEntityModelReader.OwnPlayer, Trade.SourceKingdomType);
            if (castle == null)
            {
                return;
            }
            // The castle's own ID, not a separately looked-up area, is passed as StartAreaId.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.SkipTrading, new RequestSkipTradingNetwork { StartAreaId = castle.ID },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
