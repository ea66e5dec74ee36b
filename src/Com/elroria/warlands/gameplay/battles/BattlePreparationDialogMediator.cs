/*
 * Drives the battle preparation dialog from the battle record that BattleModel holds under
 * CurrentProperties.BattleID. The view is rebuilt when the properties change, when focus comes
 * back, or when an update signal arrives for this battle, and the dialog closes once that battle
 * is gone or has ended. CurrentProperties.HeroIds is the shared list of selected heroes.
 * UpdateHeroIds adds the player's own participants on the side the player can support, SetupView
 * drops heroes that cannot join and adds the power of the rest to the balance preview, and
 * SendSupportRequest sends a movement start for each listed hero not yet in a battle. Every view
 * event and signal subscribed in OnOpen is removed again in OnClose.
 */
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero;
using Gen.Com.Elroria.Warlands.Base.Service.Context.Api;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.formulas;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.postAttack;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.gameplay.battles
{
	public class BattlePreparationDialogMediator : ADialogMediator<BattlePreparationDialogView, BattlePreparationDialogVO>
	{
		/// <summary>
		/// Holds the battle records. Every handler looks up the current battle here by
		/// CurrentProperties.BattleID and does nothing when the lookup fails.
		/// </summary>
		[Inject] public BattleModel BattleModel { get; set; }

		[Inject] public IHeroModelReader HeroModel { private get; set; }
	
		[Inject] public IGameEntityModelReader GameEntityModel { get; set; }
	
		[Inject] public OutpostModel OutpostModel { private get; set; }
	
		[Inject] public RockPaperScissorModel RockPaperScissorModel { private get; set; }

		[Inject] public UpdateBattleInformationSignal UpdateBattleInformationSignal { get; set; }
        
		[Inject] public BattleEndedSignal BattleEndedSignal { get; set; }

		[Inject] public SendServerMessageSignal SendServerMessageSignal { get; set; }
	
		[Inject] public OpenPreselectedMilitaryDialogSignal OpenPreselectedMilitaryDialogSignal { get; set; }

		[Inject] public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { get; set; }
	
		[Inject] public PostAttackProtectionVerifier PostAttackProtectionVerifier { private get; set; }
	
		[Inject] public IGameEntityModelReader GameEntityModelReader { private get; set; }
	
		[Inject] public WorldMapPathFactory WorldMapPathFactory { private get; set; }
	
		[Inject] public ITerrainDataModelReader TerrainDataModel { private get; set; }
	
		[Inject] public FormulaHonorableOpponents FormulaHonorableOpponents { private get; set; }
	
		[Inject] public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		/// <summary>
		/// The kingdom type comes from casting the own active area's MapId. UpdateHeroIds fills the
		/// hero list before the first SetupView call.
		/// </summary>
		protected override void OnOpen()
		{
			AreaEntity ownArea = GameEntityModelReader.OwnActiveArea;
			View.KingdomType = (KingdomType)ownArea.MapId;

			View.OnUnitBoostersChanged += ParticipantToolsChanged;
			View.OnSupportBattle += SupportBattle;
			View.OnPlayerInfo += ShowPlayerInfo;
			View.OnBuyUnitBoosters += BuyUnitBoosters;
			View.OnAddHeroes += OnAddHeroes;
			View.OnShowSupporters += OnShowSupporters;
			UpdateBattleInformationSignal.AddListener(BattleUpdated);
			BattleEndedSignal.AddListener(BattleEnded);

			UpdateHeroIds();
		}
	
		/// <summary>
		/// Closes instead of rebuilding when the battle has left the model. SetupView runs before
		/// UpdateHeroIds, so pruning happens first and own participants are added back afterwards.
		/// On the next pass the main participants are skipped and own supporters are removed by
		/// HeroAlreadyInTheBattle.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
			if (!BattleModel.BattleExistsInModel(CurrentProperties.BattleID))
			{
				RequestClose();
				return;
			}
		
			SetupView();
			UpdateHeroIds();
		}
	
		protected override void OnFocusBack()
		{
			if (!BattleModel.BattleExistsInModel(CurrentProperties.BattleID))
			{
				RequestClose();
				return;
			}
		
			SetupView();
			UpdateHeroIds();
		}
	

		/// <summary>
		/// Mirrors the subscriptions made in OnOpen. Without this, signals would keep calling
		/// BattleUpdated and BattleEnded on a closed dialog.
		/// </summary>
		protected override void OnClose()
		{
			View.OnUnitBoostersChanged -= ParticipantToolsChanged;
			View.OnSupportBattle -= SupportBattle;
			View.OnPlayerInfo -= ShowPlayerInfo;
			View.OnBuyUnitBoosters -= BuyUnitBoosters;
			View.OnAddHeroes -= OnAddHeroes;
			View.OnShowSupporters -= OnShowSupporters;

			UpdateBattleInformationSignal.RemoveListener(BattleUpdated);
			BattleEndedSignal.RemoveListener(BattleEnded);
		}

		/// <summary>
		/// The signal fires for any battle, so updates for other battle ids are ignored.
		/// </summary>
		private void BattleUpdated(int battleID)
		{
			if (battleID == CurrentProperties.BattleID)
			{
				SetupView();
				UpdateHeroIds();
			}
		}

		private void BattleEnded(int battleID)
		{
			if (battleID == CurrentProperties.BattleID)
			{
				RequestClose();
			}
		}

		/// <summary>
		/// SetupMainAttacker and SetupMainDefener set View.CanSupportAttacker and
		/// View.CanSupportDefender. They must run first because the hero loop and the honor hint
		/// below read those flags.
		/// </summary>
		private void SetupView()
		{
			BattleVO battleVO;
        
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battleVO))
			{
				SetupMainAttacker(battleVO);
				SetupMainDefener(battleVO);
				SetupSupporters(battleVO);

				// Remaining seconds are the ending timestamp minus the truncated time since
				// startup. For example, ending 500 at time 420.7 gives 500 - 420 = 80.
				View.SetupBattleTime(battleVO.EndingTimestamp - (int)TimeUtil.RealTimeSinceStartup);
				View.SetupBattleType(battleVO.IsDestruction, battleVO.DefenderType == DataEntityTypeType.BOSS_MONSTER);

				// Power of the selected heroes, added on top of each side's global strength in the
				// balance preview.
				int bonusAttackPower = 0;
				int bonusDefensePower = 0;
				// The default state is join disabled with the NoHeroSelected tooltip. Only a hero
				// that passes every check below switches the button on.
				View.ChangeJoinButtonStatus(false, true);
				View.ChangeSupportTooltip(BattleErrorType.NoHeroSelected);
            
				if (CurrentProperties.HeroIds != null && CurrentProperties.HeroIds.Count > 0)
				{
					View.SetSupportTooltipInteractability(false);

					for (int i = 0; i < CurrentProperties.HeroIds.Count; i++)
					{
						// HeroIds is changed inside this loop by RemoveHeroFromList. After a
						// removal followed by continue, i is stepped back so the next hero, now
						// at index i, is still checked on this pass.
						int heroId = CurrentProperties.HeroIds[i];
                    
						// Main participants stay in the list but are neither checked nor counted
						// into the bonus power.
						if (heroId == battleVO.MainAttacker.EntityId ||
						    heroId == battleVO.MainDefender.EntityId)
						{
							continue;
						}

						// The first hero with no common units is removed and ends the loop. Heroes
						// after it are neither checked nor counted.
						if (GameEntityModel.GetHero(heroId).UnitCount(DataUnitType.COMMON) == 0)
						{
							RemoveHeroFromList(heroId);
							View.ChangeJoinButtonStatus(false, true);
							View.ChangeSupportTooltip(BattleErrorType.HeroWithoutUnits);
							break;
						}

						// In a non-destruction battle the attacker side takes no supporters, so
						// the hero is dropped with the IsAssaultBattle tooltip.
						if (battleVO.IsDestruction == false && View.CanSupportAttacker)
						{
							RemoveHeroFromList(heroId);
							View.ChangeJoinButtonStatus(false, true);
							View.ChangeSupportTooltip(BattleErrorType.IsAssaultBattle);
							break;
						}
	                
						// A hero already fighting in this battle is dropped quietly, with no
						// tooltip change.
						if (HeroAlreadyInTheBattle(battleVO, heroId))
						{
							RemoveHeroFromList(heroId);
							i--;
							continue;
						}

						if (View.CanSupportAttacker)
						{
							// The limit counts as reached only on exact equality. For example,
							// with a maximum of 5 and 5 supporters, the hero is removed.
							if (battleVO.MaxAttSupporters == battleVO.SupportAttackerCount)
							{
								RemoveHeroFromList(heroId);
								View.ChangeJoinButtonStatus(false, true);
								View.ChangeSupportTooltip(BattleErrorType.SupportersLimitReached);
								break;
							}
						}
						else if (View.CanSupportDefender)
						{
							if (battleVO.MaxDefSupporters == battleVO.SupportDefenderCount)
							{
								RemoveHeroFromList(heroId);
								View.ChangeJoinButtonStatus(false, true);
								View.ChangeSupportTooltip(BattleErrorType.SupportersLimitReached);
								break;
							}
						}
						else if (!HeroCanJoinFight(battleVO))
						{
							RemoveHeroFromList(CurrentProperties.HeroId);
							View.ChangeJoinButtonStatus(false, false);
							break;
						}

						// A hero that reaches this point enables joining and adds its power to its
						// side. For example, attacker strength 1200 plus a hero with 300 attack
						// previews 1500.
						if (View.CanSupportAttacker)
						{
							View.ChangeJoinButtonStatus(true, true);
							bonusAttackPower += GameEntityModel.GetHero(heroId).TotalAttackPower;
						}
						else if (View.CanSupportDefender)
						{
							bonusDefensePower += GameEntityModel.GetHero(heroId).TotalDefensePower;
							View.ChangeJoinButtonStatus(true, true);
						}
					}

					// Runs even when the loop stopped early on a failed check.
					SetupHonorHintText(battleVO);
				}
				
				// The tier list is hidden only in boss monster battles.
				View.TierListVisibility = battleVO.DefenderType != DataEntityTypeType.BOSS_MONSTER;
				View.SetupPowerBalance(battleVO.GlobalBattleStrengthAttacker + bonusAttackPower, battleVO.GlobalBattleStrengthDefender + bonusDefensePower);
			
				SetupAttackBonusCallouts(battleVO);
				UpdateOutpostData(battleVO);
			}
		}

		/// <summary>
		/// The opponent is the opposing main participant: the defender when supporting the
		/// attacker, otherwise the attacker. The formula depends on the side, and the hint is not
		/// shown for boss monsters.
		/// </summary>
		private void SetupHonorHintText(BattleVO battleVO)
		{
			PlayerEntity player = GameEntityModel.OwnPlayer;
			int honorSensitivity = player.GetIntValue(PlayerEntityProperty.HONOR_SENSITIVITY);
			int level = player.GetLevel();

			BattleParticipantVO argetParticipant = View.CanSupportAttacker ? battleVO.MainDefender : battleVO.MainAttacker;

			int targetHonor = argetParticipant.Honor;
			int targetLevel = argetParticipant.Level;
			double gainedHonorPercentage;
			if (View.CanSupportAttacker)
			{
				gainedHonorPercentage = FormulaHonorableOpponents.HonorPercentageForAttacker(honorSensitivity, targetHonor, level, targetLevel);
			}
			else
			{
				gainedHonorPercentage = FormulaHonorableOpponents.HonorPercentageForSupportDefender(honorSensitivity, targetHonor, level, targetLevel);
			}
			if (battleVO.DefenderType != DataEntityTypeType.BOSS_MONSTER)
			{
				HonorGainType honorResultStatus = FormulaHonorableOpponents.GetHonorResultStatus(gainedHonorPercentage);
				View.ShowHonorHintText(honorResultStatus, gainedHonorPercentage);
			}
		}

		private void SetupSupporters(BattleVO battleVO)
		{
			View.UpdateAttackerSupporters(battleVO.AttackSupporters, battleVO.MaxAttSupporters);
			View.UpdateDefenderSupporters(battleVO.DefenderSupporters, battleVO.MaxDefSupporters);
		}

		private void SetupMainDefener(BattleVO battleVO)
		{
			View.CanSupportDefender = CanSupportDefender(battleVO);
			View.SetupMainDefender(battleVO.MainDefender);
		}

		private void SetupMainAttacker(BattleVO battleVO)
		{
			View.CanSupportAttacker = CanSupportAttacker(battleVO);
			View.SetupMainAttacker(battleVO.MainAttacker);
		}

		/// <summary>
		/// Each fraction becomes a whole percentage, for example 0.35 becomes 35. A bonus is that
		/// percentage times the BonusEffect looked up for the regiment type, rounded by
		/// Convert.ToInt32 to the nearest integer with ties to even; for example 35 × 0.2 gives 7.
		/// The attacker callout receives the bonuses computed from the defender fractions, and the
		/// defender callout receives those from the attacker fractions.
		/// </summary>
		private void SetupAttackBonusCallouts(BattleVO battleVO)
		{
			int infantryVsAttackerRangePercentage = Convert.ToInt32(battleVO.AttackInfantryFraction * 100d);
			int cavalryVsAttackerRangePercentage = Convert.ToInt32(battleVO.AttackCavalryFraction * 100d);
			int rangeVsAttackerRangePercentage = Convert.ToInt32(battleVO.AttackRangeFraction * 100d);

			int infantryVsDefenderRangePercentage = Convert.ToInt32(battleVO.DefenseInfantryFraction * 100d);
			int cavalryVsDefenderRangePercentage = Convert.ToInt32(battleVO.DefenseCavalryFraction * 100d);
			int rangeVsDefenderRangePercentage = Convert.ToInt32(battleVO.DefenseRangeFraction * 100d);

			int bonusInfantryVsAttackerRangePercentage = Convert.ToInt32(infantryVsAttackerRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeInfantry).BonusEffect);
			int bonusInfantryVsDefenderRangePercentage = Convert.ToInt32(infantryVsDefenderRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeInfantry).BonusEffect);
			int bonusCavalryVsDefenderRangePercentage = Convert.ToInt32(cavalryVsDefenderRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeCavalry).BonusEffect);

			int bonusRangeVsAttackerRangePercentage = Convert.ToInt32(rangeVsAttackerRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeRange).BonusEffect);
			int bonusRangeVsDefenderRangePercentage = Convert.ToInt32(rangeVsDefenderRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeRange).BonusEffect);
			int bonusCavalryVsAttackerRangePercentage = Convert.ToInt32(cavalryVsAttackerRangePercentage * RockPaperScissorModel.RegimentTypeIsStrongAgainst(RockPaperScissorModel.RegimentTypeCavalry).BonusEffect);

			View.SetupAttackBonusCalloutForAttacker(infantryVsAttackerRangePercentage, cavalryVsAttackerRangePercentage, rangeVsAttackerRangePercentage, bonusRangeVsDefenderRangePercentage, bonusInfantryVsDefenderRangePercentage, bonusCavalryVsDefenderRangePercentage);
			View.SetupAttackBonusCalloutForDefender(infantryVsDefenderRangePercentage, cavalryVsDefenderRangePercentage, rangeVsDefenderRangePercentage, bonusRangeVsAttackerRangePercentage, bonusInfantryVsAttackerRangePercentage, bonusCavalryVsAttackerRangePercentage);
		}

		/// <summary>
		/// Passes null to the view when no outpost stands at the battle position.
		/// </summary>
		private void UpdateOutpostData(BattleVO battleVO)
		{
			OutpostVO outpost = null;
			WorldMapObjectIdentifier identifier;
			if (WorldMapObjectModel.TryGetTypeAtPosition(battleVO.Coordinate.Position, DataEntityTypeType.OUTPOST, out identifier))
			{
				outpost = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
			}
			View.SetupOutpostData(outpost);
		}

		/// <summary>
		/// List.Remove drops only the first match and does nothing when the id is absent.
		/// AddHeroToList keeps the list free of duplicates.
		/// </summary>
		private void RemoveHeroFromList(int heroId)
		{
			if (CurrentProperties != null && CurrentProperties.HeroIds != null)
			{
				CurrentProperties.HeroIds.Remove(heroId);
			}
		}

		/// <summary>
		/// Hero tool changes go out as hero tool tier settings, tagged for attack or defense use.
		/// Area changes set the defending castle's tool tiers, and any other entity type is
		/// ignored. Both requests lock the game until ToolsUpdated receives the response.
		/// </summary>
		private void ParticipantToolsChanged(int id, List<bool> tools, DataEntityTypeType type, bool isAttacker)
		{
			if (type == DataEntityTypeType.HERO)
			{
				RequestChangeHeroToolTierSettingsNetwork requestChangeHeroToolTierSettingsNetwork = new RequestChangeHeroToolTierSettingsNetwork
				{
					HeroId = id,
					NewSettings = tools,
					Usage = new DataToolTierUsageNetwork
					{
						Value = isAttacker ? DataToolTierUsageNetwork.DataToolTierUsageType.ATTACK : DataToolTierUsageNetwork.DataToolTierUsageType.DEFENSE
					}
				};

				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroToolTierSettings, requestChangeHeroToolTierSettingsNetwork, new LockConditionVO(new GenericEvent<IProtoBuf>(ToolsUpdated), GameLockBehaviourType.Lock));
			}
			else if (type == DataEntityTypeType.AREA)
			{
				RequestSetDefendingCastleToolTierNetwork requestSetDefendingCastleToolTierNetwork = new RequestSetDefendingCastleToolTierNetwork
				{
					AreaId = id,
					ToolTiers = tools
				};
				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.SetDefendingCastleToolTier, requestSetDefendingCastleToolTierNetwork, new LockConditionVO(new GenericEvent<IProtoBuf>(ToolsUpdated), GameLockBehaviourType.Lock));
			}
		}

		/// <summary>
		/// The response content is not read. The battle info is requested again without a lock.
		/// </summary>
		private void ToolsUpdated(IProtoBuf protoBuf)
		{
			RequestBattleInfoNetwork requestBattleInfoNetwork = new RequestBattleInfoNetwork
			{
				BattleId = CurrentProperties.BattleID
			};
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, requestBattleInfoNetwork, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		/// <summary>
		/// Supporting the attacker against anything but a boss monster goes through the post-attack
		/// protection check, which gets SendSupportRequest as its callback. Other supportable cases
		/// send at once. If neither side can be supported, nothing is sent and the dialog stays
		/// open.
		/// </summary>
		private void SupportBattle()
		{
			BattleVO battleVO;
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battleVO))
			{
				if (CanSupportAttacker(battleVO))
				{
					if (battleVO.DefenderType == DataEntityTypeType.BOSS_MONSTER)
					{ 
						SendSupportRequest();
					}
					else
					{
						PostAttackProtectionVerifier.VerifyOnAttackProtection(SendSupportRequest);
					}
				}
				else if (CanSupportDefender(battleVO))
				{
					SendSupportRequest();
				}
			}
		}

		/// <summary>
		/// True when the player owns the main attacker, or when it is an own or alliance battle and
		/// the battle allows attacker support.
		/// </summary>
		private static bool CanSupportAttacker(BattleVO battleVO)
		{
			if (battleVO.MainAttacker.IsOwn)
			{
				return true;
			}

			if ((battleVO.BattleType == BattleType.OwnBattle || battleVO.BattleType == BattleType.AllianceBattle)
			    && battleVO.CanSupportAttacker)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Mirrors CanSupportAttacker with the battle's attacker-support flag inverted. In an own
		/// or alliance battle, only one side qualifies unless the player owns a main participant.
		/// </summary>
		private static bool CanSupportDefender(BattleVO battleVO)
		{
			if (battleVO.MainDefender.IsOwn)
			{
				return true;
			}

			if ((battleVO.BattleType == BattleType.OwnBattle || battleVO.BattleType == BattleType.AllianceBattle)
			    && !battleVO.CanSupportAttacker)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The path target is the main defender on either side, plus the outpost at the battle
		/// position when there is one. The HashSet keeps one copy of the outpost even though it is
		/// added again for each hero. Heroes already in a battle are skipped, and the dialog closes
		/// even when the battle is not found.
		/// </summary>
		private void SendSupportRequest()
		{
			BattleVO battleVO;
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battleVO))
			{
				DataEntityTypeType targetEntityType = battleVO.MainDefender.EntityType;
				int targetEntityID = battleVO.MainDefender.EntityId;
				IntVector2 battleVector = new IntVector2(battleVO.Coordinate.x, battleVO.Coordinate.y);
				HashSet<WorldMapObjectIdentifier> identifiers = new HashSet<WorldMapObjectIdentifier>
				{
					new WorldMapObjectIdentifier(
						targetEntityType,
						targetEntityID
					)
				};

				for (int i = 0; i < CurrentProperties.HeroIds.Count; i++)
				{
					HeroVO heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, CurrentProperties.HeroIds[i]);
	
					if (!heroVO.IsInBattle)
					{
						OutpostVO outpost = GetOutpost(battleVO);
						if (outpost != null)
						{
							identifiers.Add(outpost.Identifier);
						}
						List<int> pathDirections = WorldMapPathFactory.GetPathDirectionsForAfar(heroVO, battleVector, identifiers);
						// Every movement carries the same context: a support move toward the
						// battle id, with destruction set and a return home afterwards.
						DataBattleContextNetwork context = new DataBattleContextNetwork
						{
							ActingHeroId = heroVO.ID,
							IsSupport = true,
							Destruction = true,
							ReturnHome = true,
							TargetEntityType = new DataEntityTypeNetwork
							{
								Value = DataEntityTypeType.BATTLE
							},
							TargetId = battleVO.BattleId
						};
						RequestMovementStartNetwork requestMovementStartNetwork = new RequestMovementStartNetwork
						{
							Context = context,
							Directions = pathDirections,
							HeroId = heroVO.ID
						};
						SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MovementStart, requestMovementStartNetwork, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
					}
				}
			}
			RequestClose();
		}

		private OutpostVO GetOutpost(BattleVO battle)
		{
			WorldMapObjectIdentifier id;
			if (WorldMapObjectModel.TryGetTypeAtPosition(battle.Coordinate.Position, DataEntityTypeType.OUTPOST, out id))
			{
				return OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id.Id);
			}
			return null;
		}
	
		/// <summary>
		/// Checks the main participants first, then scans both supporter lists in order.
		/// </summary>
		private bool HeroAlreadyInTheBattle(BattleVO battleVO, int heroId)
		{
			if (battleVO.MainAttacker.EntityId == heroId ||
			    battleVO.MainDefender.EntityId == heroId)
			{
				return true;
			}

			for (int i = 0; i < battleVO.AttackSupporters.Count; i++)
			{
				if (heroId == battleVO.AttackSupporters[i].EntityId)
				{
					return true;
				}
			}

			for (int i = 0; i < battleVO.DefenderSupporters.Count; i++)
			{
				if (heroId == battleVO.DefenderSupporters[i].EntityId)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The checks run in order. A null or non-destruction battle gives false, and owning either
		/// main participant gives true. Otherwise the result is true only when the player has an
		/// alliance and this is an alliance battle.
		/// </summary>
		private bool HeroCanJoinFight(BattleVO battleVO)
		{
			if (battleVO == null)
			{
				return false;
			}

			if (!battleVO.IsDestruction)
			{
				return false;
			}
			
			if (battleVO.MainAttacker.IsOwn)
			{
				return true;
			}
			
			if (battleVO.MainDefender.IsOwn)
			{
				return true;
			}

			if (GameEntityModel.OwnAlliance == null)
			{
				return false;
			}

			if (battleVO.BattleType == BattleType.AllianceBattle)
			{
				return true;
			}

			return false;
		}
		
		private void ShowPlayerInfo(int playerId)
		{
			OpenPlayerInfoDialogSignal.Dispatch(playerId);
		}

		/// <summary>
		/// Opens the military dialog already set to tool recruiting, in battle preparation mode,
		/// for the given hero and this dialog's kingdom.
		/// </summary>
		private void BuyUnitBoosters(int heroId)
		{
			PreselectedMilitaryDialogVO preselectedMilitaryDialogVO = new PreselectedMilitaryDialogVO
			{
				KingdomType = View.KingdomType,
				MilitaryType = MilitaryType.Tool,
				MilitaryProductionType = MilitaryProductionType.Recruiting,
				MilitaryDialogMode = MilitaryDialogMode.BattlePreperation,
				HeroId = heroId
			};
			OpenPreselectedMilitaryDialogSignal.Dispatch(preselectedMilitaryDialogVO);
		}

		/// <summary>
		/// Refreshes the selection first, then offers all of the player's heroes in the current
		/// kingdom. The screen and instance ids are passed along so the hero dialog can refer back
		/// to this one.
		/// </summary>
		private void OnAddHeroes()
		{
			UpdateHeroIds();
			BattleVO battle;
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battle))
			{
				BattleHeroListDialogPropertiesVO properties = new BattleHeroListDialogPropertiesVO
				{
					HeroesList = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId),
					IsOffensiveBattle = battle.CanSupportAttacker,
					IsSupport = true,
					PreviousScreenIdentifier = View.ScreenId,
					PreviousInstanceIdentifier = View.InstanceIdentifier,
					BattleId = battle.BattleId
				};
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleHeroDialog", "Default"), properties), DialogPriority.ForceForeground);
			}
		}

		/// <summary>
		/// Resolves each supporter of the chosen side to its HeroVO through the hero model and
		/// opens a list-only hero dialog.
		/// </summary>
		private void OnShowSupporters(bool isAttacker)
		{
			BattleVO battle;
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battle))
			{
				List<BattleParticipantVO> participants = isAttacker ? battle.AttackSupporters : battle.DefenderSupporters;
				List<HeroVO> supporters = new List<HeroVO>();
				for (int i = 0; i < participants.Count; i++)
				{
					supporters.Add(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, participants[i].EntityId));
				}
				BattleHeroListDialogPropertiesVO properties = new BattleHeroListDialogPropertiesVO
				{
					HeroesList = supporters,
					IsOffensiveBattle = battle.CanSupportAttacker,
					IsListOnly = true,
					PreviousScreenIdentifier = View.ScreenId,
					PreviousInstanceIdentifier = View.InstanceIdentifier
				};
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleHeroDialog", "Default"), properties), DialogPriority.ForceForeground);
			}
		}

		/*
		 * add the heroes we control in the battlefield to the list.
		 */
		private void UpdateHeroIds()
		{
			// Without properties there is no battle id, so nothing is added.
			if (CurrentProperties == null)
			{
				return;
			}

			BattleVO battleVO;
			if (BattleModel.TryGetBattleVoById(CurrentProperties.BattleID, out battleVO))
			{
				// The attacker side is checked first, so only the heroes of one side are ever
				// added.
				if (CanSupportAttacker(battleVO))
				{
					if (battleVO.MainAttacker.IsOwn)
					{
						AddHeroToList(battleVO.MainAttacker.EntityId);
					}

					for (int i = 0; i < battleVO.AttackSupporters.Count; i++)
					{
						BattleParticipantVO battleParticipantVO = battleVO.AttackSupporters[i];
						if (battleParticipantVO.IsOwn)
						{
							AddHeroToList(battleParticipantVO.EntityId);
						}
					}
				}
				else if (CanSupportDefender(battleVO))
				{
					if (battleVO.MainDefender.IsOwn)
					{
						AddHeroToList(battleVO.MainDefender.EntityId);
					}

					for (int i = 0; i < battleVO.DefenderSupporters.Count; i++)
					{
						BattleParticipantVO battleParticipantVO =battleVO.DefenderSupporters[i];
						if (battleParticipantVO.IsOwn)
						{
							AddHeroToList(battleParticipantVO.EntityId);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates the list on first use and skips ids that are already present, so repeated
		/// refreshes add nothing twice.
		/// </summary>
		private void AddHeroToList(int heroId)
		{
			if (CurrentProperties.HeroIds == null)
			{
				CurrentProperties.HeroIds = new List<int>();
			}

			if (!CurrentProperties.HeroIds.Contains(heroId))
			{
				CurrentProperties.HeroIds.Add(heroId);
			}
		}
	}
}
