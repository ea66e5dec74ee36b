using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;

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

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			View.AssetLoadLock += OnAssetLoadLock;
			PanelAddedToModelSignal.AddListener(OnPanelAdded);
			PanelRemovedFromModelSignal.AddListener(OnPanelRemoved);
		}

		public override void OnRemove()
		{
			base.OnRemove();
			View.AssetLoadLock -= OnAssetLoadLock;
			PanelAddedToModelSignal.RemoveListener(OnPanelAdded);
			PanelRemovedFromModelSignal.RemoveListener(OnPanelRemoved);
		}

		private void OnAssetLoadLock(CustomLockReason reason, string assetId, bool set)
		{
			CustomLockSignal.Dispatch(reason, assetId, set);
		}

		private void OnPanelAdded(OpenPanelVO panel)
		{
			if (panel.Layer != View.Layer)
				return;
			View.OpenScreen(panel.Id);
		}

		private void OnPanelRemoved(OpenPanelVO panel)
		{
			if (panel.Layer == View.Layer)
				View.CloseScreen(panel.Id);
		}
	}
}
