/*
 * Read-only contract describing the running device: identity strings, device category and
 * platform, CPU count and memory, screen resolution, texture size variation, DPI and physical
 * screen size, GPU name, memory and capabilities, operating system flags and version, and the
 * network connection type. Every member is a getter, so consumers can read these values but never
 * change them through this interface.
 */
using com.elroria.warlands.utils.helpers;
using Gen.Protocol;
using Elroria.Core.Tracking;
using UnityEngine;

namespace com.elroria.warlands.deviceInfo
{
    public interface IDeviceInfoModel
    {
        string UniqueId { get; }
        string ProductModel { get; }
        string ProductBrand { get; }
        string ProductName { get; }
        string ProductManufacturer { get; }
        string AndroidDevice { get; }
        DeviceType DeviceCategory { get; }
        PlatformId PlatformId { get; }

        //physical hardware info
        string CPUArchitecture { get; }
        int CPUProcessorCount { get; }
        int CPUMemorySize { get; }
        int CPUFreeMemorySize { get; }
        bool Is64Bit { get; }
        /// <summary>
        /// Resolution and the reference camera resolution use the IntVector2 type, while DPI and
        /// screen size use Unity's float Vector2.
        /// </summary>
        IntVector2 Resolution { get; }
        int TextureSizeVariationIndex { get; }
        float TextureSizeVariation { get; }
        Vector2 DPIVector { get; }
        float DPI { get; }
        Vector2 ScreenSizeCm { get; }
        float ScreenDiagonalInches { get; }
        float FallbackDPI { get; }
        IntVector2 ReferenceCameraResolution { get; }

        //GPU
        string GPUName { get; }
        string GPUVendor { get; }
        string GPUVersion { get; }
        int GPUMemorySize { get; }
        bool IsMultiThreadedRendering { get; }
        int ShaderLevel { get; }
        int SupportedRenderTargetCount { get; }

        //Operating System
        string OS { get; }
        bool IsApple { get; }
        bool IsAndroid { get; }
        string OSVersion { get; }
        ConnectionType ConnectionType { get; }
    }
}
