using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Hero portraits for the hero selection on the world map, the hero cave and the indicator
    /// panel: the sprite provider's sprite of the hero's skin id (its default sprite for an
    /// unknown skin). Without a sprite provider there is no portrait.
    /// </summary>
    public class WorldMapHeroSelectionVOFactory
    {
        public Sprite GetHeroPortrait(int skinId)
        {
            SpriteProvider provider = Singleton<SpriteProvider>.Instance;
            return provider != null ? provider.GetSprite(skinId) : null;
        }
    }
}
