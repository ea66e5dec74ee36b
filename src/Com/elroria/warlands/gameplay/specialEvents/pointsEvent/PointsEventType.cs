/*
 * Points event periods numbered 0 to 2; None is explicitly -1, so a default of 0 means Daily.
 */
namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent

{

    public enum PointsEventType

    {

        Daily,

        Weekly,

        Monthly,

        None = -1

    }

}
