namespace com.elroria.warlands.utils.comparer
{
    /// <summary>
    /// Direction in which a comparer sorts.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
