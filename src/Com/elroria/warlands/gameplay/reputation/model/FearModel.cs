/*
 * Holds a fear level item id as a plain settable value, bound as a singleton.
 */
namespace com.elroria.warlands.gameplay.reputation.model
{
	public class FearModel
	{
		public int fearLevelItemId { get; set; }
	}
}
