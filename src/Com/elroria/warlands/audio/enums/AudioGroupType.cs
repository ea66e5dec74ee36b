/*
 * Four audio groups, with Master first at implicit value zero.
 */
namespace com.elroria.warlands.audio.enums
{
    public enum AudioGroupType
    {
        Master,
        Ambience,
        Music,
        Sound,
    }
}
