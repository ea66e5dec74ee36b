using com.elroria.warlands.startup.strange;
using strange.extensions.injector.api;

namespace com.elroria.warlands.deviceInfo.config
{
	/// <summary>
	/// Binds the one device info model, reachable both as IDeviceInfoModel and as DeviceInfoModel.
	/// </summary>
	public class DeviceInfoConfig : AStrangeConfig
	{
		public DeviceInfoConfig() { }

		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			DeviceInfoModel model = new DeviceInfoModel();
			injectionBinder.Bind<IDeviceInfoModel>().ToValue(model);
			injectionBinder.Bind<DeviceInfoModel>().ToValue(model);
		}
	}
}
