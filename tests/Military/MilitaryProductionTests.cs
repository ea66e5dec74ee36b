/*
 * Tests the military production model taken from the bindings that MilitaryConfig sets up, where
 * each queue is keyed by kingdom, production type and military type. The first test fills a
 * two-slot recruiting queue, selects a slot by its position, checks that other queues stay empty,
 * and then clears the queue. The second test reads back healing slot amounts and hands out a
 * delayed recruit order.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.config;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.Military
{
    public class MilitaryProductionTests
    {
        /// <summary>
        /// Each call builds its own binder, so each test starts with an empty model. Asking the
        /// binder twice must return the same instance, which means MilitaryConfig binds the model
        /// as a singleton.
        /// </summary>
        private static MilitaryProductionModel ConfiguredModel()
        {
            var binder = new InjectionBinder();
            new MilitaryConfig().SetupBindings(binder);
            var model = binder.GetInstance<MilitaryProductionModel>();
            // One model is shared by the dialogs, the HUD and the ring menu.
            Assert.Same(model, binder.GetInstance<MilitaryProductionModel>());
            return model;
        }

        [Fact]
        public void RecruitingQueueFillsItsSlotsAndSelectsBySlotPosition()
        {
            var model = ConfiguredModel();
            const KingdomType kingdom = KingdomType.IceKingdom;
            // Gives the IceKingdom soldier recruiting queue a capacity of two. The later checks
            // for a free slot and for all slots busy are measured against this number.
            model.SetAvailableRecruitingSlotAmount(kingdom, 2, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            // Before anything is selected, the selected slot id reads -1.
            Assert.Equal(-1, model.GetSelectedRecruitingItemSlotId(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));

            model.AddRecruitingSlotVO(kingdom, new RecruitingSlotVO { ProcessId = 40 }, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            // One of the two slots is filled, so a free slot remains.
            Assert.True(model.IsFreeRecruitingSlotAvailable(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
            model.AddRecruitingSlotVO(kingdom, new RecruitingSlotVO { ProcessId = 41 }, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            // With the second VO added, both slots are busy.
            Assert.True(model.AreAllSlotsProducingItems(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));

            // Slot ids are zero-based positions in adding order, so id 1 picks the second VO,
            // whose ProcessId is 41.
            model.SetSelectedRecruitingItemSlotId(kingdom, 1, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            Assert.Equal(41, model.GetSelectedRecruitingSlotVO(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier).ProcessId);
            // Id 2 lies past the two filled slots, so it returns null rather than throwing.
            Assert.Null(model.GetRecruitingSlotVO(kingdom, 2, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
            // Other queues and kingdoms are untouched.
            Assert.Empty(model.GetRecruitingSlots(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Tool));
            Assert.Empty(model.GetRecruitingSlots(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));

            // Clearing the queue also makes the selected VO read null, and the free-slot check
            // passes again.
            model.RemoveAllProductionVOs(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            Assert.Null(model.GetSelectedRecruitingSlotVO(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
            Assert.True(model.IsFreeRecruitingSlotAvailable(kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
        }

        [Fact]
        public void HealingHasOnlyASoldierQueueAndADelayedOrderIsHandedOutOnce()
        {
            var model = ConfiguredModel();
            // Sets the Limbo healing soldier queue to three slots.
            model.SetAvailableRecruitingSlotAmount(KingdomType.Limbo, 3, MilitaryProductionType.Healing, MilitaryType.Soldier);
            Assert.Equal(3, model.GetAvailableRecruitingSlotAmount(KingdomType.Limbo, MilitaryProductionType.Healing, MilitaryType.Soldier));
            // The Tool healing queue was never set and reads 0.
            Assert.Equal(0, model.GetAvailableRecruitingSlotAmount(KingdomType.Limbo, MilitaryProductionType.Healing, MilitaryType.Tool));

            var order = new RecruitUnitVO { UnitId = 7, Amount = 5 };
            model.SetDelayedRecruitUnitVO(KingdomType.Limbo, order);
            // Removing the delayed order returns the same instance that was stored. A second
            // removal returns null, so each order is handed out only once.
            Assert.Same(order, model.RemoveDelayedRecruitUnitVO(KingdomType.Limbo));
            Assert.Null(model.RemoveDelayedRecruitUnitVO(KingdomType.Limbo));
        }
    }
}
