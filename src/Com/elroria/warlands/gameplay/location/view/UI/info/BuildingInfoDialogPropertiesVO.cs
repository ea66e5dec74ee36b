/*
 * Screen properties for the building info dialog, holding the balancing item node the dialog is
 * opened for.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.location.view.UI.info
{
    public class BuildingInfoDialogPropertiesVO : IScreenPropertiesVO
    {
        public ItemXmlNodeVO SourceNodeVo { get; set; }
    }
}
