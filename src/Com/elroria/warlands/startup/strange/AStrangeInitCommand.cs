using strange.extensions.command.impl;

namespace com.elroria.warlands.startup.strange
{
    /// <summary>
    /// Base of the start-up init commands. They run as commands, so the binder injects them and
    /// they may Retain and Release like any other command.
    /// </summary>
    public abstract class AStrangeInitCommand : Command, IStrangeInitCommand
    {
    }
}
