using com.elroria.warlands.utils;

namespace com.elroria.warlands.specialEventSystem.model
{
    /// <summary>
    /// The activity chest entry of the event stream: the chest that is open now (its balancing
    /// xml id; 0 for none) and when it can be collected, as the game server last reported.
    /// </summary>
    public class EventStreamProvider
    {
        public int ActivityChestXmlId { get; private set; }

        /// <summary>
        /// When the chest can be collected, on the TimeUtil.RealTimeSinceStartup clock.
        /// </summary>
        public float ActivityChestEndTimeStamp { get; private set; }

        public bool HasActivityChest
        {
            get { return ActivityChestXmlId != 0; }
        }

        public void SetActivityChest(int xmlId, int remainingSeconds)
        {
            ActivityChestXmlId = xmlId;
            ActivityChestEndTimeStamp = TimeUtil.RealTimeSinceStartup + remainingSeconds;
        }
    }
}
