using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.view.vo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;

namespace com.elroria.warlands.gameplay.alliance.view
{
    /// <summary>
    /// What the donate dialog offers and what is chosen: per resource, the own stock in the source
    /// kingdom, the alliance's stock and capacity, and the amount chosen to donate. Soft currency
    /// and food are listed but not shown, as in the alliance storage. Inventory changes of the
    /// shown stocks are passed on to their rows.
    /// </summary>
    public class AllianceDonateDialogModel
    {
        private static readonly ResourceType[] Resources =
        {
            ResourceType.Wood, ResourceType.Stone, ResourceType.Iron, ResourceType.Sulfur, ResourceType.Food, ResourceType.SoftCurrency
        };

        private readonly Dictionary<int, ResourceAmountChooseItemVO> items = new Dictionary<int, ResourceAmountChooseItemVO>();

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

        [PostConstruct]
        public void PostConstruct()
        {
            InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
        }

        /// <summary>
        /// The rows for the source kingdom, keyed by resource item id, with nothing chosen yet (as
        /// the dialog's new rows start).
        /// </summary>
        public Dictionary<int, ResourceAmountChooseItemVO> CreateResourceAmountChooseItemVOs(KingdomType kingdomType)
        {
            AreaEntity area = GameEntityModelReader.GetAreaForKingdom(kingdomType);
            AllianceEntity alliance = GameEntityModelReader.OwnAlliance;
            var result = new Dictionary<int, ResourceAmountChooseItemVO>();
            foreach (ResourceType resource in Resources)
            {
                int id = resource.GetResourceItemId();
                int capacityId = resource.GetResourceCapacityItemId();
                result[id] = new ResourceAmountChooseItemVO
                {
                    SourceStockItem = new EntityInventoryItem(area, id, BalancingXmlModel.GetItemVO(id)),
                    DestinationStockItem = new EntityInventoryItem(alliance, id, BalancingXmlModel.GetItemVO(id)),
                    DestinationStockCapacity = alliance != null && capacityId > 0 && alliance.HasItem(capacityId) ? alliance.GetIntValue(capacityId) : 0,
                    SourceKingdomType = kingdomType,
                    ShowResource = resource != ResourceType.Food && resource != ResourceType.SoftCurrency
                };
            }

            items.Clear();
            foreach (var item in result)
            {
                items.Add(item.Key, item.Value);
            }
            return result;
        }

        /// <summary>
        /// Reads the rows of the kingdom anew, with nothing chosen.
        /// </summary>
        public void UpdateResouceAmountChooseItemVOs(KingdomType kingdomType)
        {
            CreateResourceAmountChooseItemVOs(kingdomType);
        }

        /// <summary>
        /// The rows last read, keyed by resource item id, with the amounts chosen.
        /// </summary>
        public IEnumerable<KeyValuePair<int, ResourceAmountChooseItemVO>> ChosenItems
        {
            get { return items; }
        }

        public void SetResourceAmount(int resourceId, int amount)
        {
            ResourceAmountChooseItemVO item;
            if (items.TryGetValue(resourceId, out item))
            {
                item.ChosenAmount = amount;
            }
        }

        private void OnInventoryUpdated(int itemId, double previousValue, AGameEntity entity)
        {
            ResourceAmountChooseItemVO item;
            if (!items.TryGetValue(itemId, out item))
            {
                return;
            }
            foreach (IInventoryItem stock in new[] { item.SourceStockItem, item.DestinationStockItem })
            {
                var entityItem = stock as EntityInventoryItem;
                if (entityItem != null && entityItem.Entity == entity)
                {
                    entityItem.NotifyValueChanged();
                }
            }
        }
    }
}
