/*
 * Adds a debug console command that prints the device figures. Register stores the injection
 * binder and registers this class's handler methods with the console. The print command resolves
 * the model from that stored binder each time it runs, so Register must have been called before
 * the command is used.
 */
using Opencoding.CommandHandlerSystem;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.deviceInfo
{
	/// <summary>
	/// Debug console commands for the device info model, read from the injector when a command runs.
	/// </summary>
	public static class DeviceInfoConsoleCommands
	{
		private static IInjectionBinder injectionBinder;

		public static void Register(IInjectionBinder binder)
		{
			injectionBinder = binder;
			CommandHandlers.RegisterCommandHandlers(typeof(DeviceInfoConsoleCommands));
		}

		[CommandHandler(Description = "Prints the device info")]
		private static void DeviceInfoPrint()
		{
			// The model is looked up at call time, so the output reflects whatever model the
			// binder holds at that moment.
			IDeviceInfoModel model = injectionBinder.GetInstance<IDeviceInfoModel>();
			Debug.Log("Device: " + model.ProductModel + " (" + model.DeviceCategory + "), " + model.OS + " " + model.OSVersion
				+ ", CPU " + model.CPUArchitecture + " x" + model.CPUProcessorCount + ", " + model.CPUMemorySize + " MB"
				+ ", GPU " + model.GPUName + " " + model.GPUMemorySize + " MB, resolution " + model.Resolution + ", DPI " + model.DPI
				+ ", connection " + model.ConnectionType);
		}
	}
}
