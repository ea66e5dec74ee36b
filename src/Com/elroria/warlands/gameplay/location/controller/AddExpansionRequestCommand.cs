using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	/// <summary>
	/// Buys the half of a sector that the player chose with an expansion arrow, for the expansion
	/// item bought in the build menu: the ground piece of that direction, at the sector's server
	/// coordinates (as ParseBuildingsCommand reads them back); the game is locked until the server
	/// answers.
	/// </summary>
	public class AddExpansionRequestCommand : Command
	{
		[Inject]
		public IntVector2 Sector { private get; set; }

		[Inject]
		public ExpansionDirection Direction { private get; set; }

		[Inject]
		public int ExpansionXmlId { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		public override void Execute()
		{
			ExpansionItemXmlNodeVo expansion;
			int sectorSize = GameConfigurations.Instance.LocationViewConfiguration.ExpansionSizeLong;
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BuyExpansion, new RequestBuyExpansionNetwork
			{
				AreaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId,
				XmlId = ExpansionConverter.ExpansionDirectionToId(Direction),
				ToXPos = Sector.x * sectorSize + BuildingVO.ServerGridOrigin,
				ToYPos = Sector.y * sectorSize + BuildingVO.ServerGridOrigin,
				BuyWithPremium = BalancingXmlModel.TryGetVOById(ExpansionXmlId, out expansion) && expansion.IsPremium
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}
