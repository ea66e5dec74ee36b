namespace com.elroria.warlands.uiWidgets.enums
{
    /// <summary>
    /// The side of the view that a horizontal scroll panel brings an entry to.
    /// </summary>
    public enum UIHorizontalScrollDirection
    {
        Left,
        Right
    }
}
