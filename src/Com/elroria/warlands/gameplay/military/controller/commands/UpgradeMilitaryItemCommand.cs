using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Upgrades a unit level: a normal upgrade runs for its time, an instant one (also the skip of
	/// a running upgrade) is finished at once with premium currency. The level's balancing data
	/// tells soldiers from tools.
	/// </summary>
	public class UpgradeMilitaryItemCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public int LevelId { private get; set; }

		[Inject]
		public UpgradeInfoDialogButtonType UpgradeInfoDialogButtonType { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		public override void Execute()
		{
			IUnitLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<IUnitLevelItemXmlNodeVo>(LevelId);
			MilitaryType militaryType = level != null ? level.MilitaryType : MilitaryProductionModel.CurrentMilitaryType;
			var type = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType.Upgrade, militaryType);
			if (UpgradeInfoDialogButtonType == UpgradeInfoDialogButtonType.InstantUpgrade)
			{
				Send(DataMobileCommandNetwork.DataMobileCommandType.SkipMilitaryUpgrade, new RequestSkipMilitaryUpgradeNetwork { LevelXmlId = LevelId, Type = type });
			}
			else
			{
				Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryUpgrade, new RequestMilitaryUpgradeNetwork { LevelXmlId = LevelId, Type = type });
			}
		}
	}
}
