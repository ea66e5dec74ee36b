/*
 * Represents a single entry in the dropdown popup and forwards its click back to the owning
 * UIDropdown. UIDropdown.UpdatePopupItems sets the text key, parameters, icon, index and owner on
 * each copy. Clicking then selects that index and closes the popup.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    public class UIDropdownItemButton : MonoBehaviour
    {
        [SerializeField] protected UILocalizeText textField;        
        [SerializeField] protected Image icon;
        
        public int ItemIndex { get; set; }
        public UIDropdown Dropdown { get; set; }
        public Hashtable CurrentLocalizeHash { get; private set; }
        public UILocalizeText TextField { get { return textField; } }
        public Image Icon { get { return icon; } } 

        public string LocalizedTextId
        {
            // Without a text field the key reads as an empty string, and writing it is ignored.
            get { return textField != null ? textField.GetCurrentKey() : string.Empty; }
            set
            {
                if (textField != null)
                {
                    textField.SetKey(value);
                }
            }
        }

        public void SetHashTable(Hashtable hashTable)
        {
            if (textField != null)
            {
                textField.Hashtable = hashTable;
            }
        }
        public Sprite Sprite
        {
            get {  return icon != null ? icon.sprite : null; }
            set
            {
                if (icon != null)
                {
                    icon.sprite = value;
                }
            }
        }

        /// <summary>
        /// Dropdown must already be set, as UpdatePopupItems does. Setting SelectedItem raises
        /// ItemSelected before the popup is hidden.
        /// </summary>
        public void OnClick()
        {
            Dropdown.SelectedItem = ItemIndex;
            Dropdown.PopupPanelVisible = false;
        }
    }
}
