/*
 * Five condition subtypes with implicit values; Undefined is the zero default.
 */
namespace com.elroria.warlands.privateOfferSystem.enums {
  public enum PrivateOfferConditionSubType {
    Undefined,
    PlayerLevel,
    PlayerXP,
    Stone,
    Wood
  }
}
