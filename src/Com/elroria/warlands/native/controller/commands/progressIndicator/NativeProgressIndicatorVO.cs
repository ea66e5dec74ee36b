namespace com.elroria.warlands.native.controller.commands.progressIndicator
{
	/// <summary>
	/// Data of the native progress indicator. Nothing shows that indicator yet, so it carries no
	/// fields.
	/// </summary>
	public class NativeProgressIndicatorVO
	{
	}
}
