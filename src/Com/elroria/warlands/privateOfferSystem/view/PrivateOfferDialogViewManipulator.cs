/*
 * Applies a server-described UI tree to a dialog. Starting at the dialog's root transform, each
 * PrivateOfferUIVO node is matched to a transform by name and is either hidden or shown and
 * configured. A shown node gets its text key, placeholder items, callout text, color, sprite,
 * prefab asset and click sound, each only when the node supplies that value and the GameObject has
 * the matching component. Recursion continues into the children whether or not the node was
 * hidden.
 */
using System;
using Elroria.Core.Localization;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.privateOfferSystem.component;
using com.elroria.warlands.privateOfferSystem.model.vos.json;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

namespace com.elroria.warlands.privateOfferSystem.view
{
	public static class PrivateOfferDialogViewManipulator
	{
		public static void ManipulateDialog(ADialogScreenView dialog, PrivateOfferUIVO rootVo)
		{
			ManipulateGameObject(dialog, dialog.transform, rootVo);
		}

		private static void ManipulateGameObject(ADialogScreenView dialog, Transform t, PrivateOfferUIVO vo)
		{
			// Only an explicit 1 hides the node, and null or any other value shows it.
			if (vo.IsHidden.HasValue && vo.IsHidden == 1)
			{
				t.gameObject.SetActive(false);
			}
			else
			{
				t.gameObject.SetActive(true);
				SetLocalizeTextId(t, vo);
				SetHashtableItems(t, vo);
				SetCalloutTextId(t, vo);
				SetColor(t, vo);
				SetSprite(t, vo);
				SetAsset(t, vo);
				SetAudioClip(t, vo);
			}

			if (vo.Children == null) return;

			for (int i = 0; i < vo.Children.Length; i++)
			{
				PrivateOfferUIVO child = vo.Children[i];
				// A node with no matching transform is skipped together with its whole subtree.
				Transform transform = t.FindChild(child.GameObjectName);
				if (transform == null) continue;
				ManipulateGameObject(dialog, transform, child);
			}
		}

		private static void SetLocalizeTextId(Transform t, PrivateOfferUIVO vo)
		{
			if (string.IsNullOrEmpty(vo.TextId)) return;

			UILocalizeText localizeText = t.GetComponent<UILocalizeText>();
			if (localizeText != null)
			{
				localizeText.SetKey(vo.TextId);
			}
		}

		private static void SetHashtableItems(Transform t, PrivateOfferUIVO vo)
		{
			if (vo.HashtableItems == null || vo.HashtableItems.Length == 0) return;
			var hashtableComponent = t.GetComponent<PrivateOfferHashtableComponent>();
			if (hashtableComponent == null)
			{
				// Added on demand so the dialog mediator, which collects these components right
				// after this pass, can fill the placeholders.
				hashtableComponent = t.gameObject.AddComponent<PrivateOfferHashtableComponent>();
			}
			hashtableComponent.HashtableItems = vo.HashtableItems;
		}

		private static void SetCalloutTextId(Transform t, PrivateOfferUIVO vo)
		{
			if (string.IsNullOrEmpty(vo.CalloutTextId)) return;

			var callout = t.GetComponent<TextCallOutComponent>();
			if (callout != null)
			{
				callout.Text = Localize.Text(vo.CalloutTextId);
			}
		}

		private static void SetColor(Transform t, PrivateOfferUIVO vo)
		{
			if (vo.Color == null) return;

			// A SpriteRenderer takes precedence, and a Text is colored only when the GameObject
			// has no SpriteRenderer.
			var spriteRenderer = t.GetComponent<SpriteRenderer>();
			if (spriteRenderer != null)
			{
				spriteRenderer.color = HexToColor(vo.Color);
				return;
			}
			var text = t.GetComponent<Text>();
			if (text != null)
			{
				text.color = HexToColor(vo.Color);
				return;
			}
		}

		private static void SetSprite(Transform transform, PrivateOfferUIVO vo)
		{
			if (string.IsNullOrEmpty(vo.Sprite)) return;
			Image image = transform.GetComponent<Image>();
			if (image == null) return;
			// The image stays inactive until the asset callback assigns the loaded sprite and
			// reactivates it.
			image.gameObject.SetActive(false);
			AssetProvider.Instance.GetAsset<Sprite>(vo.Sprite, (RetrieveAssetFromAssetBundleDelegate<Sprite>)((Sprite sprite) =>
			{
				image.sprite = sprite;
				image.gameObject.SetActive(true);
			}));
		}

		private static void SetAsset(Transform transform, PrivateOfferUIVO vo)
		{
			if (string.IsNullOrEmpty(vo.Asset)) return;
			var providerComponent = transform.GetComponent<PrefabProviderComponent>();
			if (providerComponent == null) return;
			providerComponent.Setup(vo.Asset, true);
		}

		private static void SetAudioClip(Transform t, PrivateOfferUIVO vo)
		{
			if (string.IsNullOrEmpty(vo.AudioClip)) return;

			// Only a defined AudioClipType name is applied, and any other string leaves the
			// existing click sound in place.
			if (Enum.IsDefined(typeof(AudioClipType), vo.AudioClip))
			{
				var audioClipType = (AudioClipType) Enum.Parse(typeof (AudioClipType), vo.AudioClip);
				var audioComponent = t.GetComponent<AudioButtonComponent>();
				if (audioComponent != null)
				{
					audioComponent.Click = new AudioClipVO(audioClipType, AudioGroupType.Sound);
				}
			}
		}

		/// <summary>
		/// Reads hex pairs as RRGGBB with an optional AA, so FF8000 gives r 255, g 128, b 0 and a
		/// 255. Strings shorter than six characters return white, and an unparsable pair becomes 0
		/// because TryParse outputs 0 on failure.
		/// </summary>
		private static Color HexToColor(string colorString)
		{
			if (colorString.Length < 6) return Color.white;

			byte r, g, b, a;
			byte.TryParse(colorString.Substring(0, 2), NumberStyles.AllowHexSpecifier, null, out r);
			byte.TryParse(colorString.Substring(2, 2), NumberStyles.AllowHexSpecifier, null, out g);
			byte.TryParse(colorString.Substring(4, 2), NumberStyles.AllowHexSpecifier, null, out b);

			a = 255;
			// A seven-character string keeps alpha at 255, because alpha is read only when a full
			// eighth character is present.
			if (colorString.Length >= 8)
			{
				byte.TryParse(colorString.Substring(6, 2), NumberStyles.AllowHexSpecifier, null, out a);
			}

			return new Color32(r, g, b, a);
		}
	}
}
