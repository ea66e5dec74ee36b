namespace com.elroria.warlands.gameplay.happiness
{
    /// <summary>
    /// The latest happiness of the own castle, read by the top bar and the happiness dialog.
    /// </summary>
    public class HappinessModel
    {
        public HappinessModel()
        {
            HappinessInformation = new HappinessVO();
        }

        public HappinessVO HappinessInformation { get; set; }
    }
}
