/*
 * Disposable controller that is configured by passing NetworkSettings to Setup.
 */
using System;

namespace Core.Payment
{
    public interface INetworkController : IDisposable
    {
        void Setup(NetworkSettings networkSettings);
    }
}
