/*
 * Read-only unit definition from item XML: its name, id, military type, cost list, regiment type
 * given by both name and id, and tier.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
	public interface IUnitItemXmlNodeVo
	{
		string UnitName { get; }

		int Id { get; }

		MilitaryType MilitaryType { get; }

		List<CostXmlNodeVO> UnitCosts { get; }
		string RegimentTypeName { get; }
		int RegimentTypeID { get; }
        int Tier { get; }
	}
}
