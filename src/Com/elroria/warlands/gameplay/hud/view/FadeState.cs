namespace com.elroria.warlands.gameplay.hud.view
{
	/// <summary>
	/// Current fade direction; None means no fade is running.
	/// </summary>
	public enum FadeState 
	{
		None,
		FadeIn,
		FadeOut
	}
}
