namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// The panel layer of the callouts; a callout is placed next to the element that opened it.
	/// </summary>
	public class CallOutPanelLayerView : PanelLayerView
	{
		public void PlaceCallOut(UnityEngine.GameObject instance, IScreenPropertiesVO properties)
		{
			var callOutProperties = properties as CallOutScreenProperties;
			var callOutView = instance.GetComponent<ACallOutView>();
			if (callOutView != null && callOutProperties != null && callOutProperties.CallOutComponent != null)
				callOutView.SetAnchor(callOutProperties.CallOutComponent.Anchor);
		}
	}
}
