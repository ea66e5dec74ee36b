/*
 * Wraps the payment platform that PaymentPlatformFactory returns as a module. Each lifecycle call
 * (initialize, dependency resolution, network settings, pause, teardown) is forwarded to that
 * platform, with the module's Name passed where the platform takes it. A static flag allows only
 * one live instance at a time.
 */
using System;
using Core.Commons.Modularity;
using Core.Commons.Util;
using Core.Net;

namespace Core.Payment
{
    public class CorePaymentModule : CoreModule
    {
        /// <summary>
        /// Set by the constructor and cleared only in OnDestroy, so a second construction throws
        /// until the first module has been destroyed.
        /// </summary>
        private static bool isCreated = false;

        public static readonly ModuleVersion Version = new ModuleVersion
        {
            Major = 3,
            Minor = 2,
            Bugfix = 0,
            Compatibility = ModuleCompatibility.BAMBI,
        };

        private PaymentPlatform _platform;
        
        public CorePaymentModule()
        {
            if (isCreated)
            {
                throw new NotSupportedException("Core Payment Module cannot be installed multiple times");
            }

            _platform = PaymentPlatformFactory.GetConcretePlatform();
            
            isCreated = true;
        }

        public override void Initialize(IDependencyMapper mapper)
        {
            _platform.Initialize(mapper, Name);
        }

        public override void ResolveModuleDependencies(IDependencyProvider provider)
        {
            _platform.ResolveModuleDependencies(provider, Name);
        }

        public void SetNetworkSettings (NetworkSettings networkSettings)
        {
            _platform.SetNetworkSettings (networkSettings);
        }

        /// <summary>
        /// OnDestroy runs after the platform un-initializes and also clears isCreated, so a new
        /// module can then be constructed.
        /// </summary>
        public override void UnInitialize(IDependencyUnmapper unmapper)
        {
            _platform.UnInitialize(unmapper, Name);

            OnDestroy();
        }

        public override void OnDestroy()
        {
            _platform.OnDestroy();
            isCreated = false;
        }

        public override void OnApplicationPause(bool pauseStatus)
        {
            _platform.OnApplicationPause(pauseStatus);
        }
        
    }
}
