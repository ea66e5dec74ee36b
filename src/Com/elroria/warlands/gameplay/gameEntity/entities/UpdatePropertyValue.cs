/*
 * Callback signature that carries a property id and a double value.
 */
namespace com.elroria.warlands.gameplay.gameEntity.entities
{
	public delegate void UpdatePropertyValueDelegate(int propertyId, double value);
}
