using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// An accepted skin change dresses the hero in the new skin; the hero dialog and the hero's
	/// world map figure follow ChangeHeroSkinSignal.
	/// </summary>
	public class ChangeHeroSkinNetworkResponseCommand : AGameServerMessageCommand<ResponseChangeHeroSkinNetwork>
	{
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public ChangeHeroSkinSignal ChangeHeroSkinSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}
			HeroVO heroVO = HeroModel.FindWorldObject(MessageObject.HeroId);
			if (heroVO != null)
			{
				heroVO.SkinID = MessageObject.NewSkinItemId;
				ChangeHeroSkinSignal.Dispatch(heroVO);
			}
		}
	}
}
