namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Read-only view of the open panels.
	/// </summary>
	public interface IPanelModelReader : IScreenPropertiesModelReader
	{
	}
}
