using System.Collections;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// The prime time in the castle's HUD ("PrimeTimePanel"): shown while a prime-time event runs,
    /// with its gem bonus and its remaining time counted down; a click leads to the shop.
    /// </summary>
    public class PrimeTimePanelView : APanelScreenView
    {
        [SerializeField]
        private GameObject content;

        [SerializeField]
        private UILocalizeText bonusText;

        [SerializeField]
        private UILocalizeText timerText;

        private SpecialEventVO primeTime;

        public event GenericEvent Clicked;

        public void SetPrimeTime(SpecialEventVO eventVO)
        {
            primeTime = eventVO;
            content.SetActive(eventVO != null);
            if (eventVO != null)
            {
                bonusText.Hashtable = new Hashtable { { "{AMOUNT}", eventVO.SpecialEventParams[DataSpecialEventParamNetwork.DataSpecialEventParamType.BONUS_PREMIUM] } };
                StartCoroutine(UpdateTimer(eventVO));
            }
        }

        /// <summary>
        /// Once a second until the event ends or another one is shown.
        /// </summary>
        private IEnumerator UpdateTimer(SpecialEventVO eventVO)
        {
            while (primeTime == eventVO && eventVO.RemainingTime > 0)
            {
                timerText.Hashtable = new Hashtable { { "{TIME}", Localize.Duration((double)eventVO.RemainingTime, LocalizeDurationOptions.Short) } };
                yield return new WaitForSeconds(1f);
            }
        }

        public void UI_OnClicked()
        {
            Clicked.Fire();
        }
    }
}
