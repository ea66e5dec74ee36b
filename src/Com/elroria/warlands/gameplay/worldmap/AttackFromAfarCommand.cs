using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Sends the attacking hero to the tile before its target, found by the path to the target;
    /// without such a path, or with the target no longer on the map, the attack is cancelled.
    /// </summary>
    public class AttackFromAfarCommand : AActionFromAfarCommand
    {
        [Inject]
        public AttackFromAfarVO AttackFromAfarVO { get; set; }

        [Inject]
        public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get; set; }

        [Inject]
        public CancelAttackFromAfarSignal CancelAttackFromAfarSignal { get; set; }

        public override void Execute()
        {
            IntVector2 targetPosition;
            IntVector2? tile = null;
            if (WorldMapObjectModel.TryGetPosition(new WorldMapObjectIdentifier(AttackFromAfarVO.TargetType, AttackFromAfarVO.TargetId), out targetPosition))
            {
                tile = GetTargetTile(targetPosition, AttackFromAfarVO.HeroId, AttackFromAfarVO.TargetId, AttackFromAfarVO.TargetType);
            }
            if (tile == null)
            {
                CancelAttackFromAfarSignal.Dispatch(AttackFromAfarVO.HeroId);
                return;
            }
            HeroVO hero = HeroDataModel.GetWorldObject(GameEntityModel.CurrentKingdomType, AttackFromAfarVO.HeroId);
            MovementStartNetworkRequestSignal.Dispatch(hero, tile.Value);
        }
    }
}
