namespace Core.Payment
{
    /// <summary>
    /// Picks the store for this build. The device stores (Google Play, Amazon, iTunes) are not
    /// part of this build, so the payment settings' in-editor choice must be the local store;
    /// another choice throws.
    /// </summary>
    public static class PaymentPlatformFactory
    {
        public static PaymentPlatform GetConcretePlatform()
        {
            CorePaymentSettings settings = CorePaymentSettings.Instance;
            if (settings != null && settings.InEditorPaymentShop != InEditorPaymentShop.Local)
            {
                throw new CorePaymentModuleException("Payment shop " + settings.InEditorPaymentShop + " is not available in this build");
            }
            return new PaymentPlatform(LocalStore.Instance, paymentService => new LocalNetworkController(paymentService));
        }
    }
}
