/*
 * Dialog view that raises the shared UI camera to depth 1000 and shows the canvas when the dialog
 * wakes. On destroy, it restores the default camera depth and hides the canvas, checking for a
 * null instance or camera first.
 */
using UnityEngine;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.maintenance.view
{
    public class MaintenanceDialogView : ADialogScreenView
    {
        protected override void DialogAwake()
        {
            CanvasView.Instance.UICamera.depth = 1000f;
            CanvasView.Instance.Show();
        }

        public override void RestoreState(ScreenViewState viewState)
        {}

        protected override void OnDestroy()
        {
            if (CanvasView.Instance != null)
            {
                if (CanvasView.Instance.UICamera != null)
                {
                    CanvasView.Instance.UICamera.depth = CanvasView.DefaultRenderDepth;
                }
                CanvasView.Instance.Hide();
            }
            // The base teardown runs after the canvas has been restored.
            base.OnDestroy();
        }
    }
}
