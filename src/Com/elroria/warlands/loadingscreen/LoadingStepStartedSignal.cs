using strange.extensions.signal.impl;

namespace com.elroria.warlands.loadingscreen
{
    /// <summary>
    /// Carries the initialization step that started; the loading screen shows it.
    /// </summary>
    public class LoadingStepStartedSignal : Signal<InitializationStep>
    {
    }
}
