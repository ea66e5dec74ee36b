/*
 * Asks the server to finish every order of one queue of the kingdom's area at once, and the reply
 * comes back as a production update. Nothing is checked locally, so an empty queue still sends the
 * request.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Finishes every order of the queue at once with premium currency (the hospital's heal all).
	/// </summary>
	public class SkipAllRecruitingCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		public override void Execute()
		{
			// The SkipAll lock key passed here is the one the production update reply releases
			// when it answers MilitaryProductionSkipAll.
			Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionSkipAll, new RequestMilitaryProductionSkipAllNetwork
			{
				AreaId = GetAreaId(KingdomType),
				MilitaryType = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType, MilitaryType)
			}, MilitaryCustomLockConstants.SkipAll);
		}
	}
}
