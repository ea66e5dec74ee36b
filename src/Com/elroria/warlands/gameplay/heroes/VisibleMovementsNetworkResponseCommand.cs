using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// A movement on the map that the player sees: the hero it moves (one of the current map's)
	/// gets it, as the first view's movements do, and listeners are told that the hero moves.
	/// </summary>
	public class VisibleMovementsNetworkResponseCommand : AGameServerMessageCommand<ResponseVisibleMovementsNetwork>
	{
		[Inject]
		public HeroModel HeroModel { private get; set; }

		[Inject]
		public HeroFactory HeroFactory { private get; set; }

		[Inject]
		public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { private get; set; }

		public override void HandleResponse()
		{
			DataIWorldMapMovementViewNetwork movement = MessageObject.Movement;
			HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, movement.MovableWorldMapObject.EntityId);
			if (hero == null)
			{
				return;
			}
			if (movement.StartPosition == null)
			{
				movement.StartPosition = movement.MovableWorldMapObject.Position;
			}
			if (movement.MovableWorldMapObject.WorldMapObjectStatus != null)
			{
				hero.Status = movement.MovableWorldMapObject.WorldMapObjectStatus.Value;
			}
			hero.Movement = HeroFactory.CreateMovementVO(movement, hero.Position);
			VisibleMovementsNetworkSignal.Dispatch(hero);
		}
	}
}
