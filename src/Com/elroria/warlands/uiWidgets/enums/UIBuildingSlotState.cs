namespace com.elroria.warlands.uiWidgets.enums
{
    /// <summary>
    /// Which of a building slot's state objects is shown; the value is the object's index.
    /// </summary>
    public enum UIBuildingSlotState
    {
        StateOne,
        StateTwo,
        StateThree
    }
}
