/*
 * Describes one offer reward: the XML id and amount are fixed by the constructor, while the icon
 * sprite and sprite name are left unset for callers to fill in later.
 */
using UnityEngine;

namespace com.elroria.warlands.privateOfferSystem.model.vos
{
    public class PrivateOfferRewardVO
    {
        public PrivateOfferRewardVO(int xmlId, int amount)
        {
            XmlID = xmlId;
            Amount = amount;
        }
        // --- START XML STUFF
        public int XmlID
        {
            get;
            private set;
        }

        public int Amount
        {
            get;
            private set;
        }
        // --- END XML STUFF

        public Sprite Icon
        {
            get;
            set;
        }

        public string SpriteName
        {
            get;
            set;
        }
    }
}
