/*
 * Cycles through a list of filter categories with next and previous buttons, wrapping at both
 * ends. Initialize must run first: it stores the list, caches its count and resets the position to
 * the first entry without firing anything. Each step relabels the control when the category has a
 * text id. It then raises ChangeCategoryEvent with the category's Id, not its position in the
 * list.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.attackWarning.component {
    public class ItemNavigatorComponent : MonoBehaviour {
        
        [SerializeField]
        private UILocalizeText label;
        
        /*Variables*/
        private List<FilterCategory> categories;

        private int currentCategoryId;
        /// <summary>
        /// Cached at Initialize, so later changes to the list's length are not seen by the wrap
        /// logic.
        /// </summary>
        private int categoryCount;
        
        /*Events*/
        public event GenericEvent<int> ChangeCategoryEvent;

        public void Initialize(List<FilterCategory> filterCategories) {
            categories = filterCategories;
            categoryCount = categories.Count;
            currentCategoryId = 0;
        }
        
        private void SetLocalizedLabel(string textId) {
            label.text = Localize.Text(textId);
        }
        
        public void SetLabel(string text) {
            label.SetLocalizedText(text);
        }

        public void UI_OnFilterNextButtonClicked() {
            currentCategoryId++;
            if(currentCategoryId >= categoryCount) {
                // With three categories, index 2 steps to 3 and wraps to 0; Previous likewise
                // wraps 0 to 2.
                currentCategoryId = 0;
            }
            CategoryChanged(currentCategoryId);
        }

        public void UI_OnFilterPreviousButtonClicked() {
            currentCategoryId--;
            if(currentCategoryId < 0) {
                currentCategoryId = categoryCount - 1;
            }
            CategoryChanged(currentCategoryId);
        }

        private void CategoryChanged(int currentCategoryId) {
            var category = categories[currentCategoryId];
            if(category.TextId != null) {
                SetLocalizedLabel(category.TextId);
            }
            ChangeCategoryEvent.Fire(categories[currentCategoryId].Id);
        }
        
        /*Properties*/
        public int CurrentCategoryId {
            get { return currentCategoryId; }
        }
    }
}
