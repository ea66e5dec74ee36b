/*
 * Unity view holding the battle overview tab's hero rows, each cloned from a template row set in
 * the inspector and parented under a list object. Rows are kept in a dictionary keyed by hero id.
 * The mediator adds and removes rows and pushes level, defense, loot and status updates by id, and
 * updates for ids without a row are ignored.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.utils.extensionMethods;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.battles
{
    using UnityEngine;

    public class BattleOverviewHeroesTabView : ATabView 
    {
        [SerializeField]
        private BattleOverviewHeroListItem listItem;

        [SerializeField]
        private uiWidgets.UIItemList parentListItem;

        [SerializeField]
        private Sprite[] status;

        /// <summary>
        /// Created in Awake, so AddHeroItem and the lookups depend on Awake having run.
        /// </summary>
        private Dictionary<int, BattleOverviewHeroListItem> listItems;

        protected void Awake()
        {
            listItems = new Dictionary<int, BattleOverviewHeroListItem>();

        }

        /// <summary>
        /// Reuses an existing row for the id, otherwise clones the template. Either way the row is
        /// renamed to the id, reparented, stored and activated. Repositioning is left to the
        /// caller.
        /// </summary>
        public BattleOverviewHeroListItem AddHeroItem( int id ) {

            if (!listItems.TryGetValue(id, out BattleOverviewHeroListItem item))
            {
                item = Object.Instantiate(listItem);
            }

            item.transform.name = id.ToString();
            item.Id = id;

            item.transform.SetParent(parentListItem.transform, false);

            listItems[id] = item;

            item.gameObject.SetActive(true);

            return item;
        }

        /// <summary>
        /// Removes the entry, destroys the row's object and repositions the list. Unknown ids do
        /// nothing.
        /// </summary>
        public void RemoveHeroItem(int id)
        {
            if (listItems.TryGetValue(id, out BattleOverviewHeroListItem item))
            {
                listItems.Remove(id);
                item.gameObject.Destroy();
                ListItem.RepositionNow();
            }
        }

        public void UpdateLevel( int id, int value ) {
            BattleOverviewHeroListItem item = GetBattleOverviewById(id);
            if (item != null) {
                item.SetLevel( value );
            }
        }

        public void UpdateDefend( int id, float value, bool attackPermission ) {
            BattleOverviewHeroListItem item = GetBattleOverviewById(id);
            if (item != null) {
                item.SetDefend( value );
                item.SetUserCanAttack(attackPermission);
            }
        }

        public void UpdateLoot(int id, float value) {
            BattleOverviewHeroListItem item = GetBattleOverviewById(id);
            if (item != null)
            {
                item.SetLoot(value);
            }
        }

        /// <summary>
        /// The value is an index into the status sprite array and is shown in the faction picture
        /// slot. A value outside the array throws.
        /// </summary>
        public void UpdateStatus( int id, int value ) {
            BattleOverviewHeroListItem item = GetBattleOverviewById(id);
            if (item != null) {
                item.SetFactionPicture(status[value]);
            }
        }

        public BattleOverviewHeroListItem GetBattleOverviewById(int id)
        {
            listItems.TryGetValue(id, out BattleOverviewHeroListItem item);

            return item;
        }

        /// <summary>
        /// Throws with the view's name when the template row is unassigned, and otherwise returns
        /// the parent list.
        /// </summary>
        public uiWidgets.UIItemList ListItem
        {
            get
            {
                if (!listItem)
                {
                    throw new System.Exception(name + " has missing setup in the unity editor for the " + typeof(uiWidgets.UIItemList).Name);
                }

                return parentListItem;
            }
        }

    }
}
