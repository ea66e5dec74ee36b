namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Marker for the data a screen is opened with; the screen's mediator reads it back from the
	/// model as its own properties type.
	/// </summary>
	public interface IScreenPropertiesVO
	{
	}
}
