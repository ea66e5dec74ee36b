using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// One page of a ranking answer (or a single entry wrapped as a page): the ranking it belongs
    /// to (point type, filter, players or alliances), the first rank it starts at and its rows.
    /// </summary>
    public class RankingResponseVO
    {
        public int Index { get; set; }

        public DataRankingPointTypeNetwork.DataRankingPointTypeType RankingPointType { get; set; }

        public DataRankingFilterNetwork.DataRankingFilterType RankingFilterType { get; set; }

        public bool IsAlliance { get; set; }

        public List<RankingEntryVO> Result { get; set; }

        /// <summary>
        /// The ranks of the rows in this page, in order.
        /// </summary>
        public List<int> GetIndexesInResponse()
        {
            List<int> indexes = new List<int>();
            if (Result != null)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    indexes.Add(Result[i].Index);
                }
            }
            return indexes;
        }
    }
}
