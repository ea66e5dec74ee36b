using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// Units moved between a castle and a hero: the hero's and the area's inventories come with
	/// the reply's entity updates, then the hero dialog's tabs are told that the hero's units
	/// changed.
	/// </summary>
	public class ChangeHeroUnitsNetworkResponseCommand : AGameServerMessageCommand<ResponseChangeHeroUnitsNetwork>
	{
		[Inject]
		public HeroUnitsChangedSignal HeroUnitsChangedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				HeroUnitsChangedSignal.Dispatch();
			}
		}
	}
}
