using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.taxCollection
{
	/// <summary>
	/// The tax bubble above the treasury: shows its collection state and reports clicks.
	/// </summary>
	public class TaxCollectionBubbleComponent : MonoBehaviour
	{
		public event GenericEvent BubbleClicked;

		public TaxCollectionState State { get; private set; }

		public void SetState(TaxCollectionState state)
		{
			State = state;
		}

		public void UI_OnBubbleClicked()
		{
			BubbleClicked.Fire();
		}
	}
}
