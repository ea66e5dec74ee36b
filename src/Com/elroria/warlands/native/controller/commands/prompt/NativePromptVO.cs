using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.native.controller.commands.prompt
{
	/// <summary>
	/// Contents of a native text prompt: title, text, hints and preset texts of its one or two
	/// fields, button labels, and the callbacks that receive the entered text or the cancel.
	/// </summary>
	public class NativePromptVO
	{
		public NativePromptType Type { get; set; }

		public string Title { get; set; }

		public string Message { get; set; }

		public string HintText { get; set; }

		public string PlaceholderText { get; set; }

		public string HintText2 { get; set; }

		public string PlaceholderText2 { get; set; }

		public string PositiveButton { get; set; }

		public string NegativeButton { get; set; }

		public GenericEvent<string> DefaultTextCallback { get; set; }

		public GenericEvent<string, string> TwoFieldTextCallback { get; set; }

		public GenericEvent CancelCallback { get; set; }
	}
}
