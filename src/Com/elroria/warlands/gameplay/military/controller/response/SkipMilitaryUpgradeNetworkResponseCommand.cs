using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// The reply to an upgrade skipped with premium currency (the instant upgrade): the old level becomes the new one.
	/// </summary>
	public class SkipMilitaryUpgradeNetworkResponseCommand : AMilitaryUpgradeEndedNetworkResponseCommand<ResponseSkipMilitaryUpgradeNetwork>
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
