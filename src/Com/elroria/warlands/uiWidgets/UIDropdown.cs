/*
 * Drives a dropdown built from a Unity Button: clicking the button shows a popup panel whose list
 * is rebuilt from the serialized localized items, and clicking one of those item buttons writes
 * back the chosen index. The selection clamps the index, relabels the main button with the item's
 * localization key and parameters, and raises ItemSelected. Awake must run before OnEnable,
 * because the click listener is attached to the Button that Awake fetches.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem.events;
using JetBrains.Annotations;
using com.elroria.warlands.utils.attributes;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    [RequireComponent(typeof(Button))]
    public class UIDropdown : MonoBehaviour
    {
        [SerializeField] protected UILocalizeText dropdownButtonText;

        [SerializeField] protected UILocalizeText popupTitleLabel;
        
        [SerializeField] protected GameObject popupPanel;

        [SerializeField] protected UIItemList popupListContent;
        
        [SerializeField] protected UIDropdownItemButton listTemplateButton;

        [UsedImplicitly,LocalizedString] 
		[SerializeField]
		private string popupTitle;
        
        [SerializeField] protected List<UIDropdownLocalizedContent> items;

        protected Button dropdownButton;

        protected int selectedItem;

        /// <summary>
        /// Raised with the clamped index whenever SelectedItem is assigned with a non-empty list,
        /// including the assignment made in Awake.
        /// </summary>
        public event GenericEvent<int> ItemSelected;

        public int SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // An empty or null list leaves the selection and label unchanged and raises no
                // event.
                if (items != null && items.Count > 0)
                {
					SetSelectedItemNoEvent(value);
                    ItemSelected.Fire(selectedItem);
                }
            }
        }

		/// <summary>
		/// Updates the selection and label without notifying listeners.
		/// </summary>
		public void SetSelectedItemNoEvent(int itemIndex)
		{
			// Out-of-range indexes are pulled to the nearest end, e.g. 5 with three items becomes
			// 2 and -1 becomes 0.
			selectedItem = Mathf.Clamp(itemIndex, 0, items.Count - 1);
			dropdownButtonText.SetKey(items[selectedItem].Entry);
			dropdownButtonText.Hashtable = items[selectedItem].GetLocalizeHashTable();
		}

        public List<UIDropdownLocalizedContent> Items
        {
            get { return items; }
            set 
            { 
                items = value;
                // A hidden popup is rebuilt the next time it is shown, so it only needs refreshing
                // here when visible.
                if(PopupPanelVisible)
                {
                    UpdatePopupItems();
                }
            }
        }

        public bool PopupPanelVisible
        {
            get { return popupPanel.activeSelf;                 }
            set
            {
                popupPanel.SetActive( value );
                if(value)
                {
                    UpdatePopupItems();
                }
            }
        }

        public bool Active
        {
            // The Button is fetched on demand because this property can be used before Awake has
            // cached it.
            get
            {
                if( dropdownButton == null )
                {
                    dropdownButton = gameObject.GetComponent<Button>();
                }
                return dropdownButton.interactable;
            }
            set
            {
                if( dropdownButton == null )
                {
                    dropdownButton = gameObject.GetComponent<Button>();
                }
                dropdownButton.interactable = value;
            }
        }

        public void ResetVisualToDefaultValue()
        {
            // Goes through the setter, so ItemSelected fires for index 0.
            SelectedItem = 0;
            dropdownButtonText.SetKey( items[selectedItem].Entry );
            dropdownButtonText.Hashtable = items[selectedItem].GetLocalizeHashTable();
        }

        protected virtual void Awake()
        {
            // Must come first, since OnEnable and Active use the cached Button.
            dropdownButton = GetComponent<Button>();
            // Initializes the label from the first item and hides the popup.
            SelectedItem = 0;
            PopupPanelVisible = false;
        }

        protected virtual void OnEnable()
        {
            // OnDisable removes every listener, so re-enabling does not stack duplicate click
            // handlers.
            dropdownButton.onClick.AddListener(() => PopupPanelVisible = true );
            // The template stays hidden; only its copies are shown in the list.
            listTemplateButton.gameObject.SetActive(false);
            if(popupTitleLabel != null)
            {
                popupTitleLabel.SetKey(popupTitle);
            }
        }

        protected virtual void OnDisable()
        {
            dropdownButton.onClick.RemoveAllListeners();
            // Item buttons were wired in UpdatePopupItems and are unhooked here along with the
            // main button.
            foreach(RectTransform item in popupListContent.transform)
            {
                item.GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }

        protected virtual void UpdatePopupItems()
        {
            // The list is rebuilt from scratch each time, so repeated opens never duplicate
            // entries.
            popupListContent.RemoveAllElements();

            for (var i = 0; i < items.Count; ++i)
            {
                var itemButton = Instantiate(listTemplateButton);
                // The currently selected entry is shown in italics.
                itemButton.TextField.fontStyle = i == SelectedItem ? FontStyle.Italic : FontStyle.Normal;
                itemButton.LocalizedTextId = items[i].Entry;
				// Parameters are applied only when the item defines any, since
				// GetLocalizeHashTable returns null for an empty string.
				if (!string.IsNullOrEmpty(items[i].CommaSeparatedHashValues))
				{
                	itemButton.SetHashTable(items[i].GetLocalizeHashTable());
				}
                itemButton.Sprite = items[i].Sprite;
                
                itemButton.ItemIndex = i;
                // The copy needs the index and owner so its OnClick can report the choice back.
                itemButton.Dropdown = this;
                
                itemButton.GetComponent<Button>().onClick.AddListener(itemButton.OnClick);

                // Copies of the hidden template start inactive and must be switched on.
                itemButton.gameObject.SetActive(true);
                
                //Recalculate size
                popupListContent.AddElement(itemButton.transform as RectTransform );
            }
        }
        
        /// <summary>
        /// Calls to this method are compiled only when UNITY_EDITOR is defined.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        protected virtual void SetItemName( UIDropdownItemButton itemButton, int i )
        {
            itemButton.name =  "Item " + i + ": " + items[i];
        }
		
        public void Clear()
        {
            // Empties the existing list in place, so the Items setter does not run and an open
            // popup is not rebuilt.
            if (Items != null)
                Items.Clear();
        }
		
    }
}
