using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.model;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Orders the amount of a unit into the kingdom's recruiting, tool or healing queue. Unit
	/// boosters (tools) that the dialog offers for a hero's battle preparation are bought for that
	/// hero instead. While a cancel waits for the server, the order is held back; the cancel's
	/// reply sends it.
	/// </summary>
	public class RecruitMilitaryItemCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public RecruitUnitVO RecruitUnitVO { private get; set; }

		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

		public override void Execute()
		{
			var vo = RecruitUnitVO;
			if (LockSystemModel.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Cancel))
			{
				MilitaryProductionModel.SetDelayedRecruitUnitVO(vo.KingdomType, vo);
				return;
			}

			int heroId = MilitaryProductionModel.GetHeroId(vo.KingdomType);
			if (vo.MilitaryType == MilitaryType.Tool && heroId > 0 && MilitaryProductionModel.GetMilitaryDialogMode(vo.KingdomType) == MilitaryDialogMode.BattlePreperation)
			{
				Send(DataMobileCommandNetwork.DataMobileCommandType.PremiumToolHeroPurchase, new RequestPremiumToolHeroPurchaseNetwork
				{
					ToolXmlId = vo.UnitId,
					HeroId = heroId,
					Amount = vo.Amount
				});
				return;
			}

			Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionStart, new RequestMilitaryProductionStartNetwork
			{
				AreaId = GetAreaId(vo.KingdomType),
				UnitXmlId = vo.UnitId,
				Amount = vo.Amount,
				ProductionType = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(vo.MilitaryProductionType, vo.MilitaryType)
			}, MilitaryCustomLockConstants.Start);
		}
	}
}
