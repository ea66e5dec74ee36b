using System.Collections;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// The prime time dialog ("PrimeTimeDialog", opened by the shop when a prime time starts while
    /// it shows normal prices): the prime time's gem bonus and its remaining time, counted down.
    /// </summary>
    public class PrimeTimeDialogView : ADialogScreenView
    {
        [SerializeField]
        private UILocalizeText bonusText;

        [SerializeField]
        private UILocalizeText timerText;

        public void SetPrimeTime(SpecialEventVO primeTime)
        {
            bonusText.Hashtable = new Hashtable { { "{AMOUNT}", primeTime.SpecialEventParams[DataSpecialEventParamNetwork.DataSpecialEventParamType.BONUS_PREMIUM] } };
            StopAllCoroutines();
            StartCoroutine(UpdateTimer(primeTime));
        }

        private IEnumerator UpdateTimer(SpecialEventVO primeTime)
        {
            while (primeTime.RemainingTime > 0)
            {
                timerText.Hashtable = new Hashtable { { "{TIME}", Localize.Duration((double)primeTime.RemainingTime, LocalizeDurationOptions.Short) } };
                yield return new WaitForSeconds(1f);
            }
        }
    }
}
