namespace com.elroria.warlands.specialEventSystem.View
{
    /// <summary>
    /// Event stream entry of the activity chest: a daily entry whose countdown runs to the given
    /// end time stamp.
    /// </summary>
    public class ActivityChestEventStreamListItem : EventStreamListItem
    {
        /// <summary>
        /// The end time on the RealTimeSinceStartup clock; the timer shows while it is ahead.
        /// </summary>
        public void SetEndTimeStamp(float timeStamp)
        {
            TimeStamp = timeStamp;
            timer.Active = true;
            timerContainer.SetActive(true);
        }
    }
}
