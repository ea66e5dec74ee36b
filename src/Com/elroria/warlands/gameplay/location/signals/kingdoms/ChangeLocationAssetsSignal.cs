/*
 * StrangeIoC signal whose only payload is a KingdomType value.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.kingdoms
{
    public class ChangeLocationAssetsSignal : Signal<KingdomType>
    {
    }
}
