/*
 * Dialog view that shows a building's level, description, stats list and preview, and raises its
 * left and right button clicks as the LeftClicked and RightClicked events. DialogAwake seeds the
 * level placeholder and wires the buttons. SetCommonData sets the title and description, and
 * SetCurrentLevelData fills the level-dependent parts from a BuildingInfoViewVO.
 */
using System.Collections;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats;
using com.elroria.warlands.gameplay.location.view.UI.info.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.info
{
    public class BuildingInfoDialogView : ADialogScreenView
    {
        [SerializeField]
        [Header("Dialog")]
        private GameObject buttonLeft = null;

        [SerializeField]
        private GameObject buttonRight = null;

        [SerializeField]
        private RawImage PreviewImage3D = null;

        [SerializeField]
        private UISpriteProviderComponent PreviewImageSprite = null;

        [SerializeField]
        private UILocalizeText levelText = null;

        [SerializeField]
        private UILocalizeText buildingDescription = null;

        [SerializeField] BuildingStatsWidget buildingStatsWidget;

        [SerializeField]
        GameObject attributesTitle;

        public event GenericEvent LeftClicked;
        public event GenericEvent RightClicked;

        protected override void DialogAwake()
        {
            // default values
            levelText.Hashtable = new Hashtable { { "{LEVEL}", 0 } };

            // listen click
            buttonLeft.GetComponent<Button>().onClick.AddListener(OnLeftClicked);
            buttonRight.GetComponent<Button>().onClick.AddListener(OnRightClicked);
        }

        public void SetCurrentLevelData(BuildingInfoViewVO viewVO)
        {
            // A positive level updates the {LEVEL} placeholder and refreshes the text; otherwise
            // the level text object is deactivated.
            if (viewVO.Level > 0)
            {
                levelText.Hashtable["{LEVEL}"] = viewVO.Level;
                levelText.UpdateText();
            }
            else
            {
                levelText.gameObject.SetActive(false);
            }

            // The left button shows only when a downgrade target exists, and the right one only
            // when an upgrade does.
            buttonLeft.SetActive(viewVO.Downgrade != null);
            buttonRight.SetActive(viewVO.Upgrade != null);

            // A null list hides the stats widget and its title; an empty list still shows both.
            if (viewVO.StatsEntryVos != null)
            {
                buildingStatsWidget.SetData(viewVO.StatsEntryVos);
                buildingStatsWidget.gameObject.SetActive(true);
                attributesTitle.SetActive(true);
            }
            else
            {
                buildingStatsWidget.gameObject.SetActive(false);
                attributesTitle.SetActive(false);
            }

            // A null PreviewSpriteID selects the 3D render image; otherwise the sprite image is
            // shown and set up with that ID.
            if (viewVO.PreviewSpriteID == null)
            {
                PreviewImage3D.gameObject.SetActive(true);
                PreviewImageSprite.gameObject.SetActive(false);
            }
            else
            {
                PreviewImage3D.gameObject.SetActive(false);
                PreviewImageSprite.gameObject.SetActive(true);
                PreviewImageSprite.Setup(viewVO.PreviewSpriteID, true);
            }
        }

        public void SetCommonData(string descriptionId, string buildingName)
        {
            // Title is the inherited dialog title.
            this.Title = buildingName;
            buildingDescription.SetKey(descriptionId);
        }

        private void OnLeftClicked()
        {
            // Passes the click on through the LeftClicked event; the view does nothing else on
            // click.
            LeftClicked.Fire();
        }

        private void OnRightClicked()
        {
            RightClicked.Fire();
        }
    }
}
