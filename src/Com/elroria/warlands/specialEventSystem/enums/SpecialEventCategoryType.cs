/*
 * Event categories numbered implicitly 0 to 3, with None as the zero default.
 */
namespace com.elroria.warlands.specialEventSystem.enums {
  public enum SpecialEventCategoryType {
    None,

    Daily,
    LimetedTime,
    GoldPurchase
  }
}
