/*
 * Read-only cost entry: a property id, a cost type string and an amount.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
	public interface ICostXMLNodeVO
	{
		int PropertyID { get; }
		string CostType { get; }
		int Amount { get; }
	}
}
