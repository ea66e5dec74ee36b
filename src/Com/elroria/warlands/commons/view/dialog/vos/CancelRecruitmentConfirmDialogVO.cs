using System.Collections.Generic;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// Confirmation before cancelling a recruitment: shows the unit picture and the amount.
	/// </summary>
	public class CancelRecruitmentConfirmDialogVO : ConfirmationDialogVO
	{
		public CancelRecruitmentConfirmDialogVO(string title, string description, List<ConfirmationDialogButtonVO> buttons, string unitFilename, int amount)
			: base(title, description, buttons)
		{
			UnitFilename = unitFilename;
			Amount = amount;
		}

		public string UnitFilename { get; private set; }
		public int Amount { get; private set; }
	}
}
