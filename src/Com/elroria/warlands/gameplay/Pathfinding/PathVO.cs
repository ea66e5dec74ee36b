/*
 * Ordered list of PathStepVO moves with a running step count and a summed distance. AddStep and
 * RemoveLastStep keep both values in line with the list.
 */
using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.pathfinding
{
    public class PathVO
    {
        private readonly List<PathStepVO> pathSteps;

        public PathVO()
        {
            PathLength = 0;
            pathSteps = new List<PathStepVO>();
        }

        public int PathLength { get; private set; }
        /// <summary>
        /// Returns the internal list itself, so changing it directly bypasses PathLength and
        /// VirtualPathDistance.
        /// </summary>
        public List<PathStepVO> PathSteps
        {
            get { return pathSteps; }
        }

        public int VirtualPathDistance { get; private set; }

        /// <summary>
        /// Loops up to PathLength rather than the list count, so the two have to agree.
        /// </summary>
        public List<int> GetDirections()
        {
            List<int> result = new List<int>();

            for (int i = 0; i < PathLength; i++)
            {
                result.Add(pathSteps[i].MovementDirection);
            }

            return result;
        }

        public void CalculateVirtualPathDistance()
        {
            VirtualPathDistance = 0;
            foreach (PathStepVO stepVO in PathSteps)
            {
                VirtualPathDistance += stepVO.StepDistanceSoFar;
            }
        }

        /// <summary>
        /// Appends by default, or inserts at index 0 when atEnd is false, as PathFinder does while
        /// walking parents backward. Each call re-sums the whole distance.
        /// </summary>
        public void AddStep(PathStepVO step, bool atEnd = true)
        {
            if (atEnd)
            {
                pathSteps.Add(step);
            }
            else
            {
                pathSteps.Insert(0, step);
            }

            PathLength++;

            CalculateVirtualPathDistance();
        }

        /// <summary>
        /// On an empty path, RemoveAt(-1) throws ArgumentOutOfRangeException before either counter
        /// changes.
        /// </summary>
        public void RemoveLastStep()
        {
            PathSteps.RemoveAt(PathSteps.Count - 1);
            PathLength--;
            CalculateVirtualPathDistance();
        }
    }
}
