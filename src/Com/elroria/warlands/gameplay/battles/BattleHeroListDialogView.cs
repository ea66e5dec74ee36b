/*
 * Builds the hero selection list of a battle dialog and reports the player's choices.
 * CreateHeroList creates one item per hero from a template, keyed by hero ID, sets each item's
 * toggle and blocker text, and relays the items' events. UpdateHeroBattlePower later refreshes an
 * item's power label. UI_OnConfirm sends the IDs of all toggled-on items. isOffensiveBattle and
 * battleParticipants are set by CreateHeroList and read by the later calls, so it must run first.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using System.Collections.Generic;
    using com.elroria.warlands.gameplay.gameEntity.entities;
    using com.elroria.warlands.gameplay.gameEntity.model;
    using com.elroria.warlands.gameplay.heroes;
    using com.elroria.warlands.uiSystem;
    using com.elroria.warlands.uiSystem.events;
    using com.elroria.warlands.utils.attributes;
    using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
    using Elroria.Core.Localization;
    using UnityEngine;
    using UnityEngine.UI;

    public class BattleHeroListDialogView : ADialogScreenView
    {
        /// <summary>
        /// Unit type whose count on a hero decides the no-units blocker in SetHeroToggle.
        /// </summary>
        private const int KnightUnitId = 100100004;

        public event GenericEvent<int, List<bool>> OnToolsChanged;

        public event GenericEvent<List<int>> OnConfirm;

        public event GenericEvent<int> OnPlayerInfo;

        public event GenericEvent<int> OnBuyBoostersButtonClicked;

        [SerializeField]
        private BattleHeroListItemComponent heroTemplateComponent;

        [SerializeField]
        private GameObject heroListContainer;

        [SerializeField, LocalizedString]
        private string noUnitsAssignedTextId;

        [SerializeField, LocalizedString]
        private string heroInCaveTextId;

        [SerializeField, LocalizedString]
        private string heroInBattleTextId;

        [SerializeField, LocalizedString]
        private string notEnoughAttackPower;

        /// <summary>
        /// Filled only by CreateHeroList and never cleared, so Add throws ArgumentException if a
        /// hero ID repeats within a call or across calls.
        /// </summary>
        private readonly Dictionary<int, BattleHeroListItemComponent> heroComponentsDictionary = new Dictionary<int, BattleHeroListItemComponent>();

        /// <summary>
        /// The same instance is cleared and refilled on each confirm, so a listener that keeps the
        /// reference sees its contents change.
        /// </summary>
        private readonly List<int> selectedHeroesIds = new List<int>();

        private bool isOffensiveBattle;

        /// <summary>
        /// Replaced only when CreateHeroList gets a battleVO; otherwise the previous list, empty at
        /// first, stays in use.
        /// </summary>
        private List<int> battleParticipants = new List<int>();

        public void CreateHeroList(List<HeroVO> heroes, List<int> heroIds, bool offensiveBattle, IGameEntityModelReader gameEntityModelReader, bool isSupport = false, bool isListOnly = false, BattleVO battleVO = null, int requiredAttackPower = 0)
        {
            isOffensiveBattle = offensiveBattle;
            if (battleVO != null)
            {
                battleParticipants = battleVO.GetAllParticipantsIds();
            }

            for (int i = 0; i < heroes.Count; i++)
            {
                HeroVO heroVo = heroes[i];
                BattleHeroListItemComponent heroListItemComponent = Instantiate(heroTemplateComponent);
                heroComponentsDictionary.Add(heroVo.ID, heroListItemComponent);
                heroListItemComponent.ID = heroVo.ID;
                heroListItemComponent.transform.SetParent(heroListContainer.transform, false);
                heroListItemComponent.HeroName = heroVo.Name;
                if (!heroVo.IsOwn)
                {
                    heroListItemComponent.SetPlayerName(heroVo.OwnerName, heroVo.PlayerId);
                }

                SetHeroToggle(heroVo, heroListItemComponent, heroIds, gameEntityModelReader, isSupport, isListOnly, requiredAttackPower);

                if (heroVo.IsOwn)
                {
                    // Own heroes show the tool states for the battle side; tools on other players'
                    // heroes are disabled.
                    heroListItemComponent.SetTools(isOffensiveBattle ? heroVo.OffensiveToolStates : heroVo.DefensiveToolStates);
                }
                else
                {
                    heroListItemComponent.DisableTools();
                }

                // The current subscribers of OnPlayerInfo and OnBuyBoostersButtonClicked are added
                // directly, so handlers added to those events after this call are not reached
                // through these items.
                heroListItemComponent.OnToolsChanged += UI_OnUnitBoostersChange;
                heroListItemComponent.OnPlayerInfo += OnPlayerInfo;
                heroListItemComponent.OnBuyBoostersButtonClicked += OnBuyBoostersButtonClicked;

                heroListItemComponent.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// With heroIds given, the toggle starts on only if the hero's ID is in it; with null, the
        /// template's state stays.
        /// </summary>
        private void SetHeroToggle(HeroVO heroVO, BattleHeroListItemComponent heroListItemComponent, List<int> heroIds, IGameEntityModelReader gameEntityModelReader, bool isSupport = false, bool isListOnly = false, int requiredAttackPower = 0)
        {
            if (heroIds != null)
            {
                heroListItemComponent.HeroToggle.isOn = false;
                for (int i = 0; i < heroIds.Count; ++i)
                {
                    if (heroVO.ID == heroIds[i])
                    {
                        heroListItemComponent.HeroToggle.isOn = true;
                        break;
                    }
                }
            }

            if (isListOnly)
            {
                heroListItemComponent.HeroToggle.interactable = false;
            }
            else
            {
                // The checks run in order and the first match sets the blocker text. isBlocked is
                // true only when no check matches, and only then can the toggle be used.
                bool isBlocked;
                if (heroVO.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE)
                {
                    isBlocked = false;
                    heroListItemComponent.SetBlockerText(heroInBattleTextId);
                }
                else if (heroVO.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_CAVE)
                {
                    isBlocked = false;
                    heroListItemComponent.SetBlockerText(heroInCaveTextId);
                }
                else if (gameEntityModelReader.GetHero(heroVO.ID).UnitCount(KnightUnitId) == 0)
                {
                    isBlocked = false;
                    heroListItemComponent.SetBlockerText(noUnitsAssignedTextId);
                }
                else if (heroVO.StrengthAttack < requiredAttackPower)
                {
                    isBlocked = false;
                    heroListItemComponent.SetBlockerText(notEnoughAttackPower);
                }
                else
                {
                    isBlocked = true;
                    heroListItemComponent.SetBlockerText(null);
                }

                // wasParticipant can only be true in support mode, for a hero already in the
                // battle.
                HeroEntity currentHero = gameEntityModelReader.OwnActiveArea.SelectedHero();
                bool wasParticipant = isSupport && battleParticipants.Contains(heroVO.ID);

                // The selected hero's toggle ignores heroIds: it is on when usable or already
                // participating, and off otherwise.
                if (heroVO.ID == currentHero.GameEntityToken.EntityId)
                {
                    heroListItemComponent.HeroToggle.isOn = isBlocked || wasParticipant;
                }

                // Example: a usable selected hero that is not a participant stays on but cannot be
                // changed, while any other usable hero can be toggled freely.
                heroListItemComponent.HeroToggle.interactable = isBlocked && (heroVO.ID != currentHero.GameEntityToken.EntityId || wasParticipant);
            }
        }

        /// <summary>
        /// Shows attack power in offensive battles and defense power otherwise, rounded to a whole
        /// number; heroes without an item are ignored.
        /// </summary>
        public void UpdateHeroBattlePower(HeroEntity hero)
        {
            if (heroComponentsDictionary.TryGetValue(hero.GameEntityToken.EntityId, out BattleHeroListItemComponent item))
            {
                item.HeroAttackPower = Localize.Number(isOffensiveBattle ? hero.TotalAttackPower : hero.TotalDefensePower, 0, LocalizeRoundOption.Round);
            }
        }

        public void UpdateHeroBattlePower(HeroVO hero)
        {
            if (heroComponentsDictionary.TryGetValue(hero.ID, out BattleHeroListItemComponent item))
            {
                item.HeroAttackPower = Localize.Number(isOffensiveBattle ? hero.StrengthAttack : hero.StrengthDefense, 0, LocalizeRoundOption.Round);
            }
        }

        /// <summary>
        /// Adds the item's current tool configuration to the hero ID.
        /// </summary>
        private void UI_OnUnitBoostersChange(int id, BattleHeroListItemComponent heroListItemComponent)
        {
            OnToolsChanged.Fire(id, heroListItemComponent.GetToolsConfiguration());
        }

        /// <summary>
        /// Sends every item whose toggle is on, including items that cannot be toggled, in
        /// dictionary enumeration order.
        /// </summary>
        public void UI_OnConfirm()
        {
            selectedHeroesIds.Clear();
            foreach (KeyValuePair<int, BattleHeroListItemComponent> item in heroComponentsDictionary)
            {
                if (item.Value.HeroToggle.isOn)
                {
                    selectedHeroesIds.Add(item.Value.ID);
                }
            }

            OnConfirm.Fire(selectedHeroesIds);
        }
    }
}
