/*
 * StrangeIoC signal dispatching an area expansion model followed by an area fortification model.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.fortification
{
	public class UpdateFortificationSignal : Signal<IAreaExpansionModel , IAreaFortificationModel>
    {

    }
}
