using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Makes the world map's HeroVO from the server's hero view and a hero's MovementVO from the
    /// server's movement, in game positions; hero names that are text ids are localized.
    /// </summary>
    public class HeroFactory
    {
        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        public HeroVO CreateHeroVO(DataWorldMapHeroNetwork hero)
        {
            HeroVO heroVO = new HeroVO(hero.EntityId);
            hero.Name = LocalizeHeroName(hero.Name);
            heroVO.UpdateHeroVO(hero, TerrainDataModel.ConvertToGameCoordinate(hero.Position).Position);
            heroVO.IsOwn = GameEntityModel.OwnPlayer != null && hero.OwnerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId;
            return heroVO;
        }

        /// <summary>
        /// The server names NPC heroes and new heroes by text id; a name that is no text id is a
        /// name the player gave and stays as it is.
        /// </summary>
        public string LocalizeHeroName(string name)
        {
            string text;
            if (!string.IsNullOrEmpty(name) && Localize.TryGetText(name, out text))
            {
                return text;
            }
            return name;
        }

        /// <summary>
        /// The movement from its start (the hero's position when none is sent) along its hex
        /// directions, with the next tile and the time to arrival.
        /// </summary>
        public MovementVO CreateMovementVO(DataIWorldMapMovementViewNetwork movement, IntVector2 heroPosition)
        {
            MovementVO movementVO = new MovementVO
            {
                StartPosition = movement.StartPosition != null ? TerrainDataModel.ConvertToGameCoordinate(movement.StartPosition).Position : heroPosition,
                NextPosition = movement.NextPosition != null ? TerrainDataModel.ConvertToGameCoordinate(movement.NextPosition).Position : heroPosition,
                Directions = movement.Directions != null ? new List<int>(movement.Directions) : new List<int>(),
                ArrivalTimeDelta = movement.ArrivalTimeDelta
            };
            return movementVO;
        }
    }
}
