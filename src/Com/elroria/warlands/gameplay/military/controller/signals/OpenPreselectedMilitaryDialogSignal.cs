/*
 * Signal that passes a single PreselectedMilitaryDialogVO to its listeners when dispatched.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.gameplay.military.vos;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	public class OpenPreselectedMilitaryDialogSignal : Signal<PreselectedMilitaryDialogVO>
	{
	}
}
