/*
 * Signal types: two carry RankingFiltersVO, three carry a RankingResponseVO, and
 * SingleRankingUpdatedSignal fires after a single rank is merged.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.ranking
{
	public class GetSinglePlayerRankSignal : Signal<RankingFiltersVO> { }
	public class GetSingleAllianceRankSignal : Signal<RankingFiltersVO> { }

	public class RankingUpdatedSignal : Signal<RankingResponseVO> { }

	public class SingleRankingUpdatedSignal : Signal<RankingResponseVO> { }

	public class RankingCleanupSignal : Signal<RankingResponseVO> { }


}
