/*
 * Read-only view of one unit level: its own id, the owning unit id, the ids of the levels above
 * and below, the level number, military type, costs, buffs and a required building id.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
	public interface IUnitLevelItemXmlNodeVo
	{
		int Id { get; }
		int UnitId { get; }
		int UpgradeUnitLevelId { get; }
		int DowngradeUnitLevelId { get; } 
		int Level { get; }
		MilitaryType MilitaryType { get; }
		List<CostXmlNodeVO> UnitCosts { get; }
		List<BuffXmlNodeVO> UnitBuffs { get; }
		int RequiredBuildingID { get; }
	}
}
