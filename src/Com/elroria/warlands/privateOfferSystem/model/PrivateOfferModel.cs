/*
 * Holds the client's private offers keyed by quest id and answers which of them the local player
 * can currently see. Offers are added and removed by quest id, and enumeration walks the stored
 * values. The valid-offer queries filter that enumeration through the player precondition check
 * and the final-state test before matching a UI object name.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.utils;

namespace com.elroria.warlands.privateOfferSystem.model
{
    public class PrivateOfferModel : IEnumerable<PrivateOfferVO>
    {
        /// <summary>
        /// Keyed by OfferQuestId, so there is at most one offer per quest id.
        /// </summary>
        private readonly Dictionary<int, PrivateOfferVO> offers;

        public PrivateOfferModel()
        {
            offers = new Dictionary<int, PrivateOfferVO>();
        }

        public int Count
        {
            get { return offers.Count; }
        }

        public PrivateOfferVO this[int questId]
        {
            get
            {
                PrivateOfferVO result;
                if (offers != null && offers.TryGetValue(questId, out result))
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// An offer is kept when its level, XP, stone and wood preconditions pass and its state is
        /// not in the final state group; an empty model gives an empty list.
        /// </summary>
        public List<PrivateOfferVO> GetValidOffers(IGameEntityModelReader gameEntityModelReader, int playerLevel)
        {
            List<PrivateOfferVO> validOffers = new List<PrivateOfferVO>();
            foreach (PrivateOfferVO privateOfferVO in this)
            {
                if (gameEntityModelReader.IsPrivateOfferValidForPlayer(privateOfferVO) && !privateOfferVO.IsEndState)
                {
                    validOffers.Add(privateOfferVO);
                }
            }
            return validOffers;
        }

        public PrivateOfferVO GetValidOffer(IGameEntityModelReader gameEntityModelReader, int playerLevel, string name)
        {
            List<PrivateOfferVO> validOffers = GetValidOffers(gameEntityModelReader, playerLevel);
            // Returns the first valid offer, in dictionary enumeration order, whose current UI
            // entry carries exactly this GameObjectName; returns null when none does.
            for (int i = 0; i < validOffers.Count; i++)
            {
                PrivateOfferVO privateOfferVO = validOffers[i];
                var curUIVO = privateOfferVO.CurrentUIVO;
                if (curUIVO != null && curUIVO.GameObjectName == name)
                {
                    return privateOfferVO;
                }
            }
            return null;
        }

        public void Add(PrivateOfferVO specialEventVO)
        {
            // Overwrites any offer already stored under the same quest id, so the last one added
            // wins.
            offers[specialEventVO.OfferQuestId] = specialEventVO;
        }

        public void Remove(int questId)
        {
            offers.Remove(questId);
        }

        public IEnumerator<PrivateOfferVO> GetEnumerator()
        {
            return offers.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
