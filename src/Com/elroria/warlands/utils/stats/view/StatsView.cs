/*
 * Debug overlay panel that shows the device model and graphics device name, and while its
 * container is visible refreshes frame rate and memory figures on a fixed interval. Frames are
 * counted per OnRenderObject call and averaged over each interval. The container background
 * switches to warnColor when the measured rate falls below the threshold. UIToggle shows or hides
 * the container and restarts the measurement.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem;



namespace com.elroria.warlands.utils.stats.view
{
    public class StatsView : APanelScreenView
    {
        public float updateIntervall = 0.5f;
        public float warnFpsThreshold = 28.0f;
        public Color warnColor = Color.red;

        public Text txt_deviceModel;
        public Text txt_graphicsName;
        public Text txt_fps;
        public Text txt_sysMemGpuMem;
        public Text txt_monoAndHeapUsed;
        public Text txt_mediatorCount;

        public Button toggle;

        public GameObject container;
        public Image containerImage;
        /// <summary>
        /// Captured in Awake from the container image, so the warning tint can be undone.
        /// </summary>
        Color normalContainerColor;

        private float passedTime;
        /// <summary>
        /// Stored as a float so that frames / passedTime is float division.
        /// </summary>
        private float frames;
        private float fps;

        protected override void Awake()
        {
            base.Awake();

            txt_deviceModel.text = SystemInfo.deviceModel;
            txt_graphicsName.text = SystemInfo.graphicsDeviceName;
            txt_fps.text = string.Empty;
            txt_sysMemGpuMem.text = string.Empty;
            txt_monoAndHeapUsed.text = string.Empty;
            txt_mediatorCount.text = string.Empty;

            fps = 0;
            frames = 0;
            passedTime = 0;
            // Read before any warning tint is applied, so it holds the image's initial color.
            normalContainerColor = containerImage.color;

			container.SetActive(false);
        }

        public void OnRenderObject()
        {
            // While hidden, nothing is counted, so a hidden overlay adds no per-frame cost beyond
            // this check.
            if(!container.activeSelf) return;

            frames++;
            passedTime += Time.deltaTime;

            if (passedTime >= updateIntervall)
            {
                // Averages over the whole elapsed time, not the nominal interval. For example, 15
                // frames over 0.5 s gives 30.00. 13 frames over 0.52 s gives 25, which is below
                // the default 28 and turns the container warnColor.
                fps = frames / passedTime;

                txt_fps.text = "Fps: " + fps.ToString("0.00");
                txt_sysMemGpuMem.text = "SysMem: " + SystemInfo.systemMemorySize + " MB / GpuMem: " + SystemInfo.graphicsMemorySize + " MB";
                // Dividing by 1024 gives kilobytes, and integer division drops the remainder.
                txt_monoAndHeapUsed.text = "Mono: " + (Profiler.GetMonoUsedSize() / 1024) + " kB / Heap:" + ((Profiler.GetMonoHeapSize() / 1024)) + " kB";

                passedTime = 0;
                frames = 0;

                containerImage.color = fps < warnFpsThreshold ? warnColor : normalContainerColor;
            }
        }

        public void UIToggle()
        {
			container.SetActive (!container.activeSelf);
            // Resetting here drops any partial interval from before the toggle, so the next
            // reading covers only time shown since this toggle.
            frames = 0;
            passedTime = 0;
        }
    }
}
