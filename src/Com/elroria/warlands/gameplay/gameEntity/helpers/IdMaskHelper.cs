using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;

namespace com.elroria.warlands.gameplay.gameEntity.helpers
{
    /// <summary>
    /// Id masks such as "1011XXXX": an id matches when it has the mask's length and every digit that
    /// is not an 'X' is the same.
    /// </summary>
    public static class IdMaskHelper
    {
        public static bool IsIdInMask(int id, string mask)
        {
            if (string.IsNullOrEmpty(mask)) return false;
            string idText = id.ToString();
            if (idText.Length != mask.Length) return false;
            for (int i = 0; i < mask.Length; i++)
            {
                if (mask[i] != 'X' && mask[i] != idText[i]) return false;
            }
            return true;
        }

        public static List<int> FilterItemsByMask(string mask, List<int> itemIds)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                if (IsIdInMask(itemIds[i], mask)) result.Add(itemIds[i]);
            }
            return result;
        }

        /// <summary>
        /// Like FilterItemsByMask, but also drops the ids the entity holds none of.
        /// </summary>
        public static List<int> FilterItemsByMaskClearingZeroValues(string mask, List<int> itemIds, AGameEntity entity)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                int id = itemIds[i];
                if (IsIdInMask(id, mask) && entity.HasItem(id) && entity.GetValue(id) != 0) result.Add(id);
            }
            return result;
        }
    }
}
