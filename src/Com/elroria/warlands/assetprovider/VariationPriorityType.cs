/*
 * Three priority modes for asset variations, with explicit integer values zero to two.
 */
namespace com.elroria.warlands.assetprovider {
    public enum VariationPriorityType {
        Normal = 0,
        Prioritary = 1,
        Mixed = 2
    }
}
