/*
 * A label with previous and next filter buttons. Each button raises FilterButtonClickEvent with
 * Previous or Next, and the label text comes from localization using a text id. Showing or hiding
 * toggles the whole GameObject, so a hidden navigator's buttons get no clicks.
 */
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    public class ItemNavigatorComponent : MonoBehaviour
    {
        [SerializeField] private Text itemNavigatorText;

        public event GenericEvent<ItemNavigatorButtonType> FilterButtonClickEvent;      

        public void SetItemNavigatorLabel(string textId)
        {
            itemNavigatorText.text = Localize.Text(textId);
        }    

        public void UI_OnFilterNextButtonClicked()
        {
            FilterButtonClickEvent.Fire(ItemNavigatorButtonType.Next);
        }

        public void UI_OnFilterPreviousButtonClicked()
        {
            FilterButtonClickEvent.Fire(ItemNavigatorButtonType.Previous);
        }

        public void ShowItemNavigator()
        {
            gameObject.SetActive(true);
        }

        public void HideItemNavigator()
        {
            gameObject.SetActive(false);
        }
    }
}
