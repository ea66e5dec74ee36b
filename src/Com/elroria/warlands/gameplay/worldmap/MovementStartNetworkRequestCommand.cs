/*
 * Takes a hero and a destination tile and has the path factory find a path from the hero's
 * position. It then sends a MovementStart request carrying the path's hex directions rather than
 * the destination itself.
 */
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Asks the server to move a hero to a tile along the path found from the hero's tile; nothing
    /// is sent when no path leads there.
    /// </summary>
    public class MovementStartNetworkRequestCommand : Command
    {
        [Inject]
        public HeroVO Hero { get; set; }

        [Inject]
        public IntVector2 Destination { get; set; }

        [Inject]
        public WorldMapPathFactory WorldMapPathFactory { get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        public override void Execute()
        {
            PathVO path = WorldMapPathFactory.CreatePathVOForHero(Hero, Destination);
            // A null path means no route was found. The command stops without sending anything and
            // reports no failure.
            if (path == null)
            {
                return;
            }
            // The server gets only the step directions, so the movement is defined by the path
            // found here.
            RequestMovementStartNetwork request = new RequestMovementStartNetwork
            {
                HeroId = Hero.ID,
                Directions = path.GetDirections()
            };
            // The request is sent with IgnoreLock, unlike the relocation request, which is sent
            // with Lock.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MovementStart, request,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
