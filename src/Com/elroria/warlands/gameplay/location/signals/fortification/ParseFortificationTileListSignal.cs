/*
 * StrangeIoC signal carrying an area fortification model and a list of fortification tile VOs,
 * given to listeners in that order.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.fortification
{
	public class ParseFortificationTileListSignal : Signal<IAreaFortificationModel , IList< FortificationTileVO >>
    {
    }
}
