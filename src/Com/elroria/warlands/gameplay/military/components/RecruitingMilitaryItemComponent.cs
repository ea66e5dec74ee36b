namespace com.elroria.warlands.gameplay.military.components
{
    /// <summary>
    /// Card of a unit in the recruiting list; a soldier whose barracks level is not reached yet
    /// shows the lock.
    /// </summary>
    public class RecruitingMilitaryItemComponent : MilitaryItemComponent
    {
        public void UpdateLockImage()
        {
            lockedImage.SetActive(!MilitaryItemVO.RequiredBarrackLevelReached);
        }
    }
}
