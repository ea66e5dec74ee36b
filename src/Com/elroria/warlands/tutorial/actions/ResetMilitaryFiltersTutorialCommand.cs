/*
 * Tutorial command that dispatches the injected ResetMilitaryFiltersSignal when executed.
 */
using com.elroria.warlands.gameplay.military.controller.signals;

namespace com.elroria.warlands.tutorial.actions
{
	public class ResetMilitaryFiltersTutorialCommand : ATutorialCommand
	{
		[Inject] public ResetMilitaryFiltersSignal ResetMilitaryFiltersSignal { private get; set; }


		/// <summary>
		/// Takes no input; any payload is ignored.
		/// </summary>
		public override void ParseInput(object payload)
		{
		}


		public override void ExecuteAction()
		{
			this.ResetMilitaryFiltersSignal.Dispatch();
		}
	}
}
