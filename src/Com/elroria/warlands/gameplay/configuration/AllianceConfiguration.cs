using System;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
    /// <summary>
    /// Alliance settings: the icon of each member rank.
    /// </summary>
    [Serializable]
    public class AllianceConfiguration : ScriptableObject
    {
        [SerializeField]
        private AllianceRank[] allianceRanks = new AllianceRank[0];

        /// <summary>
        /// Null for a rank without an entry.
        /// </summary>
        public Sprite GetIconForRank(DataAllianceRankNetwork.DataAllianceRankType rankType)
        {
            foreach (AllianceRank rank in allianceRanks)
            {
                if (rank.RankType == rankType)
                {
                    return rank.RankIcon;
                }
            }
            return null;
        }
    }
}
