namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Text ids of the regiments. Injected as a singleton into the reputation level providers,
    /// which take no text from it; the text lookup (GetTextIdByMilitaryType) that the military
    /// production dialog calls belongs to the military part and is still missing.
    /// </summary>
    public class RegimentTextIdProvider
    {
    }
}
