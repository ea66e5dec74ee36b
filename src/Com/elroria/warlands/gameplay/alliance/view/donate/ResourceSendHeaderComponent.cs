/*
 * Header component that only exposes an inspector-assigned KingdomInfoComponent for the source
 * kingdom.
 */
using com.elroria.warlands.gameplay.kingdoms.components.shared;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.donate
{
    public class ResourceSendHeaderComponent : MonoBehaviour
    {
        [SerializeField]						public KingdomInfoComponent SourceKingdomInfoComponent;
    }
}
