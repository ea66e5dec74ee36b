/*
 * Extension method that maps a resource type to its icon sprite from the shared SpriteProvider
 * singleton, so callers can write resourceType.GetResourceSprite(). Wood, stone, food, soft
 * currency, premium, iron and sulfur each have an icon id.
 */
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.uiWidgets.UIHelpers;
using UnityEngine;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    public static class ResourceSpriteProvider
    {
        /// <summary>
        /// Extension on ResourceType; no state is kept between calls.
        /// </summary>
        public static Sprite GetResourceSprite(this ResourceType resourceType)
        {
            // Stays null for any type the switch does not list, such as None; callers then receive
            // a null sprite.
            Sprite sprite = null;

            switch (resourceType)
            {
                case ResourceType.Wood:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceWood);
                    break;
                case ResourceType.Stone:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceStone);
                    break;
                case ResourceType.Food:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceFood);
                    break;
                case ResourceType.SoftCurrency:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceSoftCurrency);
                    break;
                case ResourceType.Premium:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourcePremium);
                    break;
                case ResourceType.Iron:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceIron);
                    break;
                case ResourceType.Sulfur:
                    sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceSulfur);
                    break;
            }

            return sprite;
        }
    }
}
