using com.elroria.warlands.gameplay.dailyLoginBonus.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup;
using Newtonsoft.Json;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.controller
{
	/// <summary>
	/// The pop-ups that the game server pushes: each opens the screen that its type names, once the
	/// player is in the own castle. A daily login bonus pop-up carries the dialog's properties as
	/// its content, a JSON object with the day and the reward set ({"day": 3, "rewardSetXmlID": 5}).
	/// </summary>
	public class PopUpNetworkResponseCommand : AGameServerMessageCommand<ResponsePopUpNetwork>
	{
		public override void HandleResponse()
		{
			foreach (DataPopUpNetwork popUp in MessageObject.PopUps)
			{
				if (popUp.Type.Value == DataPopUpTypeNetwork.DataPopUpTypeType.DAILY_LOGIN_BONUS)
				{
					var properties = JsonConvert.DeserializeObject<DailyLoginBonusScreenPropertiesVO>(popUp.PopUpContent);
					OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.DailyLoginBonusDialog, "Default"), properties), DialogPriority.EnqueueOwnLocation);
				}
			}
		}
	}
}
