namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// This enum defines the loading mode for the alliance member list requests.
    public enum MemberListLoadMode
	{
        /// Loading mode for the list request that is based on a fixed time interval.
        Interval,
        
        /// Loading mode for the list request that is sent when the player closes a
        /// view that doesn't update its content on value changes.
        Force
    }
}
