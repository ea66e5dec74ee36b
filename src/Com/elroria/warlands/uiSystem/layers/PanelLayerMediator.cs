/*
 * Every panel layer gets its own mediator, and all of them hear the same added and removed
 * signals. Each mediator acts only on panels whose Layer matches its view's Layer.
 */
namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// Follows PanelModel on one panel layer: panels added for this layer are shown, removed ones
	/// are closed.
	/// </summary>
	public class PanelLayerMediator<T> : ALayerMediator<T> where T : PanelLayerView
	{
		[Inject]
		public PanelAddedToModelSignal PanelAddedToModelSignal { private get; set; }

		[Inject]
		public PanelRemovedFromModelSignal PanelRemovedFromModelSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			PanelAddedToModelSignal.AddListener(OnPanelAdded);
			PanelRemovedFromModelSignal.AddListener(OnPanelRemoved);
		}

		public override void OnRemove()
		{
			base.OnRemove();
			PanelAddedToModelSignal.RemoveListener(OnPanelAdded);
			PanelRemovedFromModelSignal.RemoveListener(OnPanelRemoved);
		}

		private void OnPanelAdded(OpenPanelVO panel)
		{
			if (panel.Layer != View.Layer)
				return;
			// On a callout layer, OpenScreen gets a callback so the created instance can be
			// anchored using the panel's properties.
			var callOutLayer = View as CallOutPanelLayerView;
			if (callOutLayer != null)
				View.OpenScreen(panel.Id, instance => callOutLayer.PlaceCallOut(instance, panel.Properties));
			else
				View.OpenScreen(panel.Id);
		}

		private void OnPanelRemoved(OpenPanelVO panel)
		{
			if (panel.Layer == View.Layer)
				View.CloseScreen(panel.Id);
		}
	}
}
