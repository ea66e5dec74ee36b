using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem;

namespace Assets.Source.com.elroria.warlands.gameplay.heroSelector.vos
{
    /// <summary>
    /// Opens the hero select dialog on the own heroes of one kingdom.
    /// </summary>
    public class HeroSelectDialogVO : IScreenPropertiesVO
    {
        public HeroSelectDialogVO(KingdomType kingdomType)
        {
            KingdomType = kingdomType;
        }

        public KingdomType KingdomType { get; private set; }
    }
}
