using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.loadingscreen.view
{
	public class GameLoadingDialogView : ADialogScreenView
	{
		// Serialized fields
		[SerializeField]
		Text loadingTextField;

		[SerializeField]
		Image loadingImage;
		
		// Public methods
		public LoadingDialogVO Properties
		{
			set
			{
				loadingTextField.text = value.LoadingText;
				SetImage(value.LoadingImage);
			}
		}

		public void SetImage(Sprite sprite)
		{
			loadingImage.sprite = sprite;
			// The sprite is assigned, and the image is shown only when a sprite is given.
			loadingImage.enabled = sprite != null;
		}
	}
}
