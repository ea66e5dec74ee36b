namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// One external log entry: the event of its area, a sub-error id (see suberrorConsts) and the
    /// error text.
    /// </summary>
    public abstract class AExtLogVO
    {
        protected AExtLogVO(string eventId, string subErrorId, string errorText)
        {
            EventId = eventId;
            SubErrorId = subErrorId;
            ErrorText = errorText;
        }

        public string EventId { get; private set; }

        public string SubErrorId { get; private set; }

        public string ErrorText { get; private set; }

        public override string ToString()
        {
            return ExtLogConstants.KeyEventId + "=" + EventId + " " + ExtLogConstants.KeySuberrorId + "=" + SubErrorId + " " + ExtLogConstants.KeyErrorText + "=" + ErrorText;
        }
    }
}
