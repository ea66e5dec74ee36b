using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.factions.view
{
    /// <summary>
    /// One faction entry in the dialog; reports its sibling index, not its faction, when selected.
    /// </summary>
    public class FactionUISelector : MonoBehaviour
    {
        [SerializeField]
        private FactionEnum FactionID;
        [SerializeField]
        private GameObject Highlight;
        [SerializeField]
        private GameObject ParticlesGameObject;

        public event GenericEvent<int> OnFactionSelected;

        private Toggle toggle;

        public void Awake() {
            toggle = GetComponent<Toggle>();
        }

        public void PreSelect() {
            // Sibling index 1 must match the slot the view swaps this selector into.
            transform.SetSiblingIndex(1);
            Select();
            toggle.animator.SetTrigger(toggle.animationTriggers.highlightedTrigger);
        }

        public FactionEnum GetSelectedFaction()
        {
            return FactionID;
        }

        public void OnSelection() {
            // The index must match the view's selector array slot, which PreselectFaction keeps in
            // step.
            OnFactionSelected.Fire(transform.GetSiblingIndex());
        }

        public void Select() {
            Highlight.SetActive(true);
            ParticlesGameObject.SetActive(true);
            toggle.animator.SetTrigger(toggle.animationTriggers.pressedTrigger);
        }

        public void Unselect() {
            Highlight.SetActive(false);
            ParticlesGameObject.SetActive(false);
            toggle.animator.SetTrigger(toggle.animationTriggers.normalTrigger);
        }

        public void OnDisable() {
            // Clearing on disable drops the view's handlers, so Setup must subscribe again on each
            // open.
            OnFactionSelected = null;
        }
    }
}
