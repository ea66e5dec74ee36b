namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// One cost of a unit action: what it pays for (CostType, see CostTypeConstants), the
    /// resource property id and the amount.
    /// </summary>
    public class CostVO
    {
        public string CostType { get; set; }

        public int PropertyID { get; set; }

        public float Amount { get; set; }
    }
}
