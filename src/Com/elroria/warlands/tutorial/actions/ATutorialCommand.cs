/*
 * Base for tutorial action commands: the sealed Execute always runs ParseInput on the injected
 * payload and then ExecuteAction, so subclasses only unpack the payload and act on it.
 */
using strange.extensions.command.impl;

namespace com.elroria.warlands.tutorial.actions
{
    public abstract class ATutorialCommand: Command, ITutorialActionCommand
    {
        [Inject]
        public object Payload{ private get; set; }

        public sealed override void Execute()
        {
            ParseInput(Payload);
            ExecuteAction();
        }

        public abstract void ParseInput(object payload);

        public abstract void ExecuteAction();
    }
}
