/*
 * Signal that hands one UpgradeItemVO to its listeners on dispatch.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.gameplay.military.vos;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	public class ShowUpgradeToastSignal : Signal<UpgradeItemVO>
	{
	}
}
