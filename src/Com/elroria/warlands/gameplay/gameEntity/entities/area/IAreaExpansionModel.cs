/*
 * Expansion contract over IAreaEntity: expansion count, horizontal and vertical field maximums,
 * and the allowed expansion direction per cell. Sector state and explored checks take coordinates
 * either as an IntVector2 or as separate x and y. It also lists all expanded sectors as coordinate
 * and state pairs, and it wipes expansion data.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
	public interface IAreaExpansionModel
        : IAreaEntity
	{
        int ExpansionAmount { get; }

        int MaximalHorizontalFieldExpansion { get; }

        int MaximalVerticalFieldExpansion { get; }

        ExpansionDirection GetAllowedExpensionDirection(int x, int y);

        void Expand(ExpansionVO expansion);

		SectorState GetSectorState(IntVector2 coords);

        SectorState GetSectorState(int x, int y);

		bool IsExplored(IntVector2 coord);

		bool IsExplored(int x, int y);

        List<KeyValuePair<IntVector2, SectorState>> GetAllExpandedSectors();

        void WipeExpansionData();
	}
}
