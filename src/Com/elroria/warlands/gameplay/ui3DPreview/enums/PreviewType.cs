/*
 * Preview slots for the 3D UI: Primary at 0 and Secondary at 1.
 */
namespace com.elroria.warlands.gameplay.ui3DPreview.enums

{

    public enum PreviewType

    {

        Primary,

        Secondary

    }

}
