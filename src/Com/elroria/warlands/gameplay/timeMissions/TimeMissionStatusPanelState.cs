/*
 * Status panel states for time missions, with None as the zero default.
 */
namespace com.elroria.warlands.gameplay.timeMissions

{

    public enum TimeMissionStatusPanelState

    {

        None,

        MissionsStartable,

        MissionsCollectable,

        VIPMissions

    }

}
