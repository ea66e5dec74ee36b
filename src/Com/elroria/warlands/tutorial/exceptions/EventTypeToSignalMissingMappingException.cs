using System;

namespace com.elroria.warlands.tutorial.exceptions
{
    /// <summary>
    /// Thrown when the tutorial action configuration names an event type without the signal that
    /// raises it.
    /// </summary>
    public class EventTypeToSignalMissingMappingException : Exception
    {
        public EventTypeToSignalMissingMappingException(TutorialEventType eventType)
            : base("No signal is mapped to the tutorial event type " + eventType)
        {
        }
    }
}
