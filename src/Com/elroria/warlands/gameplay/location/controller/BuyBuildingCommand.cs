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
	/// Buys the building that the player placed (or the fortification chosen in the build menu,
	/// which has no place of its own) in the own active area, at the server's cells of its place;
	/// the game is locked until the server answers.
	/// </summary>
	public class BuyBuildingCommand : Command
	{
		[Inject]
		public IBasicBuildingVO Building { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		public override void Execute()
		{
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BuyBuilding, new RequestBuyBuildingNetwork
			{
				AreaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId,
				XmlId = Building.XmlID,
				ToXPos = Building.Coordinates.x + BuildingVO.ServerGridOrigin,
				ToYPos = Building.Coordinates.y + BuildingVO.ServerGridOrigin
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}
