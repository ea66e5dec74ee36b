namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// The canvas layer that holds the dialogs: the current one is shown, the ones in history are
	/// hidden under it.
	/// </summary>
	public class DialogLayerView : ALayerView
	{
	}
}
