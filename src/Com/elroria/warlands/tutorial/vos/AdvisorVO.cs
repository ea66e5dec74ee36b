namespace com.elroria.warlands.tutorial.vos
{
    /// <summary>
    /// What the advisor shows: the id of the text it says and the array index of the faction
    /// whose advisor speaks. The advisor tutorial command sets FactionIndex from the own faction.
    /// </summary>
    public class AdvisorVO
    {
        public AdvisorVO(string textId)
        {
            TextId = textId;
        }

        public string TextId { get; private set; }

        public int FactionIndex { get; set; }
    }
}
