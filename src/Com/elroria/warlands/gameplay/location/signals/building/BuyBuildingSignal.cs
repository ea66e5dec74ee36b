/*
 * StrangeIoC signal carrying an IBasicBuildingVO, so any basic building view object fits.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class BuyBuildingSignal : Signal<IBasicBuildingVO>
    {
    }
}
