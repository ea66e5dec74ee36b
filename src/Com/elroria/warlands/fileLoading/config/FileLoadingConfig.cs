using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.controller;
using com.elroria.warlands.fileLoading.model;
using com.elroria.warlands.fileLoading.model.assetBundles;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.fileLoading.config
{
	/// <summary>
	/// Binds the file data model, the asset bundle model and the file loading signals, and makes
	/// the asset provider that loads assets by id from the bundles.
	/// </summary>
	public class FileLoadingConfig : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			BindSingletonToInterface<FileDataModel, IFileDataModel>(injectionBinder);
			BindSingleton<AssetBundleModel>(injectionBinder);
			BindSingleton<AssetBundleRequestSignal>(injectionBinder);
			BindSingleton<FileProgressSignal>(injectionBinder);
			// A file loading failure restarts the game (ReconnectLohmClientCommand); nothing
			// carries out the restart yet, so the signal is only bound.
			BindSingleton<RestartGameSignal>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			commandBinder.Bind<FileRequestSignal>().To<FileRequestCommand>();
			commandBinder.Bind<AssetBundleUnloadSignal>().To<AssetBundleUnloadCommand>();
		}

		public override void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
		{
			base.SetupCustomThings(injectionBinder, commandBinder);

			// No variations are configured: every asset id is looked up as it is.
			injectionBinder.GetInstance<AssetBundleModel>().InitializeAssetProvider(ScriptableObject.CreateInstance<AssetVariationConfiguration>());
		}
	}
}
