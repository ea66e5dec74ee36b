/*
 * Lists the Android stores a payment setup can target, plus None.
 */
namespace Core.Payment
{
    public enum AndroidPlatform
    {
        GooglePlay,
        Amazon,
        None
    }
}
