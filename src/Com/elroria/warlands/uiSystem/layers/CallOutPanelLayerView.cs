namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// The panel layer of the callouts.
	/// </summary>
	public class CallOutPanelLayerView : PanelLayerView
	{
	}
}
