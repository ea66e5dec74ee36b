using strange.extensions.signal.impl;

namespace com.elroria.warlands.controller
{
    /// <summary>
    /// Dispatched with no payload by LocationSceneController to update the happiness.
    /// </summary>
    public class UpdateHappinessSignal : Signal
    {
    }
}
