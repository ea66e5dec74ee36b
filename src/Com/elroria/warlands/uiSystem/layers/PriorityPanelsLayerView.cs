namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// The panel layer above the dialogs (lock panel, toasts).
	/// </summary>
	public class PriorityPanelsLayerView : PanelLayerView
	{
	}
}
