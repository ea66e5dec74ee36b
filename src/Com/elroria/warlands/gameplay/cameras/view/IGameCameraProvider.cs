/*
 * Writable counterpart of IGameCameraProviderReader with the same members made settable, plus a
 * reset of the camera-has-been-active state.
 */
using com.elroria.warlands.gameplay.cameras.component;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.view
{
	public interface IGameCameraProvider
	{
		AGameCameraComponent ActiveGameCameraComponent { get; set; }

        float ZoomPercent { get; set; }

        Camera ActiveGameCamera { get; }

        bool IsControlledByInput { get; set; }

        void ResetCameraHasBeenActive();
    }
}
