using System.Collections.Generic;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.comparer;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Orders the heroes of the battle overview by how close they stand to the player: own heroes,
    /// then heroes of the given (own) alliance, then all others; within a group by defence
    /// strength. Descending puts own heroes and the strongest first.
    /// </summary>
    public class HeroVOBattleOverviewComparer : IComparer<HeroVO>
    {
        private const int NoAlliance = -1;

        private readonly SortOrder sortOrder;

        private readonly int allianceId;

        public HeroVOBattleOverviewComparer(SortOrder sortOrder, int allianceId)
        {
            this.sortOrder = sortOrder;
            this.allianceId = allianceId;
        }

        public int Compare(HeroVO x, HeroVO y)
        {
            int result = Rank(x).CompareTo(Rank(y));
            if (result == 0)
            {
                result = x.StrengthDefense.CompareTo(y.StrengthDefense);
            }
            return sortOrder == SortOrder.Descending ? -result : result;
        }

        private int Rank(HeroVO hero)
        {
            if (hero.IsOwn)
            {
                return 2;
            }
            // Players without an alliance share no alliance with anybody.
            if (allianceId > 0 && allianceId != NoAlliance && hero.AllianceId == allianceId)
            {
                return 1;
            }
            return 0;
        }
    }
}
