namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Dialog properties that can override the dialog's layout type. None keeps the type set on
	/// the view.
	/// </summary>
	public class BasicDialogScreenPropertiesVO : IScreenPropertiesVO
	{
		public DialogType DialogType { get; set; }
	}
}
