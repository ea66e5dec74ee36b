/*
 * Item node type that adds nothing to ItemXmlNodeVO.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
    public class NullItemXmlNodeVO : ItemXmlNodeVO
    {
    }
}
