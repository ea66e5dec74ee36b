/*
 * Returns every hero level balancing XML entry for a given level as a list.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroLevels;

namespace com.elroria.warlands.gameplay.heroes
{
	public interface IHeroBalancingProvider
	{
		IList<HeroLevelItemsXmlNodeVO> GetAllHeroLevelBalancingVOsByLevel(int level);
	}
}
