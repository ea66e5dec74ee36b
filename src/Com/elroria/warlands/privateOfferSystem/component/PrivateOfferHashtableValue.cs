/*
 * Names the values an offer hashtable can hold, in target and current pairs for level, XP, stone,
 * wood, food and coins; None is 0.
 */
namespace com.elroria.warlands.privateOfferSystem.component
{
  public enum PrivateOfferHashtableValue
  {
    None,
    PlayerName,
    CostCoins,
    CostGems,
    GemSavings,
    RemainingTime,
    TargetPlayerLevel,
    TargetPlayerXP,
    TargetStone,
    TargetWood,
    TargetFood,
    TargetCoins,
    CurrentPlayerLevel,
    CurrentPlayerXP,
    CurrentStone,
    CurrentWood,
    CurrentFood,
    CurrentCoins
  }
}
