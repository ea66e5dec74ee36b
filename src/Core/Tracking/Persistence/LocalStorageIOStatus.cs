/*
 * Result of a local storage I/O step; UNKNOWN is 0, the default.
 */
using Elroria.Core.Tracking;
using SilentOrbit.ProtocolBuffers;

namespace Core.Tracking.Persistence
{
    internal enum LocalStorageIOStatus
    {
        UNKNOWN = 0,
        OK,
        IO_ERROR
    }
}
