using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// An upgrade whose time ran out: the old level becomes the new one.
	/// </summary>
	public class FinishMilitaryUpgradeNetworkResponseCommand : AMilitaryUpgradeEndedNetworkResponseCommand<ResponseFinishMilitaryUpgradeNetwork>
	{
		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK && MessageObject.Type != null)
			{
				EndUpgrade(MessageObject.Type, MessageObject.OldXmlLevelId, MessageObject.NewXmlLevelId);
			}
		}
	}
}
