/*
 * Hero reader built on the worldmap reader for HeroVO; it adds castle heroes by kingdom type and a
 * list of all own heroes.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.heroes
{
	public interface IHeroModelReader
		: IWorldmapModelReader<HeroVO>
	{
		List<HeroVO> GetHeroesInCastleByKingdomType(KingdomType kingdomType);

		List<HeroVO> AllOwnHeroes { get; }
    }
}
