/*
 * Serializable per-event flags: whether an event ID is persisted, and whether immediately.
 */
using System;
using SilentOrbit.ProtocolBuffers;

namespace Core.Tracking
{
    [Serializable]
    public struct TrackingEventPersistenceVO
    {
        public int EventID;
        public bool Persist;

        public bool PersistImmediately;
    }
}
