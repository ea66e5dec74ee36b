namespace com.elroria.warlands.startup.strange
{
    /// <summary>
    /// A command that runs after its init command, in the same sequence. StrangeIoCInitEntry lists
    /// these types as sub-commands of an IStrangeInitCommand.
    /// </summary>
    public interface IStrangeInitSubCommand
    {
    }
}
