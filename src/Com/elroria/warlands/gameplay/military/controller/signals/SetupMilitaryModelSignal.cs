using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the military model should be setup
	/// </summary>
	public class SetupMilitaryModelSignal : Signal<SetupMilitaryModelVO>
	{
	}
}
