/*
 * Checks three entity rules through public calls only. A buff added to a parent faction reaches a
 * property item in its child alliance, applies only in its listed scopes, and leaves when removed
 * by id. A limit item caps a client SetValue but not a server one, and an area's clicks stop at
 * its clicks-left count.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.location.enums;
using Xunit;

namespace Tests.Balance
{
	public class GameEntityTests
	{
		private const int ProductionId = 101100226, Wood = 101100003, WoodClicksLeft = 101100038;

		/// <summary>
		/// A bare IBuff filled in per test; IsInfinite returns true, so start and end seconds are
		/// left at zero.
		/// </summary>
		private class ServerBuff : IBuff
		{
			public bool IsClientBuff { get; set; }
			public int BuffId { get; set; }
			public int StartsInSeconds { get; set; }
			public int EndingInSeconds { get; set; }
			public string SourceName { get; set; }
			public List<int> ScopeIds { get; set; }
			public bool IsInfinite() { return true; }
			public double Value { get; set; }
			public int CalculationPosition { get; set; }
			public int TargetItemId { get; set; }
			public int SourceItemId { get; set; }
		}

		[Fact]
		public void ParentBuffCascadesToChildPropertyAndLeavesWithIt()
		{
			var faction = new FactionEntity(new GameEntityToken(1, DataEntityTypeClient.DataEntityTypeType.FACTION));
			var alliance = new AllianceEntity(new GameEntityToken(7, DataEntityTypeClient.DataEntityTypeType.ALLIANCE));
			var production = new BuffablePropertyItem(ProductionId, 100);
			alliance.Inventory.AddItem(production);
			alliance.Parent = faction;
			Assert.Equal(faction.GameEntityToken, alliance.ParentEntityToken);

			faction.AddServerBuff(new ServerBuff { BuffId = 3, TargetItemId = ProductionId, Value = 25, ScopeIds = new List<int> { 9 } });
			Assert.Single(production.GetBuffs());
			// With scope 9 listed, the buff adds 25 to the base 100, giving 125; scope 8 is not
			// listed, so the base 100 stays.
			Assert.Equal(125, production.GetCurrentValueWithScope(9));
			Assert.Equal(100, production.GetCurrentValueWithScope(8));

			// The server names the buff to remove by id only.
			faction.RemoveServerBuff(new ServerBuff { BuffId = 3, TargetItemId = ProductionId });
			Assert.Empty(production.GetBuffs());
		}

		[Fact]
		public void LimitCapsClientIncreaseButNotServerUpdate()
		{
			var entity = new FactionEntity(new GameEntityToken(2, DataEntityTypeClient.DataEntityTypeType.FACTION));
			entity.Inventory.AddItem(new InventoryItem(1, 0));
			entity.Inventory.AddItem(new InventoryItem(2, 50));
			entity.Inventory.AddLimit(1, new Limit(1, 2));

			// Item 1 is limited by item 2, which holds 50: a client set to 80 returns false and
			// leaves 50, while passing true sets 80 past the limit.
			Assert.False(entity.SetValue(1, 80));
			Assert.Equal(50, entity.GetValue(1));
			Assert.True(entity.SetValue(1, 80, true));
			Assert.Equal(80, entity.GetIntValue(1));
		}

		/// <summary> A castle's resource field with 4 clicks left today takes 4 taps; a bundle of clicks adds its amount. </summary>
		[Fact]
		public void AreaClicksCountOnceAgainstTheDailyCapAndAddTheirAmount()
		{
			var area = new AreaEntity(new GameEntityToken(3, DataEntityTypeClient.DataEntityTypeType.AREA));
			area.InitEntity();
			area.Inventory.AddItem(new InventoryItem(WoodClicksLeft, 4));
			area.Inventory.AddItem(new InventoryItem(Wood, 0));

			int taps;
			// Taps 0 to 3 pass the cap of 4 clicks left and tap 4 fails; the bound of 10 ends the
			// loop should the cap never stop it.
			for (taps = 0; taps < 10 && area.CheckDailyCap(ResourceType.Wood, taps); taps++)
				area.ChangeResourceStockByID(ResourceType.Wood, 1);

			Assert.Equal(4, taps);
			Assert.Equal(4, area.GetIntValue(Wood));
			area.ChangeResourceStockByID(ResourceType.Wood, 3);
			Assert.Equal(7, area.GetIntValue(Wood));
		}
	}
}
