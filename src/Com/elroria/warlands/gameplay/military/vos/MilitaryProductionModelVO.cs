/*
 * Each of the two production types maps to its own dictionary of military type to queue, and every
 * accessor below reaches a queue through GetQueue with both keys. Only the pairs created in the
 * constructor exist. The selected slot id is an index into that queue's slot list, and -1 means
 * none. A queue's slot capacity starts at 0 until SetAvailableRecruitingSlotAmount sets it, so no
 * free slot is reported before then.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The military production state of one kingdom: a queue per production type and military
    /// type (recruiting soldiers and tools, healing soldiers), a recruit order held back while
    /// recruiting is locked, and the hero whose recruiting a message asks to change.
    /// </summary>
    public class MilitaryProductionModelVO
    {
        public MilitaryProductionModelVO()
        {
            // Both dictionary levels compare their enum keys with the given EnumComparer.
            ProductionTypeCollections = new Dictionary<MilitaryProductionType, Dictionary<MilitaryType, RecruitingQueueVO>>(new EnumComparer<MilitaryProductionType>());

            var recruiting = new Dictionary<MilitaryType, RecruitingQueueVO>(new EnumComparer<MilitaryType>());
            // Recruiting gets a queue for soldiers and one for tools.
            recruiting[MilitaryType.Soldier] = new RecruitingQueueVO();
            recruiting[MilitaryType.Tool] = new RecruitingQueueVO();
            ProductionTypeCollections[MilitaryProductionType.Recruiting] = recruiting;

            // Only soldiers are healed.
            var healing = new Dictionary<MilitaryType, RecruitingQueueVO>(new EnumComparer<MilitaryType>());
            // No tool queue exists here, so a Healing and Tool lookup throws KeyNotFoundException
            // in GetQueue.
            healing[MilitaryType.Soldier] = new RecruitingQueueVO();
            ProductionTypeCollections[MilitaryProductionType.Healing] = healing;
        }

        public Dictionary<MilitaryProductionType, Dictionary<MilitaryType, RecruitingQueueVO>> ProductionTypeCollections { get; private set; }

        public RecruitUnitVO DelayedRecruitUnitVO { get; set; }

        public int HeroId { get; set; }

        /// <summary>
        /// The slot at that position of the queue, or null when the slot is empty.
        /// </summary>
        public RecruitingSlotVO GetRecruitingSlotVO(int slotId, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            List<RecruitingSlotVO> slots = GetRecruitingSlots(militaryProductionType, militaryType);
            // Out-of-range ids give null instead of throwing, so -1 (nothing selected) gives null.
            // With 3 slots, ids 0 to 2 return a slot and id 3 returns null.
            return slotId >= 0 && slotId < slots.Count ? slots[slotId] : null;
        }

        public List<RecruitingSlotVO> GetRecruitingSlots(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // The queue's own list is returned, so adding to it or clearing it changes the queue.
            return GetQueue(militaryProductionType, militaryType).RecruitingSlotVOs;
        }

        public void SetSelectedRecruitingItemSlotId(int slotId, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // The id is stored without a range check; reads of the slot still get null for an
            // invalid id.
            GetQueue(militaryProductionType, militaryType).SelectedSlotId = slotId;
        }

        public int GetSelectedRecruitingItemSlotId(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            return GetQueue(militaryProductionType, militaryType).SelectedSlotId;
        }

        public RecruitingSlotVO GetSelectedRecruitingSlotVO(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // For example, with selected id 1 and 2 slots this returns the second slot; after
            // RemoveAllProductionVOs it returns null.
            return GetRecruitingSlotVO(GetSelectedRecruitingItemSlotId(militaryProductionType, militaryType), militaryProductionType, militaryType);
        }

        public void AddRecruitingSlotVO(RecruitingSlotVO vo, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // The slot is appended at the end without checking capacity, so the count can exceed
            // AvailableRecruitingSlots.
            GetRecruitingSlots(militaryProductionType, militaryType).Add(vo);
        }

        /// <summary>
        /// Empties the queue; no slot stays selected.
        /// </summary>
        public void RemoveAllProductionVOs(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            RecruitingQueueVO queue = GetQueue(militaryProductionType, militaryType);
            queue.RecruitingSlotVOs.Clear();
            // Resetting the selection keeps an old index from pointing at a slot added later.
            queue.SelectedSlotId = -1;
        }

        public bool IsFreeRecruitingSlotAvailable(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            RecruitingQueueVO queue = GetQueue(militaryProductionType, militaryType);
            // For example, 2 occupied of 3 available gives true and 3 of 3 gives false. While the
            // capacity is still 0 the result is always false.
            return queue.RecruitingSlotVOs.Count < queue.AvailableRecruitingSlots;
        }

        public bool AreAllSlotsProducingItems(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // This is also true when more slots are occupied than available.
            return !IsFreeRecruitingSlotAvailable(militaryProductionType, militaryType);
        }

        /// <summary>
        /// Hands out the held-back recruit order once; null when there is none.
        /// </summary>
        public RecruitUnitVO RemoveDelayedRecruitUnitVO()
        {
            RecruitUnitVO vo = DelayedRecruitUnitVO;
            // Clearing the field makes a second call return null.
            DelayedRecruitUnitVO = null;
            return vo;
        }

        public void SetAvailableRecruitingSlotAmount(int availableSlots, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // Existing slots are kept; lowering the capacity below the slot count only makes the
            // queue count as full.
            GetQueue(militaryProductionType, militaryType).AvailableRecruitingSlots = availableSlots;
        }

        private RecruitingQueueVO GetQueue(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            // Throws KeyNotFoundException for a production and military type pair that the
            // constructor did not create.
            return ProductionTypeCollections[militaryProductionType][militaryType];
        }
    }
}
