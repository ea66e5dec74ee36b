/*
 * Read-only progress entry: a float progress value, the remaining seconds, the kind of activity
 * tracked and the owning kingdom.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

using com.elroria.warlands.gameplay.progressTracking.enums;



namespace com.elroria.warlands.gameplay.progressTracking.vos

{

    public interface IProgressTrackingVOReader

    {

        float Progress { get; }

        float RemainingSeconds { get; }

        ProgressTrackingType TrackingType { get; }

        KingdomType KingdomType { get; }

    }

}
