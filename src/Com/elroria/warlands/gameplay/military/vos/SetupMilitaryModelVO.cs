namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The value that SetupMilitaryModelSignal carries to set up the military production model.
    /// </summary>
    public class SetupMilitaryModelVO
    {
    }
}
