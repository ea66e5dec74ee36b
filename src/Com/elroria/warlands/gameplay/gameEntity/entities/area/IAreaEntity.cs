/*
 * Base area contract that the building, cookie clicker, expansion and fortification models extend.
 * It looks up constructions by type and id, by token or by grid coordinates, and reads or writes
 * item values as double or int. SetValue reports success as a bool and accepts a force flag.
 * GetConstructions without an argument uses the ConstructionType zero value.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
    public interface IAreaEntity
    {
        float AttackProtectionTimeStamp { get; }

        BuildingVO GetConstruction(ConstructionType type, int id);

        BuildingVO GetConstruction(BuildingToken token);

        List<BuildingVO> GetConstructions(ConstructionType type = default(ConstructionType));

        BuildingVO GetConstruction(IntVector2 coords);

        GameEntityToken GameEntityToken { get; }

		BuildingVO GetBuildingUnderConstruction();

        bool IsOwnEntity { get; set; }

        double GetValue(int itemID);

        int GetIntValue(int itemId);

        bool SetValue(int itemID, double value, bool force = false);

        bool HasItem(int itemID);

		bool IsValueMaxedOut(int resId);

        void WipeAllData();
    }
}
