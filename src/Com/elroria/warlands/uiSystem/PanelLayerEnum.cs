/*
 * Seven panel layers with implicit values 0 to 6 in declared order.
 */
namespace com.elroria.warlands.uiSystem
{
	public enum PanelLayerEnum
	{
		LowPrioPanelLayer,
		WorldAnchoredPanels,
		HUDPanels,
		ResourcePanel,
		PriorityPanels,
		CallOutPanel,
		ToolPanel
	}
}
