/*
 * Carries the text, and an optional sprite, that a loading dialog shows.
 */
using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.loadingscreen.view
{
	public class LoadingDialogVO : IScreenPropertiesVO
	{
		/// <summary>
		/// The image defaults to null. GameLoadingDialogView hides its image when given a null
		/// sprite.
		/// </summary>
		public LoadingDialogVO(string loadingText, Sprite loadingImage = null)
		{
			LoadingText = loadingText;
			LoadingImage = loadingImage;
		}
		
		public string LoadingText { get; private set; }
		public Sprite LoadingImage { get; private set; }
	}
}
