using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Recruits an item using the call parameters of the vo
	/// </summary>
	public class RecruitMilitaryItemSignal : Signal<RecruitUnitVO>
	{
	}
}
