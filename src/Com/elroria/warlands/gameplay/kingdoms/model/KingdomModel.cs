using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.kingdoms.model
{
    /// <summary>
    /// The kingdom that a kingdom-choosing dialog has switched to.
    /// </summary>
    public class KingdomModel
    {
        public KingdomType SwitchedToKingdomType { get; set; }
    }
}
