/*
 * Builds reward tiles (GenericRewardComponent instances) from reward value objects: it localizes
 * each reward's amount and name, picks its icon, and handles rewards that go to an alliance.
 * Amount and name text come from looking up the reward's XmlId in BalancingXmlModel as a soldier,
 * tool, building, global storage package or minute skip, in a fixed order. Unmatched ids fall back
 * to configured text overrides and then to the id itself. SetupCachedRewardComponents reuses an
 * existing list of tiles so a dialog can be refilled without creating new objects each time. The
 * injected properties must be set before any method runs, and SetPortraitForHeroXP must run before
 * SetupReward for its portrait to be used.
 */
using System.Collections;
using System.Collections.Generic;
using Elroria.Core.Localization;
using UnityEngine;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.balancing;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.vo;

namespace com.elroria.warlands.gameplay.rewards.factory
{
    public class GenericRewardFactory
    {
        [Inject]
        public PrizeIconProvider PrizeIconProvider { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public BuildingDataProvider BuildingDataProvider { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// Optional sprite that SetIcon uses in place of the provider icon for one specific id; it
        /// stays null until SetPortraitForHeroXP is called.
        /// </summary>
        Sprite heroXpPortrait;
        /// <summary>
        /// Creates a new instance of the prefab for every reward, in list order. When
        /// disableCallout is true, each returned tile has Interactable set to false.
        /// </summary>
        public List<T> SetupRewards<T, U>(List<U> rewards, Transform rewardList, T rewardPrefab, bool disableCallout = false) 
            where T : GenericRewardComponent where U : IRewardVO
        {
            List<T> setRewards = new List<T>();
            
            // Each U is handled as IRewardVO, so SetupReward runs with IRewardVO as its type
            // argument.
            foreach (IRewardVO reward in rewards)
            {
                T rewardComponent = SetupReward(reward, rewardList, rewardPrefab);

                if (disableCallout)
                {
                    rewardComponent.Interactable = false;                
                }

                setRewards.Add(rewardComponent);
            }

            return setRewards;
        }

        /// <summary>
        /// Fills one tile. With instantiate false, rewardPrefab is itself the tile that gets
        /// rewritten, which is how cached tiles are reused. Amount text is chosen first, then the
        /// icon, then the tile is activated, and the name is set last.
        /// </summary>
        public T SetupReward<T, U>(U reward, Transform rewardList, T rewardPrefab, bool instantiate = true) where T : GenericRewardComponent where U : IRewardVO
        {
            // A null rewardList leaves the tile wherever it already sits; passing false to
            // SetParent keeps its local layout values.
            T rewardComponent = instantiate ? Object.Instantiate(rewardPrefab) : rewardPrefab;

            if (rewardList != null)
            {
                rewardComponent.transform.SetParent(rewardList, false);
            }

            // Adjustments for alliance rewards
            if (reward.RewardedTo == "alliance")
            {
                rewardComponent.SubTitleTextId = "alliance_allianceRewards_tooltip";
                rewardComponent.TitleTextId = reward.XmlId + "_alliance";
            }

            rewardComponent.CalloutXmlID = reward.XmlId;

            // A global storage package shows a combined text that holds both the granted amount
            // and the amount of the reward inside the package.
            GlobalStoragePackageXmlNodeVO globalStoragePackageXmlNode = BalancingXmlModel.GetItemVO<GlobalStoragePackageXmlNodeVO>(reward.XmlId);
            
            if (globalStoragePackageXmlNode != null)
            {
                rewardComponent.Amount = Localize.Number(reward.Amount);
                
                Hashtable hashtable = new Hashtable
                {
                    {"{AMOUNT}", Localize.Number(reward.Amount)},
                    {"{AMOUNT1}", Localize.Number(globalStoragePackageXmlNode.Reward.Amount)}
                };

                rewardComponent.Amount = Localize.Text(GameConfigurations.Instance.RewardSystemConfiguration.HeroXpPackageTextID, hashtable);
            }
            else
            {
                // In case the reward has a timeamount parameter we don't use the reward.amount in the factory creation.
                MinuteSkipXmlNodeVO minuteSkipNode;

                // Minute-skip items show their duration together with the count, not the count
                // alone.
                if (!BalancingXmlModel.TryGetVOById(reward.XmlId, out minuteSkipNode))
                {
                    switch (reward.XmlId)
                    {
                        // Only this id shows its amount as a short duration, so the amount is
                        // treated as a time value.
                        case 101100184:
                            rewardComponent.Amount = Localize.Duration(reward.Amount, LocalizeDurationOptions.Short);
                            break;
                        default:
                            rewardComponent.Amount = Localize.Number(reward.Amount);
                            break;
                    }
                }
                else
                {
                    rewardComponent.Amount = GetLocalizedMinuteSkipAmount(minuteSkipNode, reward.Amount);
                }
            }

            // Runs before SetActive, so a synchronously returned sprite is already in place when
            // the tile appears.
            SetIcon(reward.XmlId, rewardComponent);

            rewardComponent.gameObject.SetActive(true);

            if (rewardComponent.NameText != null)
            {
                IUnitItemXmlNodeVo itemNode = BalancingXmlModel.GetItemVO<IUnitItemXmlNodeVo>(reward.XmlId);

                // Alliance rewards that are not unit items use the XmlId + "_alliance" text as
                // their name and return early. Unit items get the normal level-based name even
                // when they go to an alliance.
                if (itemNode == null)
                {
                    if (reward.RewardedTo == "alliance")
                    {
                        rewardComponent.NameText.text = Localize.Text(reward.XmlId + "_alliance");
                        return rewardComponent;
                    }
                }

                rewardComponent.NameText.text = GetLocalizedRewardName(reward.XmlId);
            }

            return rewardComponent;
        }

        public void SetPortraitForHeroXP(Sprite portrait)
        {
            this.heroXpPortrait = portrait;
        }

        /// <summary>
        /// Tries each item table in turn and returns at the first match. Package ids recurse into
        /// the package's inner reward, so a package is named after what it contains.
        /// </summary>
        public string GetLocalizedRewardName(int xmlId)
        {
            RewardSystemConfiguration config = GameConfigurations.Instance.RewardSystemConfiguration;
            SoldierItemXmlNodeVo soldier;

            if (BalancingXmlModel.TryGetVOById(xmlId, out soldier))
            {
                // The level defaults to 1 when the player has no level entry for this soldier. For
                // example, a player whose soldier level for this unit is 3 gets AMOUNT 3.
                int amount = 1;
                IUnitLevelItemXmlNodeVo soldierLevel = BalancingXmlModel.GetUnitLevelVo<SoldierLevelItemXmlNodeVo>(soldier, GameEntityModel.OwnPlayer.SoldierLevels);

                if (soldierLevel != null)
                {
                    amount = soldierLevel.Level;
                }

                return Localize.Text(config.UnitNameLevelTextID, new Hashtable
                {
                    {"{UNITNAME}", Localize.Text(soldier.Name)},
                    {"{AMOUNT}", amount}
                });
            }

            ToolItemXmlNodeVo tool;

            if (BalancingXmlModel.TryGetVOById(xmlId, out tool))
            {
                int amount = 1;
                IUnitLevelItemXmlNodeVo toolLevel = BalancingXmlModel.GetUnitLevelVo<ToolLevelItemXmlNodeVo>(tool, GameEntityModel.OwnPlayer.ToolLevels);

                if (toolLevel != null)
                {
                    amount = toolLevel.Level;
                }

                return Localize.Text(config.UnitBoosterNameLevelTextID, new Hashtable
                {
                    {"{UNITBOOSTERNAME}", Localize.Text(tool.Name)},
                    {"{AMOUNT}", amount}
                });
            }

            BuildingItemXmlNodeVo building;

            if (BalancingXmlModel.TryGetVOById(xmlId, out building))
            {
                return Localize.Text(BuildingDataProvider.GetTextId(building.Name));
            }

            GlobalStoragePackageXmlNodeVO globalStoragePackageXmlNode;

            // A package whose Reward is null skips this branch and falls through to the
            // minute-skip and fallback checks.
            if (BalancingXmlModel.TryGetVOById(xmlId, out globalStoragePackageXmlNode) && globalStoragePackageXmlNode.Reward != null)
            {
                return GetLocalizedRewardName(globalStoragePackageXmlNode.Reward.XmlID);
            }

            MinuteSkipXmlNodeVO skipXmlNode;

            if (BalancingXmlModel.TryGetVOById(xmlId, out skipXmlNode))
            {
                return GetLocalizedMinuteSkip(skipXmlNode);
            }
            
            // Reached only when the id matches none of the five item types above.
            return GetLocalizedXmlId(xmlId);
        }
        
        /// <summary>
        /// When the provider accepts the id, its callback sets BigIcon whenever it hands over the
        /// sprite. When it does not, SmallIcon comes from the SpriteProvider singleton instead.
        /// </summary>
        void SetIcon<T>(int xmlId, T rewardComponent) where T : GenericRewardComponent
        {
            // Without a portrait set, this id falls through to the normal icon lookup.
            if (xmlId == 101100012 && heroXpPortrait != null)
            {
                rewardComponent.BigIcon = heroXpPortrait;
                return;
            }
            
            bool assetBundleLoading = PrizeIconProvider.TryGetPrizeIcon(xmlId, delegate(Sprite sprite)
            {
                rewardComponent.BigIcon = sprite;
            });

            if (!assetBundleLoading)
            {
                rewardComponent.SmallIcon = utils.Singleton<uiWidgets.UIHelpers.SpriteProvider>.Instance.GetSprite(xmlId);
            }
        }

        /// <summary>
        /// Scans the configured overrides in order and returns the first whose XmlId matches. If
        /// none matches, the decimal id string itself is used as the text id.
        /// </summary>
        string GetLocalizedXmlId(int xmlId)
        {
            if (GameConfigurations.Instance.RewardSystemConfiguration.LocaOverrides != null)
            {
                for (int i = 0; i < GameConfigurations.Instance.RewardSystemConfiguration.LocaOverrides.Length; i++)
                {
                    XmlLocaOverrideVO locaOverrideVO = GameConfigurations.Instance.RewardSystemConfiguration.LocaOverrides[i];

                    if (locaOverrideVO.XmlId == xmlId)
                    {
                        return Localize.Text(locaOverrideVO.TextId);
                    }
                }
            }

            // fallback: return as string.
            return Localize.Text(xmlId.ToString());
        }

        /// <summary>
        /// Shows only the largest nonzero unit, with a singular or plural text. For example,
        /// SkipTime 7200 seconds gives Hours 2, so SkipHoursID is used with AMOUNT 2. A null node
        /// gives a zero span and ends at SkipMinutesID with 0.
        /// </summary>
        public string GetLocalizedMinuteSkip(MinuteSkipXmlNodeVO skipXmlNode)
        {
            RewardSystemConfiguration config = GameConfigurations.Instance.RewardSystemConfiguration;
            // SkipTime is read as seconds. TimeSpan splits it into components, so Minutes is the
            // remainder within the hour, not the total number of minutes.
            System.TimeSpan skipTime = skipXmlNode != null ? new System.TimeSpan(0, 0, 0, skipXmlNode.SkipTime) : new System.TimeSpan();

            if (skipTime.Days > 0)
            {
                string textId = (skipTime.Days == 1) ? config.SkipDayID : config.SkipDaysID;
                return Localize.Text(textId, new Hashtable {
                    {"{AMOUNT}", skipTime.Days}
                });
            }

            if (skipTime.Hours > 0)
            {
                string textId = (skipTime.Hours == 1) ? config.SkipHourID : config.SkipHoursID;
                return Localize.Text(textId, new Hashtable {
                    {"{AMOUNT}", skipTime.Hours}
                });
            }

            // Reached when both days and hours are zero, so the whole span is under an hour.
            string textID = (skipTime.Minutes == 1) ? config.SkipMinuteID : config.SkipMinutesID;
            return Localize.Text(textID, new Hashtable {
                    {"{AMOUNT}", skipTime.Minutes}
                });

        }

        /// <summary>
        /// Like GetLocalizedMinuteSkip, only the largest nonzero unit of days or hours is used.
        /// For example, 90000 seconds (1 day 1 hour) gives "1 day". The chosen unit text is
        /// then embedded with the reward amount.
        /// </summary>
        public string GetLocalizedMinuteSkipAmount(MinuteSkipXmlNodeVO skipXmlNode, int amount)
        {
            RewardSystemConfiguration config = GameConfigurations.Instance.RewardSystemConfiguration;

            System.TimeSpan skipTime = skipXmlNode != null ? new System.TimeSpan(0, 0, 0, skipXmlNode.SkipTime) : new System.TimeSpan();

            string textId = config.SkipMinutesAmountID;
            // The minutes text is the default and is replaced only when days or hours are nonzero.
            string skipAmount = Localize.Text(textId, new Hashtable { { "{TIME}", skipTime.Minutes } });

            if (skipTime.Days > 0)
            {
                textId = config.SkipDaysAmountID;
                skipAmount = Localize.Text(textId, new Hashtable { { "{TIME}", skipTime.Days } });
            }
            else if (skipTime.Hours > 0)
            {
                textId = config.SkipHoursAmountID;
                skipAmount = Localize.Text(textId, new Hashtable { { "{TIME}", skipTime.Hours } });
            }

            textId = config.SkipTimeAmountID;
            return Localize.Text(textId, new Hashtable { { "{AMOUNT}", amount }, { "{SKIPAMOUNT1}", skipAmount } });
        }

        /// <summary>
        /// Rewrites the tiles in currentRewardComponents in place for a new reward list. For
        /// example, 3 cached tiles and 5 rewards: tiles 0–2 are reused, then two new ones are
        /// added. 5 cached tiles and 3 rewards: tiles 3 and 4 are deactivated.
        /// </summary>
        public void SetupCachedRewardComponents<T>(List<RewardXmlNodeVO> rewards, List<T> currentRewardComponents, T rewardPrefab, Transform rewardsContainer) where T : GenericRewardComponent
        {
            int index = 0;
            
            // The loop stops at the shorter of the two lists; reused tiles are reactivated by
            // SetupReward.
            for (; index < currentRewardComponents.Count; ++index)
            {
                if (rewards.Count == index)
                {
                    break;
                }
                currentRewardComponents[index] = SetupReward<T, RewardVO>(new RewardVO(rewards[index].XmlID, rewards[index].Amount, rewards[index].RewardedTo), rewardsContainer, currentRewardComponents[index], false);
            }
            
            // After the first loop, index equals the cached count here, so it points at the first
            // reward that has no tile yet.
            while (currentRewardComponents.Count < rewards.Count)
            {
                currentRewardComponents.Add(SetupReward<T, RewardVO>(new RewardVO(rewards[index].XmlID, rewards[index].Amount, rewards[index].RewardedTo), rewardsContainer, rewardPrefab));
                ++index;
            }
            
            // Hides the leftover tiles and stops at the first one that is already inactive. This
            // relies on the inactive tiles forming a contiguous block at the end of the list.
            for (; index < currentRewardComponents.Count; ++index)
            {
                if (!currentRewardComponents[index].gameObject.activeSelf)
                {
                    break;
                }
                currentRewardComponents[index].gameObject.SetActive(false);
            }
        }
    }
}
