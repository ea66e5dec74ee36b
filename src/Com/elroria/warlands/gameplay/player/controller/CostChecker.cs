/*
 * Checks whether the player's own entities hold enough of each cost, then either fires a success
 * event or opens a not-enough dialog. The Attempt overloads all lead into the list-plus-cost-type
 * version, which collects unaffordable costs through CheckUnaffordableCosts and CanAfford. A
 * shortfall in property 101100000 opens the gem dialog, and any other shortfall opens the
 * resources dialog. CanAfford reads properties 101100000 and 101100001 from a currency entity (the
 * own player by default) and all others from a resource entity (the own active area by default).
 * The skip-cost methods turn build time or resource shortfalls into one integer amount using
 * balancing values.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.entities.reader;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.shared.formulas;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.tracking.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.gameplay.player.controller
{
    public class CostChecker
    {
        /// <summary>
        /// Second part of the screen identifier that every dialog opened through
        /// OpenNotEnoughDialog shares.
        /// </summary>
        private const string NotEnoughResourcesId = "NotEnoughResourcesId";

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public OpenShopDialogSignal OpenShopDialogSignal { private get; set; }

        [Inject]
        public ResourcesReader ResourcesReader { private get; set; }

        #region Attempt
        /// <summary>
        /// The unaffordable subset is computed first, so onSuccess fires only when that subset is
        /// empty. If any unaffordable entry has property ID 101100000, only the gem dialog opens,
        /// even when other costs are short too. Otherwise the resources dialog lists every
        /// unaffordable entry.
        /// </summary>
        public void Attempt<T>(List<T> costs, GenericEvent onSuccess, string[] costType, float costMultiplier = 1f, AreaEntity areaEntity = null) where T : ICostXMLNodeVO
        {
            var result = CheckUnaffordableCosts(costs, costType, costMultiplier, areaEntity);

            if (result.Count > 0)
            {
                List<ICostXMLNodeVO> gemCost = GetCostById(result, 101100000);
                if (gemCost.Count > 0)
                    OpenNotEnoughGemsDialog();
                else
                    OpenNotEnoughResourcesDialog(result, costMultiplier, areaEntity);
            }
            else
                onSuccess.Fire();
        }

        /// <summary>
        /// A non-positive amount skips the check and fires onSuccess at once. Otherwise the amount
        /// is wrapped in a single cost node and checked with the multiplier.
        /// </summary>
        public void Attempt(int costAmount, int propertyId, GenericEvent onSuccess, float costMultiplier = 1)
        {
            if (costAmount > 0)
            {
                Attempt(new CostXmlNodeVO { PropertyID = propertyId, Amount = costAmount }, onSuccess, costMultiplier);
            }
            else
            {
                onSuccess.Fire();
            }
        }

        public void Attempt<T>(List<T> costs, GenericEvent onSuccess, float costMultiplier = 1f, AreaEntity areaEntity = null) where T : ICostXMLNodeVO
        {
            // Passing null as the cost types means every cost in the list is checked, whatever its
            // CostType.
            Attempt(costs, onSuccess, null, costMultiplier, areaEntity);
        }

        public void Attempt(ICostXMLNodeVO cost, GenericEvent onSuccess, float costMultiplier = 1f)
        {
            Attempt(new List<ICostXMLNodeVO> { cost }, onSuccess, costMultiplier);
        }

        /// <summary>
        /// Keeps only the worldmap item costs whose CostType matches the chosen unlock kind, then
        /// checks them at multiplier 1 against the given area. For example, with buyPremium false,
        /// a list holding one unlock cost and one premiumUnlock cost is reduced to the unlock cost
        /// alone.
        /// </summary>
        public void Attempt(WorldmapItemXmlNodeVo worldmapItemXmlNodeVo, GenericEvent onSuccsess, bool buyPremium, AreaEntity areaEntity)
        {
            List<BuildingCostXmlNodeVO> costList = new List<BuildingCostXmlNodeVO>();
            string costType = buyPremium ? "premiumUnlock" : "unlock";

            for (int j = 0; j < worldmapItemXmlNodeVo.Costs.Count; j++)
            {
                BuildingCostXmlNodeVO cost = worldmapItemXmlNodeVo.Costs[j];

                if (cost.CostType == costType)
                {
                    costList.Add(cost);
                }
            }

            Attempt(costList, onSuccsess, 1, areaEntity);
        }
        #endregion

        #region OpenNotEnoughResourcesDialog

        /// <summary>
        /// Checks each cost at multiplier 1 against the given entities and returns those that fall
        /// short, in input order. Null entities fall back to the own player and own active area
        /// inside CanAfford.
        /// </summary>
        public List<ICostXMLNodeVO> GetListOfUnafordableICostXmlNodeVos(List<CostXmlNodeVO> toFilter, AGameEntity resourceEntity, AGameEntity currencyEntity)
        {
            List<ICostXMLNodeVO> notAffordableList = new List<ICostXMLNodeVO>();

            for (int i = 0; i < toFilter.Count; i++)
			{
                CostXmlNodeVO costXmlNodeVO = toFilter[i];
                
                if(!CanAfford(costXmlNodeVO, 1, resourceEntity, currencyEntity))
                {
                    notAffordableList.Push(costXmlNodeVO);
                }
            }

            return notAffordableList;
        }

        public void OpenNotEnoughResourcesDialog(List<ICostXMLNodeVO> result, float costMultiplier, AreaEntity area)
        {
            // Replacing a null area here also fixes which area the trader button's closure reads
            // its KingdomType from.
            if (area == null)
                area = GameEntityModelReader.OwnActiveArea;                        

            // The extra content bundles the unaffordable costs, the same multiplier used in the
            // check, and the area's current resources read through ResourcesReader.
            ConfirmationDialogResourcesVO extraContentVo = new ConfirmationDialogResourcesVO(result, Localize.Text("resources_notEnoughResources_resourcesNeeded_desc"), costMultiplier, ResourcesReader.ReadAreaResources(area));
            int playerLevel = GameEntityModelReader.OwnPlayer.GetLevel();

            // The trader button is always built, but it is enabled only when the resource trader
            // event is running for the player's level.
            bool isResourceTraderAvailable = SpecialEventModel.IsEventRunning(DataSpecialEventNetwork.DataSpecialEventType.RESOURCE_TRADER, playerLevel);
            List<ConfirmationDialogButtonVO> buttonVOs = new List<ConfirmationDialogButtonVO>
                                                                        {
                                                                            new ConfirmationDialogButtonVO(Localize.Text("general_cancel_button"), null, true),
                                                                            new ConfirmationDialogButtonVO(Localize.Text("resources_notEnoughResources_resourceMerchant_button"), new GenericEvent(() =>OpenResourceTrader(area.KingdomType)), true)
                                                                                {
                                                                                    IsEnabled = isResourceTraderAvailable, 
                                                                                    CallOutText = Localize.Text("resources_resourceMerchant_unavailable_desc")
                                                                                }
                                                                        };

            ConfirmationDialogVO dialogVO = new ConfirmationDialogVO(Localize.Text("resources_notEnoughResources_notEnough_title"), Localize.Text("resources_notEnoughResources_notEnough_desc"), buttonVOs) {ExtraContent = extraContentVo };
            OpenNotEnoughDialog(dialogVO);
        }

        /// <summary>
        /// In this alliance variant, resources come from the alliance entity, the multiplier is
        /// fixed at 1, and the only button is cancel.
        /// </summary>
        public void OpenNotEnoughResourcesDialogForAlliance(List<ICostXMLNodeVO> result, AllianceEntity allianceEntity)
        {
            ConfirmationDialogResourcesVO extraContentVo = new ConfirmationDialogResourcesVO(result, Localize.Text("resources_notEnoughResources_resourcesNeeded_desc"), 1, ResourcesReader.ReadAllianceResources(allianceEntity));            
            List<ConfirmationDialogButtonVO> buttonVOs = new List<ConfirmationDialogButtonVO>
                                                                        {
                                                                            new ConfirmationDialogButtonVO(Localize.Text("general_cancel_button"), null, true)                                                        
                                                                        };

            ConfirmationDialogVO dialogVO = new ConfirmationDialogVO(Localize.Text("resources_notEnoughResources_notEnough_title"), Localize.Text("alliance_allianceResources_notEnoughResources_desc"), buttonVOs) { ExtraContent = extraContentVo };
            OpenNotEnoughDialog(dialogVO);
        }

        public void OpenSimpleNotEnoughResourcesInEntityDialog(List<ICostXMLNodeVO> result)
        {
            // No resource snapshot is passed, so the extra content carries only the cost list, and
            // the only button is cancel.
            ConfirmationDialogResourcesVO extraContentVo = new ConfirmationDialogResourcesVO(result, Localize.Text("resources_notEnoughResources_resourcesNeeded_desc"), 1, null);
            List<ConfirmationDialogButtonVO> buttonVOs = new List<ConfirmationDialogButtonVO>
                                                                        {
                                                                            new ConfirmationDialogButtonVO(Localize.Text("general_cancel_button"), null, true)
                                                                        };

            ConfirmationDialogVO dialogVO = new ConfirmationDialogVO(Localize.Text("resources_notEnoughResources_notEnough_title"), Localize.Text("resources_notEnoughResources_notEnough_desc"), buttonVOs) { ExtraContent = extraContentVo };
            OpenNotEnoughDialog(dialogVO);
        }

        

        /// <summary>
        /// Unlike the resource dialogs, this one shows a close button and a single button that
        /// opens the payment shop with the NoMoney click source. Its extra content is a string
        /// rather than a resources VO.
        /// </summary>
        public void OpenNotEnoughGemsDialog()
        {
            ConfirmationDialogVO dialogVO = new ConfirmationDialogVO(Localize.Text("notEnoughRuby"), Localize.Text("shop_notEnoughGemsDialog_notEnoughGems_desc"), new List<ConfirmationDialogButtonVO>
                {
                    new ConfirmationDialogButtonVO(Elroria.Core.Localization.Localize.Text("shop_notEnoughGemsDialog_addGems_button"), new GenericEvent(OpenShop), true),                    
                });

            dialogVO.ShowCloseButton = true;
            dialogVO.ExtraContent = "ShowNotEnoughHC";
            OpenNotEnoughDialog(dialogVO);
        }

        private void OpenNotEnoughDialog(ConfirmationDialogVO dialogProperties)
        {
            // All not-enough dialogs share this ConfirmationDialog screen identifier and open with
            // ForceForeground priority.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", NotEnoughResourcesId), dialogProperties), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Opens the resource trader for the kingdom type of the area whose resources the dialog
        /// was built from.
        /// </summary>
        private void OpenResourceTrader(KingdomType kingdomType)
        {
            var dialogProperties = new ResourceTraderDialogScreenProperties(kingdomType);

            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ResourceTrader", "Default"), dialogProperties), DialogPriority.ForceForeground);
        }

        private void OpenShop()
        {
            OpenShopDialogSignal.Dispatch(PaymentShopClickSource.NoMoney);
        }

        /// <summary>
        /// Returns every cost whose PropertyID equals id, keeping order and duplicates. An empty
        /// result means no cost of that property is present.
        /// </summary>
        private List<ICostXMLNodeVO> GetCostById<T>(List<T> costs, int id) where T : ICostXMLNodeVO
        {
            List<ICostXMLNodeVO> result = new List<ICostXMLNodeVO>();
            for (int i = 0; i < costs.Count; i++)
            {
                if (id == costs[i].PropertyID)
                    result.Add(costs[i]);
            }

            return result;
        }

        #endregion


        #region CheckUnaffordableCosts

        /** Checks the unaffordable cost of a list with costs.
 *  unaffordableCosts - List, contains the unaffordable costs
 */

        public List<ICostXMLNodeVO> CheckUnaffordableCosts<T>(List<T> costs, string[] costTypes, float costMultiplier = 1f,
                                                                AreaEntity areaEntity = null) where T : ICostXMLNodeVO
        {
            // With a non-empty costTypes array, only costs whose CostType matches one of the types
            // are tested, and costs of other types are left out of the result. With null or empty
            // costTypes, every cost is tested. An empty returned list means everything checked is
            // affordable.
            List<ICostXMLNodeVO> unaffordableCosts = new List<ICostXMLNodeVO>();

            for (int i = 0; i < costs.Count; i++)
            {
                T cost = costs[i];

                if (costTypes != null && costTypes.Length > 0)
                {
                    foreach (string type in costTypes)
                    {
                        if ((cost.CostType == type) && (!CanAfford(cost, costMultiplier, areaEntity)))
                        {
                            unaffordableCosts.Add(cost);
                        }
                    }

                }
                else if (!CanAfford(cost, costMultiplier, areaEntity))
                {
                    unaffordableCosts.Add(cost);
                }

            }

            return unaffordableCosts;
        }

        public List<ICostXMLNodeVO> CheckUnaffordableCosts<T>(List<T> costs, float costMultiplier = 1f,
                                                                AreaEntity areaEntity = null) where T : ICostXMLNodeVO
        {
            // Checks every cost regardless of its CostType.
            return CheckUnaffordableCosts(costs, null, costMultiplier, areaEntity);
        }
        #endregion

        /** Checks the unaffordable cost of one cost.
 *  Returns true if the player can afford the cost.
 */
        public bool CanAfford(ICostXMLNodeVO cost, float costMultiplier = 1f,
                                AGameEntity resourceEntity = null, AGameEntity currencyEntity = null)
        {
            // Null entities default to the own player for currencyEntity and the own active area
            // for resourceEntity, read at call time.
            if (currencyEntity == null)
            {
                currencyEntity = GameEntityModelReader.OwnPlayer;
            }

            if (resourceEntity == null)
            {
                resourceEntity = GameEntityModelReader.OwnActiveArea;
            }

            // The int cast truncates the scaled amount toward zero. For example, Amount 125 with
            // multiplier 1.5 gives 187.5, which is checked as 187.
            long costAmount = (int)(cost.Amount * costMultiplier);

            //Every cost gotta be affordable
            if (cost.PropertyID == 101100000 || cost.PropertyID == 101100001)
            {
                // Property IDs 101100000 and 101100001 are read from the currency entity, and
                // every other property from the resource entity. Holding exactly the amount counts
                // as affordable.
                return currencyEntity.GetIntValue(cost.PropertyID) >= costAmount;
            }
            else
            {
                return resourceEntity.GetIntValue(cost.PropertyID) >= costAmount;
            }
        }

        /// <summary>
        /// Looks up the balancing costs of a building, or of an expansion when isBuilding is false.
        /// It returns false at the first cost the own player or own active area cannot cover, and
        /// an empty cost list returns true.
        /// </summary>
        public bool CanAfford(int buildingId, bool isBuilding, float costMultiplier = 1)
        {
            List<BuildingCostXmlNodeVO> costs;

            if (isBuilding)
            {
                costs = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(buildingId).Costs;
            }
            else
            {
                costs = BalancingXmlModel.GetItemVO<ExpansionItemXmlNodeVo>(buildingId).Costs;
            }

            PlayerEntity playerEntity = GameEntityModelReader.OwnPlayer;
            AreaEntity areaEntity = GameEntityModelReader.OwnActiveArea;

            foreach (BuildingCostXmlNodeVO costNode in costs)
            {
                // Unlike the single-cost CanAfford, the scaled amount stays a float here. So 125
                // times 1.5 requires a held value of at least 187.5, which means 188.
                float costAmount = costNode.Amount * costMultiplier;

                //Every cost gotta be affordable
                if (costNode.PropertyID == 101100000 || costNode.PropertyID == 101100001)
                {
                    if (playerEntity.GetIntValue(costNode.PropertyID) < costAmount)
                    {
                        return false;
                    }
                }
                else
                {
                    if (areaEntity.GetIntValue(costNode.PropertyID) < costAmount)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Combines the build duration with the default value of property 101100062 from balancing
        /// and the own active area's value of property 101100064.
        /// XmlFormulaImpl.buildingsHcSkipCost then produces the integer cost.
        /// </summary>
        public int CalculatePremiumSkipCost(float buildDuration)
        {
            double timeForPremiumSkip = BalancingXmlModel.GetPropertyItemVOById(101100062).DefaultValue;
            double additionalPremiumSkipTime = GameEntityModelReader.OwnActiveArea.GetIntValue(101100064);

            return XmlFormulaImpl.buildingsHcSkipCost(buildDuration, timeForPremiumSkip, additionalPremiumSkipTime);
        }

        public int CalculateResourceDirectSkipCost(List<ICostXMLNodeVO> costs)
        {
            // Only costs the own active area cannot cover at multiplier 1 contribute, so each
            // shortfall computed below is positive.
            List<ICostXMLNodeVO> notAffordableResources = CheckUnaffordableCosts(costs, 1, GameEntityModelReader.OwnActiveArea);

            double cost = 0;
            for (int i = 0; i < notAffordableResources.Count; i++)
            {
                int propertyId = -1;

                // Maps four resource property IDs to the balancing property whose DefaultValue is
                // the rate per missing unit. Any other property ID is skipped and adds nothing.
                switch (notAffordableResources[i].PropertyID)
                {
                    case 101100003:
                        propertyId = 101100173;
                        break;
                    case 101100004:
                        propertyId = 101100174;
                        break;
                    case 101100148:
                        propertyId = 101100175;
                        break;
                    case 101100149:
                        propertyId = 101100176;
                        break;
                }

                if (propertyId != -1)
                {
                    // Adds shortfall times rate. For example, Amount 500 with 200 held and a rate
                    // of 0.5 adds 150.
                    cost += (notAffordableResources[i].Amount - GameEntityModelReader.OwnActiveArea.GetIntValue(notAffordableResources[i].PropertyID)) * BalancingXmlModel.GetPropertyItemVOById(propertyId).DefaultValue;
                }
            }

            // The fractional sum is floored once at the end, so 150.75 becomes 150.
            return (int)System.Math.Floor(cost);
        }

        public int CalculateResourceDirectSkipCostForAlliance(List<ICostXMLNodeVO> costs)
        {
            // In this alliance variant, every cost in the list is priced against the own
            // alliance's held values, without first filtering to unaffordable ones. It uses the
            // same ID-to-rate mapping and the same final floor.
            double cost = 0;
            for (int i = 0; i < costs.Count; i++)
            {
                int propertyId = -1;

                switch (costs[i].PropertyID)
                {
                    case 101100003:
                        propertyId = 101100173;
                        break;
                    case 101100004:
                        propertyId = 101100174;
                        break;
                    case 101100148:
                        propertyId = 101100175;
                        break;
                    case 101100149:
                        propertyId = 101100176;
                        break;
                }

                if (propertyId != -1)
                {
                    cost += (costs[i].Amount - GameEntityModelReader.OwnAlliance.GetIntValue(costs[i].PropertyID)) * BalancingXmlModel.GetPropertyItemVOById(propertyId).DefaultValue;
                }
            }

            return (int)System.Math.Floor(cost);
        }

        /// <summary>
        /// Builds a combined cost list for finishing a building at once, then runs the normal
        /// Attempt flow. The list holds each balancing cost scaled by costMultiplier and truncated,
        /// plus the premium skip cost computed from the area-adjusted build duration times
        /// durationMultiplier.
        /// </summary>
        public void AttemptBuildingSkip(int buildingId, GenericEvent onSuccess, float costMultiplier = 1, float durationMultiplier = 1)
        {
            BuildingItemXmlNodeVo buildingItemXmlNodeVo = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(buildingId);

            // ConstructionDuractionCalculator adjusts the duration for the own active area, and
            // the result is truncated to int before durationMultiplier is applied.
            int buildDuration = (int)ConstructionDuractionCalculator.CalculateBuildingDuration(GameEntityModelReader.OwnActiveArea, buildingItemXmlNodeVo.BuildDuration);

            int hcCost = CalculatePremiumSkipCost(buildDuration * durationMultiplier);
            bool alreadyAddedPremiumInCost = false;
            List<BuildingCostXmlNodeVO> costsNodeVo = new List<BuildingCostXmlNodeVO>();

            for (int i = 0; i < buildingItemXmlNodeVo.Costs.Count; i++)
            {
                BuildingCostXmlNodeVO costNode = buildingItemXmlNodeVo.Costs[i];
                // A new node is built instead of editing costNode, which leaves the balancing VO's
                // cost nodes unchanged.
                BuildingCostXmlNodeVO actualCostNode = new BuildingCostXmlNodeVO
                    {
                        PropertyName = costNode.PropertyName,
                        CostType = costNode.CostType,
                        PropertyID = costNode.PropertyID,
                        Amount = (int)(costNode.Amount * costMultiplier)
                    };

                // The skip cost goes onto the first 101100000 node only. For example, costs
                // {X:100, 101100000:10} with costMultiplier 1.5 and hcCost 20 give {X:150,
                // 101100000:35}.
                if (!alreadyAddedPremiumInCost && hcCost > 0 && costNode.PropertyID == 101100000)
                {
                    actualCostNode.Amount += hcCost;
                    alreadyAddedPremiumInCost = true;
                }

                costsNodeVo.Add(actualCostNode);
            }

            // When no node received the skip cost, including when hcCost is zero, a separate
            // 101100000 node with amount hcCost is appended.
            if (!alreadyAddedPremiumInCost)//In case there was no premium cost in the original costs, add a premium cost at the bottom
            {
                costsNodeVo.Add(new BuildingCostXmlNodeVO { PropertyID = 101100000, Amount = hcCost });
            }

            // Runs at multiplier 1 because the amounts are already scaled.
            Attempt(costsNodeVo, onSuccess);
        }

    }
}
