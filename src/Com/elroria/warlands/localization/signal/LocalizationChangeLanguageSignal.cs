using strange.extensions.signal.impl;

namespace com.elroria.warlands.localization.signal
{
    /// <summary>
    /// Carries the language to change to; runs ChangeLanguageCommand.
    /// </summary>
    public class LocalizationChangeLanguageSignal : Signal<string>
    {
    }
}
