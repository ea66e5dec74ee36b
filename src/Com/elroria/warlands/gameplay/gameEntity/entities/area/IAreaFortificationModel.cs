/*
 * Fortification contract over IAreaEntity: it adds and changes fortification VOs and exposes the
 * keep, gate, wall and moat, plus towers as two lists, one of them sorted. It also binds or
 * unbinds fortification positions and wipes fortification data.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
	public interface IAreaFortificationModel
        : IAreaEntity
	{
		void AddFortifications(List<BuildingVO> fortifications);

		void ChangeFortification(BuildingVO fortification);

		FortificationBuildingVO KeepVO { get;  }

		FortificationBuildingVO GateVO { get;  }

		FortificationBuildingVO WallVO { get;  }

		FortificationBuildingVO MoatVO { get;  }

		List<FortificationBuildingVO> Towers { get;  }

		List<FortificationBuildingVO> TowersSorted { get;  }

		void UnbindFortificationPositions();

		void BindFortificationPositions();

		void WipeFortifiaction();
	}
}
