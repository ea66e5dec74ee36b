/*
 * Base mediators for panel screens that add panel-specific wiring to the generic screen mediator.
 * When the view has a canvas group, they hook up the camera-move and forced fade-out signals. They
 * hide the panel while a full-screen dialog is shown if the view asks for it, announce the panel's
 * id on each opening, and send close requests by screen id. The one-parameter form uses
 * NullScreenProperties, so its panels never load properties.
 */
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.uiSystem
{
    public abstract class APanelMediator<TView> : APanelMediator<TView, NullScreenProperties> where TView : APanelScreenView
    {
        protected sealed override void OnPropertiesUpdate()
        {
        }
    }

    public abstract class APanelMediator<TView, TProperties> : AScreenMediator<TView, TProperties, IPanelModelReader>
        where TView : APanelScreenView
        where TProperties : IScreenPropertiesVO
    {
        [Inject]
        public ClosePanelSignal ClosePanelSignal { protected get; set; }

        [Inject]
        public IWorldMapCameraStatusModelReader WorldMapCameraStatusModel { protected get; set; }

        [Inject]
        public CameraMovedSignal CameraMovedSignal { private get; set; }

        [Inject]
        public FadeOutDialogPanelsSignal FadeOutDialogPanelsSignal { private get; set; }

        [Inject]
        public PanelIsOnScreensSignal PanelIsOnScreensSignal { private get; set; }

        [Inject]
        public FullScreenDialogOnScreenSignal FullScreenDialogOnScreenSignal { private get; set; }

        public sealed override void OnRegister()
        {
            base.OnRegister();
            if (View.HasCanvasGroup)
            {
                CameraMovedSignal.AddListener(View.FadeOut);
                FadeOutDialogPanelsSignal.AddListener(ForceFadeOutBehavior);
            }
        }

        public sealed override void OnRemove()
        {
            base.OnRemove();
            // OnClose is called here on removal as well, after base.OnRemove has already run
            // OnDestroy.
            View.UpdatedEvent = null;
            OnClose();

            if (View.HasCanvasGroup)
            {
                CameraMovedSignal.RemoveListener(View.FadeOut);
                FadeOutDialogPanelsSignal.RemoveListener(ForceFadeOutBehavior);
            }
            // The full-screen dialog listener is added on each opening and removed on closing;
            // removing it here covers a panel removed while still open.
            if (View.DeactiveOnDialogOpen)
            {
                FullScreenDialogOnScreenSignal.RemoveListener(OnFullScreenDialog);
            }
        }

        protected sealed override void OnScreenOpening()
        {
            base.OnScreenOpening();
            if (View.DeactiveOnDialogOpen)
            {
                FullScreenDialogOnScreenSignal.AddListener(OnFullScreenDialog);
            }
            PanelIsOnScreensSignal.Dispatch(View.ScreenId);
        }

        protected sealed override void OnScreenClosing()
        {
            base.OnScreenClosing();
            if (View.DeactiveOnDialogOpen)
            {
                FullScreenDialogOnScreenSignal.RemoveListener(OnFullScreenDialog);
            }
        }

        private void OnFullScreenDialog(bool obj)
        {
            // A true value hides the panel and false shows it again.
            View.gameObject.SetActive(!obj);
        }

        protected virtual void RequestClose()
        {
            ClosePanelSignal.Dispatch(View.ScreenId);
        }

        private void ForceFadeOutBehavior(bool forceFadeOut)
        {
            // The flag is set before FadeOut so the fade sees the forced state.
            View.ForcedFadeOut = forceFadeOut;
            View.FadeOut();
        }
    }
}
