using UnityEngine;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.specialEventSystem.signal
{
    /// <summary>
    /// Carries a special event asset id and the callback that receives its GameObject.
    /// </summary>
    public class GetSpecialEventGOSignal : Signal<string, GenericEvent<GameObject>>
    {
    }
}
