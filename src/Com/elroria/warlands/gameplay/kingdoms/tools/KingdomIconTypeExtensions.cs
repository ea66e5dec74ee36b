using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.kingdoms.tools
{
    /// <summary>
    /// Looks up the icon of a kingdom in the sprite provider, by kingdom and icon variant
    /// ("IcnKingdom" + kingdom + variant, as the provider names its other icons).
    /// </summary>
    public static class KingdomIconTypeExtensions
    {
        public static Sprite GetSprite(this KingdomIconType iconType, KingdomType kingdomType)
        {
            SpriteProvider provider = Singleton<SpriteProvider>.Instance;
            return provider != null ? provider.GetSprite("IcnKingdom" + kingdomType + iconType) : null;
        }
    }
}
