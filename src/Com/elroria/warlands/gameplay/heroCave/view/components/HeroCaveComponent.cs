/*
 * Scene component of the hero cave model. From Start until it is destroyed it publishes itself as
 * the static Instance, which is how the panel finds it. IsBusy switches between a busy cave object
 * and a mist object. The busy object's transform is the anchor the panel follows.
 */
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.attributes;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroCave.view.components
{
    public class HeroCaveComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject busyCave;

        [SerializeField]
        private GameObject mist;

        [SerializeField]
        private Vector3 panelOffset;

        [Header("Toast")]
        [SerializeField, LocalizedString]
        public string ToastTitle;

        /// <summary>
        /// Null before any Start and after OnDestroy; a later instance's Start replaces it.
        /// </summary>
        public static HeroCaveComponent Instance { get; private set; }

        public bool IsBusy
        {
            set
            {
                busyCave.SetActive(value);
                mist.SetActive(!value);
            }
        }

        public Transform CaveTransform
        {
            get { return busyCave.transform; }
        }

        public Vector3 PanelOffset
        {
            get { return panelOffset; }
        }

        protected void Start()
        {
            Instance = this;
        }

        protected void OnDestroy()
        {
            Instance = null;
        }
    }
}
