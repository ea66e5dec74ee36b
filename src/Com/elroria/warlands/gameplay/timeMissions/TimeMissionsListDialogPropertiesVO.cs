using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// What the time mission list dialog opens on: the category whose missions it lists.
    /// </summary>
    public class TimeMissionsListDialogPropertiesVO : IScreenPropertiesVO
    {
        public TimeMissionCategory category;
    }
}
