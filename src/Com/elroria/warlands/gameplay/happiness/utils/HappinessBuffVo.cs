using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.happiness.utils
{
    /// <summary>
    /// One resource's production before the happiness buff.
    /// </summary>
    public class HappinessBuffVo
    {
        public ResourceType ResourceType { get; set; }
        public float NormalAmount { get; set; }
    }
}
