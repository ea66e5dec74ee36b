using strange.extensions.mediation.impl;

namespace com.elroria.warlands.uiSystem.components
{
	/// <summary>
	/// Hands each toast of ShowToastSignal to the toast panel.
	/// </summary>
	public class ToastPanelMediator : Mediator
	{
		[Inject]
		public ToastPanelView View { private get; set; }

		[Inject]
		public ShowToastSignal ShowToastSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			ShowToastSignal.AddListener(View.ShowToast);
		}

		public override void OnRemove()
		{
			base.OnRemove();
			ShowToastSignal.RemoveListener(View.ShowToast);
		}
	}
}
