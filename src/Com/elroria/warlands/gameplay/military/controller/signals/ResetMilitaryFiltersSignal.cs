using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the filters should be resetted
	/// </summary>
	public class ResetMilitaryFiltersSignal : Signal
	{
	}
}
