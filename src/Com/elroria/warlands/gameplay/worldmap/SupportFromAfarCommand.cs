using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Sends the supporting hero to the tile before the supported position; nothing is sent when
    /// no path leads there.
    /// </summary>
    public class SupportFromAfarCommand : AActionFromAfarCommand
    {
        [Inject]
        public int HeroId { get; set; }

        [Inject]
        public IntVector2 TargetPosition { get; set; }

        [Inject]
        public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get; set; }

        public override void Execute()
        {
            IntVector2? tile = GetTargetTile(TargetPosition, HeroId);
            if (tile == null)
            {
                return;
            }
            HeroVO hero = HeroDataModel.GetWorldObject(GameEntityModel.CurrentKingdomType, HeroId);
            MovementStartNetworkRequestSignal.Dispatch(hero, tile.Value);
        }
    }
}
