using strange.extensions.mediation.impl;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Hides the tutorial layer of the canvas when asked to.
	/// </summary>
	public class CanvasMediator : Mediator
	{
		[Inject]
		public CanvasView View { private get; set; }

		[Inject]
		public HideTutorialLayerSignal HideTutorialLayerSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			HideTutorialLayerSignal.AddListener(View.HideTutorialLayer);
		}

		public override void OnRemove()
		{
			base.OnRemove();
			HideTutorialLayerSignal.RemoveListener(View.HideTutorialLayer);
		}
	}
}
