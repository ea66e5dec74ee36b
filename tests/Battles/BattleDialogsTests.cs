/*
 * Checks battle and message dialogs in three ways. The first two tests start the whole program
 * through MessageListDialogTests.StartProgram and send replies with its Reply and Ok helpers. The
 * third builds a preparation dialog on its own, filling its serialized fields with
 * SerializedFields.Fill. Each test resets EngineLoop in its finally block.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.messages.battleReports.view;
using com.elroria.warlands.messages.view;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using Tests.Messages;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;
using Xunit;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Battles
{
	/// <summary>
	/// The battle dialogs in the started program: each bound view gets its mediator, the hero
	/// strength reply reaches the hero and the overview, and the preparation view reports tool
	/// changes of its participants.
	/// </summary>
	public class BattleDialogsTests
	{
		[Fact]
		public void EveryBoundBattleAndMessageDialogGetsItsMediatorInTheStartedProgram()
		{
			IInjectionBinder binder = MessageListDialogTests.StartProgram(out GameObject root);
			try
			{
				// Each view type gets its own GameObject under the program's root; every one must
				// end up with a Mediator component.
				var views = new[]
				{
					typeof(BattleOverviewDialogView), typeof(BattleOverviewBattlesTabView), typeof(BattleOverviewHeroesTabView),
					typeof(BattleSetupDialogView), typeof(BattlePreparationDialogView),
					typeof(MessageListDialogView), typeof(MessageWriteDialogView), typeof(BattleReportDialogView)
				};
				var made = new List<GameObject>();
				foreach (Type viewType in views)
				{
					var view = new GameObject(viewType.Name);
					view.transform.SetParent(root.transform, false);
					view.AddComponent(viewType);
					made.Add(view);
				}
				// The overview tabs hide the view's Awake, so they register at their Start.
				EngineLoop.RunFrame();
				// The failure message names the view that got no mediator.
				made.ForEach(view => Assert.True(view.GetComponent<Mediator>() != null, view.name + " has no mediator"));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}

		[Fact]
		public void TheHeroStrengthReplyUpdatesTheOwnHeroAndReportsIt()
		{
			IInjectionBinder binder = MessageListDialogTests.StartProgram(out GameObject root);
			try
			{
				var entities = binder.GetInstance<GameEntityModel>();
				// Hero 40 exists twice: as an own entity in the game entity model and as a HeroVO
				// in the hero model, in the current kingdom.
				entities.CreateOrGetGameEntity(new GameEntityCreationVO { Token = new GameEntityToken(40, DataEntityTypeClient.DataEntityTypeType.HERO), IsOwnEntity = true }, out _);
				var hero = new HeroVO(40) { KingdomType = entities.CurrentKingdomType };
				((HeroModel)binder.GetInstance<IHeroModelReader>()).AddWorldObject(hero);
				var reported = new List<int>();
				binder.GetInstance<HeroBattleStrengthUpdatedSignal>().AddListener(reported.Add);

				// A refused INVALID_HERO reply with attack 1 must change nothing: no report is
				// made, and the attack power stays 0.
				var refused = new ResponseGetBattleStrengthHeroNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.INVALID_HERO }, HeroId = 40, BattleStrengthAttack = 1 };
				MessageListDialogTests.Reply(binder, DataMobileCommandType.GetBattleStrengthHero, refused);
				Assert.Empty(reported);
				Assert.Equal(0, entities.GetHero(40).TotalAttackPower);

				// An accepted reply writes attack 900 and defense 700 to the entity, and defense
				// 700 and loot 55 to the HeroVO; hero 40 is reported once.
				var reply = new ResponseGetBattleStrengthHeroNetwork { StatusCode = MessageListDialogTests.Ok(), HeroId = 40, BattleStrengthAttack = 900, BattleStrengthDefense = 700, Loot = 55 };
				MessageListDialogTests.Reply(binder, DataMobileCommandType.GetBattleStrengthHero, reply);

				Assert.Equal(new[] { 40 }, reported);
				Assert.Equal(900, entities.GetHero(40).TotalAttackPower);
				Assert.Equal(700, entities.GetHero(40).TotalDefensePower);
				Assert.Equal(700, hero.StrengthDefense);
				Assert.Equal(55, hero.Loot);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}

		[Fact]
		public void APreparationParticipantSetUpTwiceReportsEachToolChangeOnce()
		{
			// No program is started here, so the reset at the start alone clears earlier state.
			EngineLoop.Reset();
			try
			{
				var view = new GameObject("BattlePreparationDialog").AddComponent<BattlePreparationDialogView>();
				SerializedFields.Fill(view);
				// The first BattlePreparationListItem under the view is the row the tool toggle is
				// fired on.
				var attacker = view.GetComponentsInChildren<BattlePreparationListItem>()[0];
				// A SpriteProvider instance is created before the participant is set up.
				Singleton<SpriteProvider>.CreateInstance();
				var changes = new List<string>();
				// Records each change as id, tool flags and entity type.
				view.OnUnitBoostersChanged += (id, tools, type, isAttacker) => changes.Add(id + ":" + string.Join(",", tools) + ":" + type);
				var participant = new BattleParticipantVO
				{
					EntityId = 70, EntityType = DataEntityTypeType.HERO, PlayerId = 7, Name = "Hector", PlayerName = "Foe",
					IsOwn = true, ToolSettings = new List<bool> { true, false }
				};

				// The same participant is set up twice; the single recorded change shows that the
				// second set-up did not add another report.
				view.SetupMainAttacker(participant);
				view.SetupMainAttacker(participant);
				attacker.UI_OnToolToggled();

				// The tool flags reported are the participant's ToolSettings (True, False) for
				// hero 70.
				Assert.Equal(new[] { "70:True,False:HERO" }, changes);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
