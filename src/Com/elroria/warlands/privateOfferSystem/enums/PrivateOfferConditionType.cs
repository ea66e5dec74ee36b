/*
 * Two string constants, "preCondition" and "mainCondition", compiled into each caller as const
 * values.
 */
namespace com.elroria.warlands.privateOfferSystem.enums
{
  public static class PrivateOfferConditionType
  {
    public const string PreCondition = "preCondition";
    public const string MainCondition = "mainCondition";
  }
}
