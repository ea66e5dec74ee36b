/*
 * Read-only camera access; IGameCameraProvider does not extend it, so an implementing class must
 * declare both interfaces.
 */
using com.elroria.warlands.gameplay.cameras.component;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.view
{
	public interface IGameCameraProviderReader
	{
		AGameCameraComponent ActiveGameCameraComponent {get;}
        float ZoomPercent { get; }
		Camera ActiveGameCamera {get;}
        bool IsControlledByInput { get; }
    }
}
