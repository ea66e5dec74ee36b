/*
 * A list row that shows one castle's coordinates, its kingdom banner and its localized kingdom
 * title. A click on the row is passed on through ItemClickedEvent, carrying the castle stored by
 * SetContent. SetContent must run before any click is handled, because UI_OnClickItem sends
 * whatever CastleVO holds at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.kingdoms.enums;
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.uiWidgets;

namespace Assets.Source.com.elroria.warlands.gameplay.player.view
{
    public class PlayerInfoCastleListItem : MonoBehaviour
    {
        public event GenericEvent<CastleVO> ItemClickedEvent;

        [SerializeField]
        private Text coordinatesLabel;
        [SerializeField]
        private Button goToLocationButton;
        [SerializeField]
        private Image kingdomImage;
        [SerializeField]
        private KingdomIconType kingdomBannerSprite;
        [SerializeField]
        private UILocalizeText kingdomTitleText;
        private CastleVO CastleVO { get; set; }

        public void SetContent(CastleVO castle)
        {
            CastleVO = castle;

            // Coordinates read as x:y, so a position of (12, 7) is shown as 12:7.
            coordinatesLabel.text = castle.Position.x + ":" + castle.Position.y;
        }

        public void UI_OnClickItem()
        {
            // Passes the castle from the most recent SetContent call, which is null if SetContent
            // has not run yet.
            ItemClickedEvent.Fire(CastleVO);
        }

        public void SetKingdomBannerIcon (KingdomType kingdomType)
        {
            // The sprite is picked from the serialized icon type together with the given kingdom.
            kingdomImage.sprite = KingdomIconTypeExtensions.GetSprite(kingdomBannerSprite, kingdomType);
        }

        public void SetKingdomTitleText (string kingdomTitle)
        {
            // The value is set as a localization key, not as display text; the caller passes a
            // title text id.
            kingdomTitleText.SetKey(kingdomTitle);
        }

        public void ShowDisabledState (bool disable)
        {
            // Passing false changes nothing, so the button keeps the colours the template had.
            if (disable)
            {
                // A copy of the current ColorBlock keeps every state colour but normal as it is, so
                // only the normal state takes the disabled colour.
                ColorBlock colorBlock = goToLocationButton.colors;
                colorBlock.normalColor = goToLocationButton.colors.disabledColor;
                goToLocationButton.colors = colorBlock;
            }
        }
    }
}
