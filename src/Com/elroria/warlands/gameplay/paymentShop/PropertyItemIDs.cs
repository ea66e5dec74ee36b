namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Balancing property items read by the payment shop: when the prime-time timer turns to its
    /// warning colour (a fraction of the event's duration, and its minimum and maximum in seconds).
    /// The balancing ids of these properties are not named anywhere in the scripts, so the members
    /// carry no balancing id here; a lookup finds them only in balancing data that uses these values.
    /// (The mediator named a global namespace enums.PropertyItem for it, which would clash with the
    /// 'enums' alias of PlayerEntity, so it sits beside the mediator.)
    /// </summary>
    public enum PropertyItemIDs
    {
        PrimeTimeWarningRemainingPercentaje,
        PrimeTimeWarningMinRemainingTime,
        PrimeTimeWarningMaxRemainingTime
    }
}
