using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// What the world map ring menu shows for one tile: the buttons, those greyed out, label text
    /// ids that replace a button's default label, and callout ids of greyed-out buttons.
    /// </summary>
    public class WorldMapRingMenuUiStatusVO
    {
        public Dictionary<WorldMapRingMenuButtonType, WorldMapRingMenuButtonVO> ButtonsToShow { get; set; }

        public List<WorldMapRingMenuButtonType> ButtonsToGreyOut { get; set; }

        public Dictionary<WorldMapRingMenuButtonType, string> ButtonsLabels { get; set; }

        public Dictionary<WorldMapRingMenuButtonType, int> ButtonCalloutIDs { get; set; }
    }
}
