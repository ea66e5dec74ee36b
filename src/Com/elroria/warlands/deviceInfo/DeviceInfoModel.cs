/*
 * Serves device, screen, platform and network figures by reading engine and runtime values on each
 * property access, so the results follow the current screen size and reachability. The derived
 * values build on one another. DPI falls back to a fixed density when the engine reports none.
 * ScreenSizeCm divides pixels by DPI and converts inches to centimetres, and the diagonal is
 * computed from that size. The texture variation index and scale both follow from the shorter
 * screen side.
 */
using System;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.utils.helpers;
using Gen.Protocol;
using Elroria.Core.Tracking;
using UnityEngine;

namespace com.elroria.warlands.deviceInfo
{
    /// <summary>
    /// Reads the device, screen and system figures once from the engine (SystemInfo, Screen,
    /// Application) and serves them through IDeviceInfoModel.
    /// </summary>
    public class DeviceInfoModel : IDeviceInfoModel
    {
        /// <summary>
        /// Converts between inches, which come from pixels divided by DPI, and centimetres.
        /// </summary>
        private const float CmPerInch = 2.54f;
        // Shorter screen side from which the HD texture variation is used.
        private const int HDMinScreenSide = 720;
        /// <summary>
        /// Returned by DPI whenever Screen.dpi is zero or below, which the engine reports when it
        /// cannot tell the density.
        /// </summary>
        private const float DefaultFallbackDPI = 160f;

        public string UniqueId { get { return SystemInfo.deviceUniqueIdentifier; } }
        public string ProductModel { get { return SystemInfo.deviceModel; } }
        public string ProductBrand { get { return string.Empty; } }
        public string ProductName { get { return SystemInfo.deviceName; } }
        public string ProductManufacturer { get { return string.Empty; } }
        public string AndroidDevice { get { return string.Empty; } }

        /// <summary>
        /// Only iPhone, Android and tvOS map to named types; any other platform is DESKTOP unless
        /// the engine calls it mobile, in which case it is UNKNOWN.
        /// </summary>
        public DeviceType DeviceCategory
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.IPhonePlayer: return DeviceType.IPHONE;
                    case RuntimePlatform.Android: return DeviceType.ANDROID_PHONE;
                    case RuntimePlatform.tvOS: return DeviceType.APPLE_TV;
                    default: return Application.isMobilePlatform ? DeviceType.UNKNOWN : DeviceType.DESKTOP;
                }
            }
        }

        /// <summary>
        /// tvOS shares the IOS id with iPhone; editors and standalone players fall to UNKNOWN.
        /// </summary>
        public PlatformId PlatformId
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.IPhonePlayer:
                    case RuntimePlatform.tvOS: return PlatformId.IOS;
                    case RuntimePlatform.Android: return PlatformId.ANDROID;
                    case RuntimePlatform.WebGLPlayer: return PlatformId.WEB;
                    default: return PlatformId.UNKNOWN;
                }
            }
        }

        public string CPUArchitecture { get { return SystemInfo.processorType; } }
        public int CPUProcessorCount { get { return SystemInfo.processorCount; } }
        public int CPUMemorySize { get { return SystemInfo.systemMemorySize; } }
        /// <summary>
        /// System memory in MB minus the managed heap in MB, clamped at 0. GC.GetTotalMemory(false)
        /// counts managed bytes without forcing a collection. Example: 4096 MB system and a 300 MB
        /// heap give 3796.
        /// </summary>
        public int CPUFreeMemorySize { get { return Math.Max(0, SystemInfo.systemMemorySize - (int)(GC.GetTotalMemory(false) / (1024 * 1024))); } }
        public bool Is64Bit { get { return Environment.Is64BitProcess; } }
        public IntVector2 Resolution { get { return new IntVector2(Screen.width, Screen.height); } }

        public int TextureSizeVariationIndex
        {
            // The shorter side makes the result independent of orientation. Example: 1280x720 has
            // 720 as its shorter side, so it is hd; 960x640 has 640, so it is sd.
            get { return Math.Min(Screen.width, Screen.height) >= HDMinScreenSide ? (int)QualityVarianceType.hd : (int)QualityVarianceType.sd; }
        }

        /// <summary>
        /// hd gives full scale 1; any other index gives 0.5.
        /// </summary>
        public float TextureSizeVariation { get { return TextureSizeVariationIndex == (int)QualityVarianceType.hd ? 1f : 0.5f; } }

        public Vector2 DPIVector { get { return new Vector2(DPI, DPI); } }
        public float DPI { get { return Screen.dpi > 0f ? Screen.dpi : FallbackDPI; } }

        /// <summary>
        /// Example: 1080 px at the 160 DPI fallback is 6.75 inches, times 2.54 gives 17.145 cm.
        /// </summary>
        public Vector2 ScreenSizeCm { get { return new Vector2(Screen.width / DPI * CmPerInch, Screen.height / DPI * CmPerInch); } }

        public float ScreenDiagonalInches
        {
            get
            {
                Vector2 cm = ScreenSizeCm;
                // The hypotenuse of the centimetre sides, divided back into inches, equals the
                // pixel diagonal over DPI. Example: 1920x1080 at 160 DPI gives about 2202.9 / 160,
                // which is 13.77 inches.
                return (float)Math.Sqrt(cm.x * cm.x + cm.y * cm.y) / CmPerInch;
            }
        }

        public float FallbackDPI { get { return DefaultFallbackDPI; } }
        public IntVector2 ReferenceCameraResolution { get { return Resolution; } }

        public string GPUName { get { return SystemInfo.graphicsDeviceName; } }
        public string GPUVendor { get { return SystemInfo.graphicsDeviceVendor; } }
        public string GPUVersion { get { return SystemInfo.graphicsDeviceVersion; } }
        public int GPUMemorySize { get { return SystemInfo.graphicsMemorySize; } }
        public bool IsMultiThreadedRendering { get { return false; } }
        public int ShaderLevel { get { return 0; } }
        public int SupportedRenderTargetCount { get { return 1; } }

        public string OS { get { return SystemInfo.operatingSystem; } }
        /// <summary>
        /// True for iOS and tvOS through PlatformId, and for the macOS editor and player.
        /// </summary>
        public bool IsApple { get { return PlatformId == PlatformId.IOS || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer; } }
        public bool IsAndroid { get { return PlatformId == PlatformId.ANDROID; } }
        public string OSVersion { get { return Environment.OSVersion.Version.ToString(); } }

        public ConnectionType ConnectionType
        {
            // Only carrier data counts as mobile; Wi-Fi, cable and no reachability at all all
            // report LAN.
            get { return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ? ConnectionType.MOBILE3G : ConnectionType.LAN; }
        }
    }
}
