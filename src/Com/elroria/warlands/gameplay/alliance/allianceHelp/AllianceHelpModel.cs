/*
 * Stores the client's alliance help entries keyed by HelpId. The response commands replace the
 * whole set, add single entries or remove them. Readers get a filtered and sorted list, a pending
 * count, lookups by id or by owner fields, or plain enumeration.
 */
using System.Collections;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class AllianceHelpModel : IEnumerable<AllianceHelpVO>
    {
        private readonly Dictionary<int, AllianceHelpVO> allianceHelps;

        public AllianceHelpModel()
        {
            allianceHelps = new Dictionary<int, AllianceHelpVO>();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Searches linearly and returns the first entry matching all four fields, or null. If
        /// several entries match, the dictionary's enumeration order decides which one is returned.
        /// </summary>
        public AllianceHelpVO GetAllianceHelpVO(int playerId, int allianceId, int areaId, int xmlId)
        {
            foreach (var item in allianceHelps)
            {
                var helpVO = item.Value;

                if (helpVO.MemberId == playerId && helpVO.AllianceId == allianceId && helpVO.AreaId == areaId && helpVO.XmlId == xmlId)
                {
                    return helpVO;
                }
            }

            return null;
        }

        public AllianceHelpVO GetAllianceHelpByHelpId(int allianceHelpId)
        {
            AllianceHelpVO helpVO;

            if (allianceHelps.TryGetValue(allianceHelpId, out helpVO))
            {
                return helpVO;
            }

            return null;
        }

        /// <summary>
        /// Uses Dictionary.Add, so adding a second entry with the same HelpId throws
        /// ArgumentException.
        /// </summary>
        public void AddAllianceHelp(AllianceHelpVO helpVO)
        {
            allianceHelps.Add(helpVO.HelpId, helpVO);
        }

        /// <summary>
        /// An unknown id does nothing, since Dictionary.Remove just returns false.
        /// </summary>
        public void RemoveAllianceHelpById(int helpId)
        {
            allianceHelps.Remove(helpId);
        }

        /// <summary>
        /// Keeps only entries the own player may still help. Among those, another member's help at
        /// MaxCapacity is dropped while an own full help stays. With MaxCapacity 3 and 3 helpers,
        /// the entry is hidden for others and listed if IsMine.
        /// </summary>
        public List<AllianceHelpVO> GetAllianceHelpsList()
        {
            List<AllianceHelpVO> result = new List<AllianceHelpVO>();

            foreach (var item in allianceHelps)
            {
                if (item.Value.HelpAllowed)
                {
                    if (item.Value.HelpingMembers.Count >= item.Value.MaxCapacity && !item.Value.IsMine)
                    {
                        continue;
                    }
                    result.Add(item.Value);
                }
            }

            //sorting
            result.Sort(SortHelps);

            return result;
        }

        /// <summary>
        /// Puts other members' helps before own helps. List.Sort is unstable, so the order inside
        /// each group is not fixed.
        /// </summary>
        private int SortHelps(AllianceHelpVO x, AllianceHelpVO y)
        {
            if (x.IsMine && !y.IsMine)
                return 1;

            if (!x.IsMine && y.IsMine)
                return -1;

            return 0;
        }

        /// <summary>
        /// Counts other members' helps that the player has not joined and that still have room. Own
        /// helps are never counted.
        /// </summary>
        public int AmountOfPendingAllianceHelps()
        {
            int result = 0;
            foreach (var item in allianceHelps)
            {
                if (!item.Value.IsMine && item.Value.HelpAllowed && item.Value.HelpingMembers.Count < item.Value.MaxCapacity)
                {
                    result++;
                }
            }
            return result;
        }

        public IEnumerator<AllianceHelpVO> GetEnumerator()
        {
            return allianceHelps.Values.GetEnumerator();
        }

        public void ClearHelps()
        {
            allianceHelps.Clear();
        }
    }
}
