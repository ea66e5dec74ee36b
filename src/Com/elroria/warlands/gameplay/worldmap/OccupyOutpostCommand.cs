using System.Collections.Generic;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Service.Context.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Sends a hero onto an undefended outpost to occupy it: a movement onto the outpost's tile
    /// with the outpost as its target; nothing is sent when no path leads there.
    /// </summary>
    public class OccupyOutpostCommand : Command
    {
        [Inject]
        public HeroVO Hero { get; set; }

        [Inject]
        public OutpostVO Outpost { get; set; }

        [Inject]
        public WorldMapPathFactory WorldMapPathFactory { get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        public override void Execute()
        {
            // The outpost's own tile is the destination, so the outpost does not block the path.
            PathVO path = WorldMapPathFactory.CreatePathVOForHero(Hero, Outpost.Position, new HashSet<WorldMapObjectIdentifier> { Outpost.Identifier });
            if (path == null)
            {
                return;
            }
            RequestMovementStartNetwork request = new RequestMovementStartNetwork
            {
                HeroId = Hero.ID,
                Directions = path.GetDirections(),
                Context = new DataBattleContextNetwork
                {
                    ActingHeroId = Hero.ID,
                    TargetId = Outpost.Identifier.Id,
                    TargetEntityType = new DataEntityTypeNetwork { Value = DataEntityTypeNetwork.DataEntityTypeType.OUTPOST }
                }
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MovementStart, request,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
