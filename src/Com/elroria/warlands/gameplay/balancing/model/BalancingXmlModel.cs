using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.idMasks;
using com.elroria.warlands.gameplay.gameEntity.helpers;

namespace com.elroria.warlands.gameplay.balancing.model
{
    /// <summary>
    /// The balancing data of the items XML (an ItemsXmlVO asset), indexed by item id. Every item of
    /// every section is reachable by its id; id masks select groups of items by id. The typed
    /// lookups and the loading of the asset are in BalancingXmlModel.Items.cs.
    /// </summary>
    public partial class BalancingXmlModel
    {
        private readonly Dictionary<int, ItemXmlNodeVO> itemsById = new Dictionary<int, ItemXmlNodeVO>();
        private readonly List<ItemXmlNodeVO> itemsInFileOrder = new List<ItemXmlNodeVO>();

        public BalancingXmlModel()
        {
            LoadItems();
        }

        partial void LoadItems();

        /// <summary>
        /// Adds one section of items; an id seen twice keeps its first item.
        /// </summary>
        private void AddSection(IEnumerable section)
        {
            foreach (object entry in section)
            {
                ItemXmlNodeVO item = entry as ItemXmlNodeVO;
                if (item == null || itemsById.ContainsKey(item.Id)) continue;
                itemsById[item.Id] = item;
                itemsInFileOrder.Add(item);
            }
        }


        /// <summary>
        /// The item with this id if it is a T, else null.
        /// </summary>
        public T GetItemVO<T>(int id) where T : class
        {
            ItemXmlNodeVO item;
            itemsById.TryGetValue(id, out item);
            return item as T;
        }


        /// <summary>
        /// The item with this id, of any type, or null.
        /// </summary>
        public ItemXmlNodeVO GetItemVO(int id)
        {
            return GetItemVO<ItemXmlNodeVO>(id);
        }


        public ItemXmlNodeVO GetItemVOById(int id)
        {
            return GetItemVO<ItemXmlNodeVO>(id);
        }


        public bool TryGetVOById<T>(int id, out T vo) where T : class
        {
            vo = GetItemVO<T>(id);
            return vo != null;
        }


        /// <summary>
        /// Every item of type T in file order.
        /// </summary>
        public List<T> GetItemVOs<T>() where T : class
        {
            List<T> result = new List<T>();
            foreach (ItemXmlNodeVO item in itemsInFileOrder)
            {
                T typed = item as T;
                if (typed != null) result.Add(typed);
            }
            return result;
        }


        /// <summary>
        /// The mask text ("1011XXXX") of the id mask item with this id; null for an unknown id.
        /// </summary>
        public string GetMask(int maskId)
        {
            IdMaskItemXmlNodeVO mask = GetItemVO<IdMaskItemXmlNodeVO>(maskId);
            return mask != null ? mask.Mask : null;
        }


        public bool IsIdInMask(int id, int maskId)
        {
            return IdMaskHelper.IsIdInMask(id, GetMask(maskId));
        }


        public List<int> GetItemIdsByMask(int maskId)
        {
            string mask = GetMask(maskId);
            List<int> result = new List<int>();
            foreach (ItemXmlNodeVO item in itemsInFileOrder)
            {
                if (IdMaskHelper.IsIdInMask(item.Id, mask)) result.Add(item.Id);
            }
            return result;
        }


        public List<T> GetItemsByIdMask<T>(int maskId) where T : class
        {
            List<T> result = new List<T>();
            foreach (int id in GetItemIdsByMask(maskId))
            {
                T typed = GetItemVO<T>(id);
                if (typed != null) result.Add(typed);
            }
            return result;
        }
    }
}
