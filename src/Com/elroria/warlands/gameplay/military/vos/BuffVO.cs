namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// One stat a unit level gives (property id), its value and how it is shown ("normal" or
    /// "percent").
    /// </summary>
    public class BuffVO
    {
        public int PropertyID { get; set; }

        public float Value { get; set; }

        public string ValueType { get; set; }
    }
}
