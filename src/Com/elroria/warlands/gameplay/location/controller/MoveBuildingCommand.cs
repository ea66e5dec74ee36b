using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	/// <summary>
	/// Moves a building of the own active area to where the player dropped it (its coordinates
	/// hold the new place, sent as the server's cells); the game is locked until the server answers.
	/// </summary>
	public class MoveBuildingCommand : Command
	{
		[Inject]
		public IBasicBuildingVO Building { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		public override void Execute()
		{
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MoveBuilding, new RequestMoveBuildingNetwork
			{
				AreaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId,
				BuildingId = Building.ID,
				ToXPos = Building.Coordinates.x + BuildingVO.ServerGridOrigin,
				ToYPos = Building.Coordinates.y + BuildingVO.ServerGridOrigin
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}
