using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;


namespace com.elroria.warlands.gameplay.military.model
{
    /// <summary>
    /// Holds recruiting queues, slot selection and upgrade state for each kingdom, plus dialog
    /// state that all kingdoms share.
    /// </summary>
    public class MilitaryProductionModel
    {
        /// <summary>
        /// One state VO per kingdom; only the four kingdoms set up in the constructor have entries.
        /// </summary>
        private Dictionary<KingdomType, MilitaryProductionModelVO> vos =
            new Dictionary<KingdomType, MilitaryProductionModelVO>();

        public MilitaryProductionModel()
        {
            MilitaryDialogMode = MilitaryDialogMode.Default;
            CurrentMilitaryType = MilitaryType.Soldier;
            // Uses EnumComparer so enum keys are compared without the default comparer.
            UpgradingItems = new Dictionary<MilitaryType, UpgradeItemVO>(new EnumComparer<MilitaryType>());
            // Each kingdom starts with its own empty VO; a kingdom missing here makes GetVO throw
            // KeyNotFoundException.
            vos[KingdomType.Limbo] = new MilitaryProductionModelVO();
            vos[KingdomType.MainKingdom] = new MilitaryProductionModelVO();
            vos[KingdomType.IceKingdom] = new MilitaryProductionModelVO();
            vos[KingdomType.SwampKingdom] = new MilitaryProductionModelVO();
        }

        public Dictionary<MilitaryType, UpgradeItemVO> UpgradingItems { get; set; }
        public MilitaryType CurrentMilitaryType { get; set; }
        public MilitaryProductionType CurrentMilitaryProductionType { get; set; }

        public MilitaryDialogMode MilitaryDialogMode { get; set; }


        /// <summary>
        /// Returns the RecruitingSlotVO for a certain slot
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="slotId">the id of the slot</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="type">the type of military item (Soldier,tool)</param>
        /// <returns></returns>
        public RecruitingSlotVO GetRecruitingSlotVO(KingdomType kingdomType, int slotId,
            MilitaryProductionType militaryProductionType,
            MilitaryType type)
        {
            return GetVO(kingdomType).GetRecruitingSlotVO(slotId, militaryProductionType, type);
        }

        /// <summary>
        /// Returns the list of recruiting slots
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the type of military (Soldier, tools) to return </param>
        /// <returns>a List of recruiting slots</returns>
        public List<RecruitingSlotVO> GetRecruitingSlots(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            return GetVO(kingdomType).GetRecruitingSlots(militaryProductionType, militaryType);
        }

        /// <summary>
        /// Sets the selected queue slot id
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="slotId">the slot id</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the type of military</param>
        public void SetSelectedRecruitingItemSlotId(KingdomType kingdomType, int slotId,
            MilitaryProductionType militaryProductionType,
            MilitaryType militaryType)
        {
            GetVO(kingdomType).SetSelectedRecruitingItemSlotId(slotId, militaryProductionType, militaryType);
        }


        /// <summary>
        /// Returns the slot id of the currently selected slot
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the militarytype (Soldier, tools)</param>
        /// <returns></returns>
        public int GetSelectedRecruitingItemSlotId(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            return GetVO(kingdomType).GetSelectedRecruitingItemSlotId(militaryProductionType, militaryType);
        }


        /// <summary>
        /// Returns the currently selected vo from the queue
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the militarytype used to find the queue</param>
        /// <returns>the vo that is selected</returns>
        public RecruitingSlotVO GetSelectedRecruitingSlotVO(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            return GetVO(kingdomType).GetSelectedRecruitingSlotVO(militaryProductionType, militaryType);
        }

        /// <summary>
        /// Adds a recruiting item to the slot
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="vo">the itemvo that should be added to the slot</param>
        /// <param name="militaryProductionType">the militaryProductionType used to find a queue</param>
        /// <param name="militaryType">the militarytype used to find a slot</param>
        public void AddRecruitingSlotVO(KingdomType kingdomType, RecruitingSlotVO vo,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            GetVO(kingdomType).AddRecruitingSlotVO(vo, militaryProductionType, militaryType);
        }

        /// <summary>
        /// Removes all items from the recruiting slots, regardles of CC usage or not
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType"></param>
        public void RemoveAllProductionVOs(KingdomType kingdomType, MilitaryProductionType militaryProductionType,
            MilitaryType militaryType)
        {
            GetVO(kingdomType).RemoveAllProductionVOs(militaryProductionType, militaryType);
        }

        /// <summary>
        ///  Checks if there is a slot available.
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the militarytype (Soldier, tools)</param>
        /// <returns>true if the slot is free/available</returns>
        public bool IsFreeRecruitingSlotAvailable(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            return GetVO(kingdomType).IsFreeRecruitingSlotAvailable(militaryProductionType, militaryType);
        }

        /// <summary>
        /// Checks if there are no free slots, which means that you have don't have any more slots available.
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the military type (soldier and tools)</param>
        /// <returns>If all slots are queued, then the method returns true, otherwise false</returns>
        public bool AreAllSlotsProducingItems(KingdomType kingdomType, MilitaryProductionType militaryProductionType,
            MilitaryType militaryType)
        {
            return GetVO(kingdomType).AreAllSlotsProducingItems(militaryProductionType, militaryType);
        }

        /// <summary>
        /// Adds an item that is being upgraded to the model
        /// </summary>
        /// <param name="type">the military type</param>
        /// <param name="item">the model item</param>
        public void AddUpgradeItemVO(MilitaryType type, UpgradeItemVO item)
        {
            // Overwrites any upgrade already stored for this type, so each type holds at most one
            // upgrade.
            UpgradingItems[type] = item;
        }

        /// <summary>
        /// Gets the upgrade model item by military type
        /// </summary>
        /// <param name="type">the military type</param>
        /// <returns>the model item object</returns>
        public UpgradeItemVO GetUpgradeItemVO(MilitaryType type)
        {
            // Returns null rather than throwing when no upgrade is stored for the type.
            return UpgradingItems.ContainsKey(type) ? UpgradingItems[type] : null;
        }

        /// <summary>
        /// Removes a upgrade model item by military type
        /// </summary>
        /// <param name="type">the military type</param>
        public void RemoveUpgradeItemVO(MilitaryType type)
        {
            if (UpgradingItems.ContainsKey(type))
            {
                UpgradingItems.Remove(type);
            }
        }

        /// <summary>
        /// Removes a delayed RecruitUnitVO
        /// </summary>
        public RecruitUnitVO RemoveDelayedRecruitUnitVO(KingdomType kingdomType)
        {
            return GetVO(kingdomType).RemoveDelayedRecruitUnitVO();
        }

        /// <summary>
        /// Sets the available amount of recruiting slots
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="availableSlots">the amount of available slots</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="type">the military type (Soldier/Tool) </param>
        public void SetAvailableRecruitingSlotAmount(KingdomType kingdomType, int availableSlots,
            MilitaryProductionType militaryProductionType, MilitaryType type)
        {
            GetVO(kingdomType).SetAvailableRecruitingSlotAmount(availableSlots, militaryProductionType, type);
        }

        /// <summary>
        /// Gets the current military type that is displayed
        /// </summary>
        /// <returns></returns>
        public MilitaryType GetCurrentMilitaryType()
        {
            return CurrentMilitaryType;
        }

        /// <summary>
        /// Sets the current military type that is displayed
        /// </summary>
        /// <param name="militaryType"></param>
        public void SetCurrentMilitaryType(MilitaryType militaryType)
        {
            CurrentMilitaryType = militaryType;
        }

        public MilitaryProductionType GetCurrentMilitaryProductionType()
        {
            return CurrentMilitaryProductionType;
        }

        public void SetCurrentMilitaryProductionType(MilitaryProductionType militaryProductionType)
        {
            CurrentMilitaryProductionType = militaryProductionType;
        }


        /// <summary>
        /// Gets an item collection by military type
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="militaryType">the military type (Soldier, tools) </param>
        /// <returns></returns>
        public RecruitingQueueVO GetItemCollection(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // Throws KeyNotFoundException if there is no queue for this production type or
            // military type.
            return GetVO(kingdomType).ProductionTypeCollections[militaryProductionType][militaryType];
        }

        /// <summary>
        /// Sets a delayed recruit unit. This can be needed when you are unit recruiting is locked, but you need to store the vo
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="vo">the recruit unit vo</param>
        public void SetDelayedRecruitUnitVO(KingdomType kingdomType, RecruitUnitVO vo)
        {
            GetVO(kingdomType).DelayedRecruitUnitVO = vo;
        }

        /// <summary>
        /// Gets the current acitve mode of the dialog which can either be recruiting or upgrade mode
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <returns>the active dialog mode: upgrade or recruiting</returns>
        public MilitaryDialogMode GetMilitaryDialogMode(KingdomType kingdomType)
        {
            // The kingdom argument is ignored; one dialog mode is shared by all kingdoms.
            return MilitaryDialogMode;
        }

        /// <summary>
        /// Returns the hids of the hero whose recruiting should be changed (from message)
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <returns></returns>
        public int GetHeroId(KingdomType kingdomType)
        {
            return GetVO(kingdomType).HeroId;
        }

        /// <summary>
        /// Gets the available military slot available for a certain type
        /// </summary>
        /// <param name="kingdomType">kingdomType</param>
        /// <param name="militaryProductionType"></param>
        /// <param name="type">the military type</param>
        /// <returns>the amount of available slots</returns>
        public int GetAvailableRecruitingSlotAmount(KingdomType kingdomType,
            MilitaryProductionType militaryProductionType, MilitaryType type)
        {
            // The production type must exist in the collections, or this lookup throws before the
            // type check below.
            var kingdomDictionary = GetVO(kingdomType).ProductionTypeCollections[militaryProductionType];

            // A military type with no queue counts as zero available slots.
            return kingdomDictionary.ContainsKey(type)
                ? GetVO(kingdomType).ProductionTypeCollections[militaryProductionType][type].AvailableRecruitingSlots
                : 0;
        }

        public void SetMilitaryDialogMode(MilitaryDialogMode militaryDialogMode)
        {
            MilitaryDialogMode = militaryDialogMode;
        }

        public void SetHeroId(KingdomType kingdomType, int heroId)
        {
            GetVO(kingdomType).HeroId = heroId;
        }

        /// <summary>
        /// Stores the same VO instance under the destination key without copying it, so both
        /// kingdoms share one state and a change made through either shows in both.
        /// </summary>
        public void CopyMilitaryProductionModelVO(KingdomType sourceKingdom, KingdomType destinationKingdom)
        {
            var sourceVO = GetVO(sourceKingdom);
            // Replaces any state the destination kingdom had before.
            vos[destinationKingdom] = sourceVO;
        }

        private MilitaryProductionModelVO GetVO(KingdomType kingdomType)
        {
            // Throws KeyNotFoundException for a kingdom with no entry in vos.
            return vos[kingdomType];
        }
    }
}
