namespace com.elroria.warlands.gameplay.location.constants
{
	/// <summary>
	/// Layer that is used for the transparent objects
	/// Game should not use those layers cause they are needed for special 
	/// occasions, like rendering action areas, or highlighting items
	/// </summary>
    public static class TransparentLayers
    {
        /// <summary>
        /// Render queue value for the grid; it sits just below SELECTION, so the grid is drawn
        /// first.
        /// </summary>
        public const int GRID = 2999;
        public const int SELECTION = 3000; 
    }
}
