/*
 * Callback signature that receives a single IBuff tied to a buffing property.
 */
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;

namespace com.elroria.warlands.gameplay.gameEntity.delegates
{
	public delegate void AddBuffFromBuffingProperty(IBuff buff);
}
