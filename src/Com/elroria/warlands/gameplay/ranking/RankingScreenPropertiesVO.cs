using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Opening data of the ranking dialog: the ranking type whose tab is shown.
    /// </summary>
    public class RankingScreenPropertiesVO : IScreenPropertiesVO
    {
        public RankingType ShowRankingType { get; set; }
    }
}
