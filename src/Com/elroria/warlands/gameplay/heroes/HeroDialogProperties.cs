using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Opening data for the hero overview dialog: either the hero to show, or whether it opens on
    /// the unit assignment (soldiers) tab; then no hero is given (HeroID -1) and the dialog shows
    /// the selected hero.
    /// </summary>
    public class HeroDialogProperties : IScreenPropertiesVO
    {
        public HeroDialogProperties(bool assignUnitsScreen)
        {
            AssignUnitsScreen = assignUnitsScreen;
            HeroID = -1;
        }

        public HeroDialogProperties(int heroID)
        {
            HeroID = heroID;
        }

        public bool AssignUnitsScreen { get; private set; }

        public int HeroID { get; private set; }
    }
}
