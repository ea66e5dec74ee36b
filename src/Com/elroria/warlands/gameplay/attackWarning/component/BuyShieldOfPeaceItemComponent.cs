/*
 * Shows one purchasable protection package. Setup reads the package's reward amount as the
 * protection duration and its cost amount, and formats both for display. The owner then sets
 * buyability, the click handler and the call-out text id through write-only properties.
 */
using com.elroria.warlands.callOuts;
using com.elroria.warlands.gameplay.specialEvents.model;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.attackWarning.component {

    public class BuyShieldOfPeaceItemComponent : MonoBehaviour {
        
        [SerializeField]
     	private Text duration;
        [SerializeField]
        private Text costs;
        [SerializeField]
        private Button buyButton;
        [SerializeField]
        private TextIdCallOutComponent callOut;
        private int protectionDuration;
        
        /*Properties*/
        public int ProtectionDuration {
            get { return protectionDuration; }
        }
        
        public void Setup(EventPackageXmlNodeVO shieldPackage) {
            // Stored raw before formatting, so ProtectionDuration returns the amount itself rather
            // than the displayed text.
            protectionDuration = shieldPackage.RewardXmlNodeVO.Amount;
            duration.text = Localize.Duration(ProtectionDuration, LocalizeDurationOptions.Short);
            costs.text = Localize.Number(shieldPackage.CostXmlNodeVO.Amount, 0, LocalizeRoundOption.Round); 
        }
        
        public bool IsBuyable {
            set {
                buyButton.interactable = value;
                // Button and call-out are exclusive: when the package is not buyable, the call-out
                // becomes interactable instead.
                callOut.Interactable = !value;
            }
        }
        
        public UnityAction ClickAction {
            set {
                // Each assignment adds another listener without removing earlier ones, so setting
                // it twice makes one click run both handlers.
                buyButton.onClick.AddListener(value);
            }
        }
        
        public int CallOutTextID {
           set {
               callOut.Index = value;
           } 
        }
    }
}
