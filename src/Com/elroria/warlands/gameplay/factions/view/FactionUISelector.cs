/*
 * Represents one faction entry in the faction change dialog. A change of its toggle's value
 * reports the selector's sibling index through OnFactionSelected. Select, PreSelect and Unselect
 * switch the highlight and particle objects and fire the matching toggle animation trigger.
 * GetSelectedFaction returns the faction the entry stands for.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.factions.view
{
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

        /// <summary>
        /// A selector of the faction as the dialog's prefab holds one: its toggle (with the
        /// animator that shows the toggle's states) reports it as selected, and its highlight and
        /// particles show the selection.
        /// </summary>
        public static FactionUISelector Create(FactionEnum faction, Transform parent) {
            var selectorObject = new GameObject(faction.ToString());
            // The object stays inactive while its components are added, so Unity calls Awake only
            // on activation at the end, after the Toggle already exists.
            selectorObject.SetActive(false);
            selectorObject.transform.SetParent(parent, false);
            selectorObject.AddComponent<Animator>();
            Toggle selectorToggle = selectorObject.AddComponent<Toggle>();
            FactionUISelector selector = selectorObject.AddComponent<FactionUISelector>();
            selector.FactionID = faction;
            selector.Highlight = new GameObject("Highlight");
            selector.Highlight.transform.SetParent(selectorObject.transform, false);
            selector.ParticlesGameObject = new GameObject("Particles");
            selector.ParticlesGameObject.transform.SetParent(selectorObject.transform, false);
            // Any value change, whether on or off, reports a selection.
            selectorToggle.onValueChanged.AddListener(isOn => selector.OnSelection());
            selectorObject.SetActive(true);
            return selector;
        }

        public void Awake() {
            // Caches the toggle; Select, Unselect and PreSelect use its animator, so they need a
            // Toggle on the same object.
            toggle = GetComponent<Toggle>();
        }

        public void PreSelect() {
            // Moves to sibling position 1, the slot PreselectFaction swaps this selector into, so
            // a later click reports index 1.
            transform.SetSiblingIndex(1);
            Select();
            toggle.animator.SetTrigger(toggle.animationTriggers.highlightedTrigger);
        }

        public FactionEnum GetSelectedFaction()
        {
            return FactionID;
        }

        public void OnSelection() {
            // Sends the sibling index rather than the faction, so listeners must look the selector
            // up by position.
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

        /// <summary>
        /// Disabling drops every subscriber, so listeners must subscribe again after the object is
        /// enabled.
        /// </summary>
        public void OnDisable() {
            OnFactionSelected = null;
        }
    }
}
