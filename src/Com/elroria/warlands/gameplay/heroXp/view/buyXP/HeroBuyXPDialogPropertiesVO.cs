using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.heroXp.view.buyXP
{
    /// <summary>
    /// The properties of the dialog that sells experience to a hero: which hero.
    /// </summary>
    public class HeroBuyXPDialogPropertiesVO : IScreenPropertiesVO
    {
        public int HeroId { get; set; }
    }
}
