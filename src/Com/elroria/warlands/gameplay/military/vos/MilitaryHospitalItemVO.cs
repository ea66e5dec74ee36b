namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// A wounded soldier in the hospital, linked to the soldier type it heals back into.
    /// </summary>
    public class MilitaryHospitalItemVO : MilitaryItemVO
    {
        public int LinkedSoldierID { get; set; }
    }
}
