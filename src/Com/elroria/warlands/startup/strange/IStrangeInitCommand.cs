namespace com.elroria.warlands.startup.strange
{
    /// <summary>
    /// A command that InitializeStrangeGameCommand runs once at start-up, after every config's
    /// bindings are set up. StrangeIoCInitEntry names these types.
    /// </summary>
    public interface IStrangeInitCommand
    {
    }
}
