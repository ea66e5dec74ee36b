using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.kingdoms.tools
{
	/// <summary>
	/// The sprite of a kingdom in one icon variant, from the sprite provider by the name
	/// "IcnKingdom{variant}{kingdom}" (e.g. IcnKingdomBannerIceKingdom). The main kingdom has no
	/// icon of its own (TryGetSprite is false; GetSprite gives the provider's default
	/// sprite); without a sprite provider there is no sprite.
	/// </summary>
	public static class KingdomIconTypeExtensions
	{
		public static Sprite GetSprite(this KingdomIconType iconType, KingdomType kingdomType)
		{
			Sprite sprite;
			if (!TryGetSprite(iconType, kingdomType, out sprite) && sprite == null && Singleton<SpriteProvider>.Instance != null)
			{
				sprite = Singleton<SpriteProvider>.Instance.DefaultSprite;
			}
			return sprite;
		}

		public static bool TryGetSprite(this KingdomIconType iconType, KingdomType kingdomType, out Sprite sprite)
		{
			sprite = null;
			if (kingdomType == KingdomType.MainKingdom || kingdomType == KingdomType.Limbo)
			{
				return false;
			}
			SpriteProvider provider = Singleton<SpriteProvider>.Instance;
			return provider != null && provider.TryGetSprite(GetSpriteName(iconType, kingdomType), out sprite);
		}

		public static string GetSpriteName(KingdomIconType iconType, KingdomType kingdomType)
		{
			return "IcnKingdom" + iconType + kingdomType;
		}
	}
}
