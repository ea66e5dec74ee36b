/*
 * Offer states with explicit integer values, so declaration order sets none of them. Every failed,
 * rejected, expired and canceled state lies between 400 and 450.
 */
namespace com.elroria.warlands.privateOfferSystem.enums {
  public enum PrivateOfferState {
    Undefined = 0,
    Precondition = 10,
    PreconditionFailed = 410,
    QuestPending = 21,
    QuestStarted = 22,
    OfferReady = 40,
    OfferPending = 41,
    CooldownAfterSucceededIteration = 50,
    CooldownAfterFailedIteration = 51,
    QuestRejected = 421,
    QuestFailed = 422,
    QuestExpired = 423,
    OfferRejected = 441,
    OfferFailed = 442,
    OfferExpired = 443,
    RewardFailed = 444,
    /// <summary>
    /// Evaluates to 240.
    /// </summary>
    OfferAccepted = -400 + 640,
    OfferSucceeded = 200,
    Canceled = 400,
    CanceledByAbtest = 401,
    IterationSucceeded = 250,
    /// <summary>
    /// Evaluates to 450.
    /// </summary>
    IterationFailed = -200 + 650,
    ClientOfferRewarded = 299
  }
}
