using com.elroria.warlands.utils;
using UnityEngine;
using static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    /// <summary>
    /// The icon of a hero's state in hero lists, looked up by the state's name in the sprite
    /// provider; a state without its own icon shows the provider's default sprite.
    /// </summary>
    public static class HeroStateIconHelper
    {
        public static Sprite GetSprite(DataWorldMapObjectStatusType state)
        {
            return Singleton<SpriteProvider>.Instance.GetSprite(state.ToString());
        }
    }
}
