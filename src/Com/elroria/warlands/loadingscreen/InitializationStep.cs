/*
 * Startup steps in declaration order: None, file system, asset bundle database, server connection,
 * required assets, scene.
 */
namespace com.elroria.warlands.loadingscreen

{

    public enum InitializationStep

    {

        None,

        InitFileSystem,

        InitAssetBundleDatabase,

        ConnectToServer,

        LoadRequiredAssets,

        LoadScene

    }

}
