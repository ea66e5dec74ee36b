/*
 * Button variant with a cost label and a grey-out overlay whose active state is the GreyedOut
 * flag.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    using UnityEngine;
    using UnityEngine.UI;
    using location.enums;

    public class RefillItemComponent : Button
    {
        #region Inspector properties

        [SerializeField] private Text costText;
        [SerializeField] private GameObject greyOutStateObject;

        #endregion

        #region Public methods
        /// <summary>
        /// Exposes the serialized label so that callers can set its text.
        /// </summary>
        public Text CostText { get { return this.costText; } }

        public bool GreyedOut
        {
            get 
            {
                // With no overlay assigned, GreyedOut reads false and setting it has no effect.
                if (this.greyOutStateObject != null)
                {
                    return this.greyOutStateObject.activeSelf;
                }
                return false;
            }
            set
            {
                if (this.greyOutStateObject != null)
                {
                    this.greyOutStateObject.SetActive(value);
                }
            }
        }

		#endregion
	}
}
