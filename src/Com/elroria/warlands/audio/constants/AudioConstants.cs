/*
 * Holds a volume name string and float volume limits, where the default of 0 lies inside the -80
 * to 20 range.
 */
namespace com.elroria.warlands.audio.constants
{
    public static class AudioConstants
    {
        public const string Volume = "Volume";

        public const float DefaultVolume = 0f;
        public const float MinVolume = -80f;
        public const float MaxVolume = 20f;
    }
}
