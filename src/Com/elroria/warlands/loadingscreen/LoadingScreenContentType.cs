/*
 * Loading screen content: None at 0, then Splash and Loading.
 */
namespace com.elroria.warlands.loadingscreen

{

    public enum LoadingScreenContentType

    {

        None,

        Splash,

        Loading

    }

}
