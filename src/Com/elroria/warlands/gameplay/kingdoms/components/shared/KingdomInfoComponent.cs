/*
 * Fills a kingdom's icon and title once, through Init; nothing here updates them later.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.kingdoms.components.shared
{
    /// <summary>
    /// Shows one kingdom: its icon in the chosen variant and its localized title.
    /// </summary>
    public class KingdomInfoComponent : MonoBehaviour
    {
        [SerializeField] private Image kingdomIcon;
        [SerializeField] private Text kingdomName;
        [SerializeField] private KingdomIconType kingdomIconType;

        public void Init(KingdomType kingdomType, string kingdomTitleTextId)
        {
            // The variant set on the prefab picks the sprite. MainKingdom and Limbo get the
            // provider's default sprite, and with no provider the icon is set to null.
            kingdomIcon.sprite = kingdomIconType.GetSprite(kingdomType);
            kingdomName.text = Localize.Text(kingdomTitleTextId);
        }
    }
}
