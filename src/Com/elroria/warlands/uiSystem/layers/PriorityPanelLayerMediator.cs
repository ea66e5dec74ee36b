namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// Mediates the priority panel layer like any other panel layer.
	/// </summary>
	public class PriorityPanelLayerMediator : PanelLayerMediator<PriorityPanelsLayerView>
	{
	}
}
