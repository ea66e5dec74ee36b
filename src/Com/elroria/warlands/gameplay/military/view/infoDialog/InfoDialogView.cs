using System.Collections;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
    /// <summary>
    /// The header shared by the recruiting and upgrade dialogs: the unit's image, name, level and
    /// tier icon, and the list its stat rows go into.
    /// </summary>
    public abstract class InfoDialogView : ADialogScreenView
    {
        [Header("Unit")]
        [SerializeField]
        private Image unitImage;

        [SerializeField]
        private Text unitNameText;

        [SerializeField]
        private UILocalizeText levelText;

        [SerializeField]
        private Image unitIcon;

        [Header("Stats")]
        [SerializeField]
        protected GameObject statItemTemplate;

        [SerializeField]
        protected GameObject statsList;

        /// <summary>
        /// The large image of the unit, loaded by its asset name; it shows once loaded.
        /// </summary>
        protected void SetUnitImage(MilitaryItemVO militaryItemVO)
        {
            string fileName = MilitaryFilenameProvider.GetFilename(militaryItemVO.MilitaryType, militaryItemVO.Name, militaryItemVO.FactionName, false);
            AssetProvider.Instance.GetAsset<Sprite>(fileName, UnitImageLoaded);
        }

        protected void SetUnitName(string textId)
        {
            unitNameText.text = Localize.Text(textId);
        }

        protected void SetLevel(int level)
        {
            levelText.Hashtable = new Hashtable { { "{LEVEL}", Localize.Number(level) } };
        }

        protected void SetIcon(int unitId)
        {
            unitIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(unitId);
        }

        private void UnitImageLoaded(Sprite sprite)
        {
            unitImage.sprite = sprite;
        }
    }
}
