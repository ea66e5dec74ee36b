/*
 * Core buff numbers: a double value, a calculation position, and target and source item ids.
 */
namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
	public interface IBuffingBehaviour
	{
		double Value { get; set; }

		int CalculationPosition { get; set; }

		int TargetItemId { get; set; }

		int SourceItemId { get; set; }
	}
}
