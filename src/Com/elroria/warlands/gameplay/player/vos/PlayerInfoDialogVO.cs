using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.player.vos
{
    /// <summary>
    /// What the player info dialog is opened with: the player and its honor and fear ranks.
    /// </summary>
    public class PlayerInfoDialogVO : IScreenPropertiesVO
    {
        public PlayerInfoDialogVO(int playerId, int honorRankingValue, int fearRankingValue)
        {
            PlayerId = playerId;
            HonorRankingValue = honorRankingValue;
            FearRankingValue = fearRankingValue;
        }

        public int PlayerId { get; private set; }

        public int HonorRankingValue { get; private set; }

        public int FearRankingValue { get; private set; }
    }
}
