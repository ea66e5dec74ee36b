/*
 * Rebuilds the fortification layout from the expansion grid. Positions are unbound first. Tile VOs
 * are then created from the grid and a queue of sorted towers, and the modifier is told how many
 * non-corner towers to use before adjusting those tiles. The tiles are parsed into the model
 * through a signal, positions are bound again, and listeners are notified. The same towers queue
 * instance goes to both the factory and the modifier, so the modifier sees the queue as the
 * factory left it.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo;
using com.elroria.warlands.gameplay.location.view.castleview.modifiers;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class UpdateFortificationCommand : Command
	{
		private const int DefaultTowersAmount = 6;

		[Inject]
		public IAreaFortificationModel FortificationModel
		{
			private get;
			set;
		}

		[Inject]
		public IAreaExpansionModel LocationGridModel
		{
			private get;
			set;
		}

		[Inject]
		public TileModifierProvider TileModifierProvider
		{
			private get;
			set;
		}

		[Inject]
		public TileVOFactory TileVOFactory
		{
			private get;
			set;
		}

		[Inject]
		public ParseFortificationTileListSignal ParseFortificationTileListSignal
		{
			private get;
			set;
		}

		[Inject]
		public FortificationModelUpdatedSignal FortificationModelUpdatedSignal
		{
			private get;
			set;
		}

		public override void Execute()
		{
			FortificationModel.UnbindFortificationPositions();
			int amountOfInnerCorners;
			Queue<FortificationBuildingVO> towers = new Queue<FortificationBuildingVO>(FortificationModel.TowersSorted);
			IList<FortificationTileVO> list = TileVOFactory.CreateTileVOs(LocationGridModel, towers, out amountOfInnerCorners);
			// Uses the inner corner count reported by CreateTileVOs, so it must run after tile
			// creation.
			int amountOfTowers = CalculateNoneCornerTowersAmount(LocationGridModel.ExpansionAmount, amountOfInnerCorners);
			TileModifierProvider.SetAmountOfTowers(amountOfTowers);
			TileModifierProvider.ModifyTiles(list, towers, FortificationModel);
			ParseFortificationTileListSignal.Dispatch(FortificationModel, list);
			FortificationModel.BindFortificationPositions();
			FortificationModelUpdatedSignal.Dispatch();
		}

		/// <summary>
		/// Two expansions give 3; any other amount gives amount + 1. Two are then subtracted per
		/// inner corner, so 4 expansions with 1 inner corner give 5 − 2 = 3. Nothing clamps the
		/// result: 1 expansion with 2 inner corners gives −2.
		/// </summary>
		private int CalculateNoneCornerTowersAmount(int expansionAmount, int amountOfInnerCorners)
		{
			int expansionSize = (expansionAmount == 2) ? 3 : (expansionAmount + 1);
			expansionSize -= amountOfInnerCorners * 2;
			return expansionSize;
		}

	}
}
