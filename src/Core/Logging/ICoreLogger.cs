namespace Core.Logging
{
    /// <summary>
    /// Logger of one core class; each message carries the name of that class.
    /// </summary>
    public interface ICoreLogger
    {
        void Debug(string message);

        void Info(string message);
    }
}
