using System.Collections.Generic;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// Properties of the confirmation dialog: title, text and buttons. Without buttons the dialog
	/// has none. ExtraContent selects or fills an extra part of the dialog (a marker string or a
	/// content VO).
	/// </summary>
	public class ConfirmationDialogVO : BasicDialogScreenPropertiesVO
	{
		public ConfirmationDialogVO(string title, string description)
			: this(title, description, new List<ConfirmationDialogButtonVO>())
		{
		}

		public ConfirmationDialogVO(string title, string description, List<ConfirmationDialogButtonVO> buttons)
		{
			Title = title;
			Description = description;
			Buttons = buttons ?? new List<ConfirmationDialogButtonVO>();
		}

		public string Title { get; private set; }
		public string Description { get; private set; }
		public List<ConfirmationDialogButtonVO> Buttons { get; private set; }
		public bool ShowCloseButton { get; set; }
		public object ExtraContent { get; set; }
	}
}
