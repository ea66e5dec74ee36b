using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Base of the commands that send a production or upgrade request for a kingdom's area. The
	/// requests go out as CancelMilitaryRecruitingCommand sends its own: past any lock, a queue
	/// action under the recruit lock of its action (MilitaryCustomLockConstants), which the
	/// server's answer gives back.
	/// </summary>
	public abstract class AMilitaryProductionRequestCommand : Command
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { protected get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { protected get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { protected get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		protected int GetAreaId(KingdomType kingdomType)
		{
			return GameEntityModelReader.GetAreaForKingdom(kingdomType).GameEntityToken.EntityId;
		}

		protected void Send(DataMobileCommandNetwork.DataMobileCommandType commandType, IProtoBuf request, string recruitLock)
		{
			CustomLockSignal.Dispatch(CustomLockReason.MilitaryRecruit, recruitLock, true);
			Send(commandType, request);
		}

		protected void Send(DataMobileCommandNetwork.DataMobileCommandType commandType, IProtoBuf request)
		{
			SendServerMessageSignal.Dispatch(commandType, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}
	}
}
