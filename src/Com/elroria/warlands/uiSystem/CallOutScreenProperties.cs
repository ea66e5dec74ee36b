using com.elroria.warlands.utils;
using com.elroria.warlands.utils.extensions;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Screen properties that hand a callout its ACallOutComponent.
	/// </summary>
	public class CallOutScreenProperties : IScreenPropertiesVO
	{
		public ACallOutComponent CallOutComponent
		{
			get;
			set;
		}
	}
}
