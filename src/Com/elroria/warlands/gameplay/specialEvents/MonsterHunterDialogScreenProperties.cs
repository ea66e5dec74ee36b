using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.specialEvents
{
    /// <summary>
    /// What the monster hunter dialog opens on: the running hunter event, whose parameters name
    /// the monsters to hunt and whose remaining time the dialog counts down.
    /// </summary>
    public class MonsterHunterDialogScreenProperties : IScreenPropertiesVO
    {
        private MonsterHunterDialogScreenProperties(SpecialEventVO specialEvent)
        {
            SpecialEvent = specialEvent;
        }

        public SpecialEventVO SpecialEvent { get; private set; }

        public static MonsterHunterDialogScreenProperties CreateFromSpecialEventVO(SpecialEventVO specialEvent)
        {
            return new MonsterHunterDialogScreenProperties(specialEvent);
        }
    }
}
