using System;

namespace com.elroria.warlands.specialEventSystem.View
{
	/// <summary>
	/// Setup of the activity chest event in the event stream; it is found by its event name
	/// prefix rather than among the other event setups.
	/// </summary>
	[Serializable]
	public class ActivityChestSpecialEventSetup : SpecialEventSetup
	{
	}
}
