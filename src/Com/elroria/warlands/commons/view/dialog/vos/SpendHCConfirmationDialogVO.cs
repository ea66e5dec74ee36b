using System.Collections.Generic;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// Confirmation before spending premium currency: shows the cost; cancel and ok are its two
	/// buttons.
	/// </summary>
	public class SpendHCConfirmationDialogVO : ConfirmationDialogVO
	{
		public SpendHCConfirmationDialogVO(string title, string description, float cost, ConfirmationDialogButtonVO cancelButton, ConfirmationDialogButtonVO okButton)
			: base(title, description, new List<ConfirmationDialogButtonVO> { cancelButton, okButton })
		{
			Cost = cost;
		}

		public float Cost { get; private set; }
	}
}
