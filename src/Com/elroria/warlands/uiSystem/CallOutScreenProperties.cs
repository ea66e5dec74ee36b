/*
 * Screen properties value that carries one call-out component.
 */
using com.elroria.warlands.utils;

namespace com.elroria.warlands.uiSystem
{
	public class CallOutScreenProperties : IScreenPropertiesVO
	{
		public ACallOutComponent CallOutComponent
		{
			get;
			set;
		}
	}
}
