using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// The path visualizers of one hero: the walking route (with the path and movement it shows
    /// and how many of its steps are already walked) and the tap preview (with its path).
    /// </summary>
    public class HeroPathEntry
    {
        public HeroPathEntry(HeroVO hero, HeroMovementPathComponent movementPath, HeroMovementPathComponent possiblePath)
        {
            Hero = hero;
            MovementPath = movementPath;
            PossiblePath = possiblePath;
        }

        public HeroVO Hero { get; private set; }

        public HeroMovementPathComponent MovementPath { get; private set; }

        public HeroMovementPathComponent PossiblePath { get; private set; }

        public PathVO CurrentPathVO { get; set; }

        public PathVO CurrentPossiblePathVO { get; set; }

        public MovementVO CurrentMovementVO { get; set; }

        public int UpdateSteps { get; set; }
    }
}
