namespace com.elroria.warlands.gameplay.military.enums
{
    /// <summary>
    /// Contains all parameters for open dialog to configre its behavior
    /// </summary>
    public class MilitaryDialogConstants
    {
        #region Constants

        /// <summary>
        /// Upper bound on recruiting queue slots per queue.
        /// </summary>
        public const int MaxRecruitingSlots = 6;
        #endregion
    }
}
