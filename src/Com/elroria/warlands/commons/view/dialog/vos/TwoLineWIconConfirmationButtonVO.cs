using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// A confirmation button with a second text line (a duration, a price) and an icon.
	/// </summary>
	public class TwoLineWIconConfirmationButtonVO : ConfirmationDialogButtonVO
	{
		public TwoLineWIconConfirmationButtonVO(string text, string secondLine, Sprite icon, GenericEvent callback)
			: base(text, callback, true)
		{
			SecondLine = secondLine;
			Icon = icon;
		}

		public string SecondLine { get; private set; }
		public Sprite Icon { get; private set; }
	}
}
