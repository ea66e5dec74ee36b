/*
 * Battle overview properties: the listed map position, whether the battle tab opens first, and the
 * hero used for preparation.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using com.elroria.warlands.uiSystem;
    using com.elroria.warlands.utils.helpers;

    public class BattleOverviewDialogPropertiesVO : IScreenPropertiesVO
    {
        public IntVector2 SelectedPosition { get; set; }

        public bool BattleTabPreSelected { get; set; }

        public int HeroId { get; set; }
    }
}
