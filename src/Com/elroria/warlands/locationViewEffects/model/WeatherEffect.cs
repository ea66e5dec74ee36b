/*
 * Weather effects in the cycle; None means no effect is showing.
 */
namespace com.elroria.warlands.locationViewEffects.model
{
    public enum WeatherEffect
    {
        None,
        Rain,
        Sun
    }
}
