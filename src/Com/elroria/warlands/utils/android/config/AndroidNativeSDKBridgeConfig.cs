/*
 * Binds AndroidNativeSdkBridge as a singleton in the Strange injector after the base bindings, so
 * every injection shares one bridge and its cached locale.
 */
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.utils.android;
using strange.extensions.injector.api;

namespace com.elroria.warlands.utils.android.config
{
    public class AndroidNativeSDKBridgeConfig : AStrangeConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            injectionBinder.Bind<AndroidNativeSdkBridge>().To<AndroidNativeSdkBridge>().ToSingleton();
        }
    }
}
