using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	/// <summary>
	/// Skips the construction running in the given area at once (the player has paid for it
	/// already); the game is locked until the server answers.
	/// </summary>
	public class SkipConstructionRequestCommand : Command
	{
		[Inject]
		public int AreaId { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		public override void Execute()
		{
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ConstructionSkip, new RequestConstructionSkipNetwork
			{
				AreaId = AreaId,
				SkipType = new DataSkipTypeNetwork { Value = DataSkipTypeNetwork.DataSkipTypeType.INSTANT }
			}, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}
