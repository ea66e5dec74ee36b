/*
 * Runs after an inventory value changes and routes the change to a feature-specific signal chosen
 * by the item's XmlId, passing on the value held before the change. Its injected XmlId,
 * PreviousValue and GameEntity line up with the arguments that UpdateGameEntitiesCommand passes to
 * InventoryUpdatedSignal.Dispatch.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.heroXp.signals;
using com.elroria.warlands.gameplay.reputation.signal;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
    public sealed class InventoryUpdatedCommand : Command
    {
        [Inject]
        public int XmlId { private get; set; }

        [Inject]
        public AGameEntity GameEntity { private get; set; }

        [Inject]
        public double PreviousValue { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public HeroXpPackageUpdatedSignal HeroXpPackageUpdatedSignal { private get; set; }

        [Inject]
        public HonorItemValueChangedSignal HonorItemValueChangedSignal { private get; set; }

        [Inject]
        public FearItemValueChangedSignal FearItemValueChangedSignal { private get; set; }

        public override void Execute()
        {
            // Ids not listed here fall through without any dispatch.
            switch (XmlId)
            {
                case 101100124:
                    HonorItemValueChangedSignal.Dispatch(PreviousValue);
                    break;
                case 101100125:
                    FearItemValueChangedSignal.Dispatch(PreviousValue);
                    break;
                case 129100000:
                case 129100001:
                case 129100002:
                case 129100003:
                case 129100004:
                case 129100005:
                case 129100006:
                case 129100007:
                    // The eight consecutive ids share one handler. The item's
                    // GlobalStoragePackageXmlNodeVO is looked up in the balancing data and sent
                    // together with the previous value.
                    HeroXpPackageUpdatedSignal.Dispatch(BalancingXmlModel.GetItemVO<GlobalStoragePackageXmlNodeVO>(XmlId), PreviousValue);
                    break;
            }
        }
    }
}
