namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Properties type of screens that take none; AScreenMediator then never reads properties.
	/// </summary>
	public sealed class NullScreenProperties : IScreenPropertiesVO
	{
	}
}
