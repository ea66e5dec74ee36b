using com.elroria.warlands.specialEventSystem.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.specialEventSystem.controller
{
    /// <summary>
    /// The special events' feature restriction changed: the event views update, so that events
    /// show or hide as the restriction now allows.
    /// </summary>
    public class SpecialEventRestrictedCommand : Command
    {
        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        public override void Execute()
        {
            UpdatedSpecialEventsSignal.Dispatch();
        }
    }
}
