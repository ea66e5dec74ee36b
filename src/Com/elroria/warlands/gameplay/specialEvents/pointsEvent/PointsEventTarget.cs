/*
 * Points event targets: None at 0, then Pve, Pvp, Dragon and Recruit.
 */
namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent

{

    public enum PointsEventTarget

    {

        None,

        Pve,

        Pvp,

        Dragon,

        Recruit

    }

}
