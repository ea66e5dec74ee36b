/*
 * StrangeIoC signal that passes one UnityDeviceInformation value to its listeners on dispatch.
 */
using strange.extensions.signal.impl;
using Elroria.Core.Tracking;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackUnityDeviceInformationEventDelayedSignal : Signal<UnityDeviceInformation>
	{
		public TrackUnityDeviceInformationEventDelayedSignal()
		{
		}
	}
}
