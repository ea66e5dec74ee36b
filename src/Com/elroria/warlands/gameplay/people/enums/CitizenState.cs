/*
 * Citizen states from spawning, through walking on the nav mesh, to despawning; None is 0.
 */
namespace com.elroria.warlands.gameplay.people.enums

{

    public enum CitizenState

    {

        None,

        Spawning,

        TowardsNavMesh,

        Walking,

        AwayFromNavMesh,

        Despawning

    }

}
