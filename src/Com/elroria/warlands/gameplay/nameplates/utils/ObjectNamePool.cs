/*
 * Pool of ObjectNameComponent instances, using GenericPool's behaviour without any additions.
 */
using com.elroria.warlands.gameplay.nameplates.view.components;
using com.elroria.warlands.utils.pooling.generic;

namespace com.elroria.warlands.gameplay.nameplates.utils
{
	public class ObjectNamePool : GenericPool<ObjectNameComponent>
	{
	}
}
