namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Balancing property items read by the payment shop: when the prime-time timer turns to its
    /// warning colour (a fraction of the event's duration, and its minimum and maximum in seconds).
    /// The scripts name no balancing ids for them; these are the ids of ItemsXml's properties.
    /// (The mediator named a global namespace enums.PropertyItem for it, which would clash with the
    /// 'enums' alias of PlayerEntity, so it sits beside the mediator.)
    /// </summary>
    public enum PropertyItemIDs
    {
        PrimeTimeWarningRemainingPercentaje = 101100240,
        PrimeTimeWarningMinRemainingTime = 101100241,
        PrimeTimeWarningMaxRemainingTime = 101100242
    }
}
