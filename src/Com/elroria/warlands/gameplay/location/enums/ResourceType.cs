/*
 * Resource kinds with fixed explicit numbers, so member order does not matter; None is 0, the
 * default value.
 */
namespace com.elroria.warlands.gameplay.location.enums {
    public enum ResourceType {
        None = 0,
        Wood = 101100003,
        Stone = 101100004,
        Food = 101100002,
        SoftCurrency = 101100001,
        Premium = 101100000,
        Iron = 101100148,
        Sulfur = 101100149
    }
}
