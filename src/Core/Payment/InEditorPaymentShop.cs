/*
 * Names the shop backends that can be selected in the editor, including a Local one.
 */
namespace Core.Payment
{
    public enum InEditorPaymentShop
    {
        Local,
        GooglePlay,
        Amazon,
        Itunes
    }
}
