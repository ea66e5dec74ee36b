using System.Collections.Generic;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Base of the battle dialogs' properties: the ids of the heroes chosen for the battle.
    /// </summary>
    public abstract class ABattleDialogPropertiesVO : IScreenPropertiesVO
    {
        public List<int> HeroIds { get; set; }
    }
}
