/*
 * Click sources with explicit values 0 to 13, so each integer stays fixed when members are added
 * or reordered; Undefined is 0.
 */
namespace com.elroria.warlands.tracking.enums
{
  public enum PaymentShopClickSource
  {
    Undefined = 0,
    UserStatePanel = 1,
    NoMoney = 2,
    Fightscreen = 3,
    SpecialOffer = 4,
    CastleQuestInfoDialog = 5,
    MoreOptions = 6,
    SpecialOfferBetter = 7,
    PremiumMarketPlace = 8,
    PrivateOfferDecoration = 9,
    PrivatePrimeTimeOffer = 10,
    AlliPaymentBonus = 11,
    PrivateOfferCoinmine = 12,
    PaymentRewardSpecialOffer = 13
  }
}
