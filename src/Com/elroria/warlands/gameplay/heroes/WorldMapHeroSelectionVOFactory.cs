using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Gives what the world map's hero selections show of a hero: its portrait, which is the
    /// sprite of its skin.
    /// </summary>
    public class WorldMapHeroSelectionVOFactory
    {
        public Sprite GetHeroPortrait(int skinId)
        {
            return Singleton<SpriteProvider>.Instance.GetSprite(skinId);
        }
    }
}
