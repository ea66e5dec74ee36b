/*
 * Entity lookup contract: by token, or by hero, area, player, alliance or faction id. It also
 * exposes the own player, alliance, faction, active and default areas and hero lists, plus the
 * current active area and kingdom. Kingdom queries return areas, unlocked kinds and lock state.
 * Despite the reader name, OwnActiveArea is settable, and AddChangedProperty and Update take input
 * into the model.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.signals;

namespace com.elroria.warlands.gameplay.gameEntity.model
{
	public interface IGameEntityModelReader
	{
		bool HasEntity(GameEntityToken token);

		AGameEntity GetGameEntity(GameEntityToken token);


		HeroEntity GetHero(int heroId);

		AreaEntity GetArea(int areaId);

		PlayerEntity GetPlayer(int playerId);

		AllianceEntity GetAlliance(int allianceId);

		FactionEntity GetFaction(int factionId);

		string GetOwnFactionName();


		PlayerEntity OwnPlayer { get; }

		AllianceEntity OwnAlliance { get; }

		FactionEntity OwnFaction { get; }

		AreaEntity OwnActiveArea { get; set; }

		AreaEntity OwnDefaultArea { get; }


		List<HeroEntity> OwnHeroes { get; }

		List<HeroEntity> AllOwnHeroes { get; }


		AreaEntity ActiveArea { get; }

		KingdomType CurrentKingdomType { get; }

		/// <summary>
		/// The player parameter is optional with a null default, as in GetUnlockedKingdomTypes and
		/// GetPlayerAreas.
		/// </summary>
		AreaEntity GetAreaForKingdom(KingdomType kingdomType, PlayerEntity player = null);

		List<KingdomType> GetUnlockedKingdomTypes(PlayerEntity player = null);

		AreaEntity GetAreaForKingdomOrCurrent(KingdomType kingdomType);

		bool IsKingdomLocked(KingdomType kingdomType);

		List<AreaEntity> GetPlayerAreas(PlayerEntity player = null);


		void AddChangedProperty(int propertyId);

		void Update(BuffablePropertyUpdatedSignal buffablePropertyUpdatedSignal);
	}
}
