namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// One entry for the external log: the sub error id (a code of the area's SubErrorID
    /// constants) and the error text.
    /// </summary>
    public abstract class AExtLogVO
    {
        protected AExtLogVO(string subErrorId, string errorText)
        {
            SubErrorId = subErrorId;
            ErrorText = errorText;
        }

        public string SubErrorId { get; private set; }

        public string ErrorText { get; private set; }

        public override string ToString()
        {
            return GetType().Name + " " + SubErrorId + ": " + ErrorText;
        }
    }
}
