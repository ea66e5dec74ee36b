using com.elroria.warlands.uiSystem;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.callOuts
{
	/// <summary>
	/// Put on a UI element whose tap opens the text callout with a ready text. A tap does nothing
	/// while it is not interactable.
	/// </summary>
	public class TextCallOutComponent : ACallOutComponent, IPointerClickHandler
	{
		private bool interactable = true;

		public override string CallOutPanelId { get { return PanelConstants.TextCallOut; } }

		public virtual string Text { get; set; }

		public bool Interactable
		{
			get { return interactable; }
			set { interactable = value; }
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (Interactable && enabled)
			{
				Activate();
			}
		}
	}
}
