/*
 * Holds the amount label and icon of one resource row; the refill dialog view fills these in on
 * each copy of its template.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ResourceComponent : MonoBehaviour
    {
        #region Inspector properties

        [SerializeField] private Text amountText;
        [SerializeField] private Image resourceImage;

        #endregion

        #region Public properties

        public Text AmountText { get { return this.amountText; } }
        public Image ResourceImage { get { return this.resourceImage; } }

        #endregion
    }
}
