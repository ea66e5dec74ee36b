/*
 * Shows a name line with an optional icon and level number. Setup writes the name, then either
 * shows the default icon with the localized level or hides both. The outpost path skips Setup and
 * calls DisplayName, AllowLevelTextInformation and DisplayIcon directly, which shows an icon
 * without a number.
 */
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNamePlayerNameComponent : MonoBehaviour
    {
        [SerializeField]
        private Text playerNameText;

        [SerializeField]
        private Image levelImage;

        [SerializeField]
        private Text levelText;

        /// <summary>
        /// A level of -1 or lower means there is no level, and both the icon and the number are
        /// hidden. A level of 0 or more shows the default icon and the level rounded to a whole
        /// number.
        /// </summary>
        public void Setup(string playerName, int level)
        {
            DisplayName(playerName);
            if (level > -1)
            {
                DisplayIcon(ObjecNameIconType.Default);
                AllowLevelTextInformation(true);
                levelText.text = Localize.Number(level, 0, LocalizeRoundOption.Round);
            }
            else
            {
                levelImage.gameObject.SetActive(false);
                AllowLevelTextInformation(false);
            }
        }

        public void ApplyColor(Color color)
        {
            playerNameText.color = color;
        }

        /// <summary>
        /// The alpha goes only to the level icon and the level text. The name text keeps whatever
        /// alpha the color passed to ApplyColor has.
        /// </summary>
        public void ApplyAlpha(float alphaValue)
        {
            Color color = levelImage.color;
            color.a = alphaValue;
            levelImage.color = color;

            color = levelText.color;
            color.a = alphaValue;
            levelText.color = color;
        }

        public void DisplayName(string playerName)
        {
            playerNameText.text = playerName;
        }

        public void AllowLevelTextInformation(bool value)
        {
            levelText.gameObject.SetActive(value);
        }

        /// <summary>
        /// Always makes the icon visible, then loads the sprite whose name NameplateIconHelper
        /// gives for the icon type.
        /// </summary>
        public void DisplayIcon(ObjecNameIconType iconType)
        {
            levelImage.gameObject.SetActive(true);
            levelImage.sprite = Singleton<SpriteProvider>.Instance.GetSprite(NameplateIconHelper.GetName(iconType));
        }
    }
}
