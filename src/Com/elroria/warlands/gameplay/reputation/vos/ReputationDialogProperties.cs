using com.elroria.warlands.gameplay.reputation.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.reputation.vos
{
    /// <summary>
    /// What the reputation dialog opens on: the reputation (honor or fear) whose tab it shows.
    /// </summary>
    public class ReputationDialogProperties : IScreenPropertiesVO
    {
        public ReputationDialogProperties(ReputationType reputationType)
        {
            ReputationType = reputationType;
        }

        public ReputationType ReputationType { get; private set; }
    }
}
