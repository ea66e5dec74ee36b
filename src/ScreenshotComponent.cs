/*
 * Captures the rendered screen into a new Texture2D at the end of the frame in which the request
 * is made, and passes the texture to ScreenshotTaken listeners.
 */
using System.Collections;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

public class ScreenshotComponent : MonoBehaviour
{
    public event GenericEvent<Texture2D> ScreenshotTaken;

    private Texture2D TakeScreenshot()
    {
        var screenshot = new Texture2D(Screen.width, Screen.height);
        screenshot.filterMode = FilterMode.Point;
        screenshot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        screenshot.Apply();
        return screenshot;
    }

    public void RequestScreenShot()
    {
        StartCoroutine(YieldForScreenshot());
    }

    private IEnumerator YieldForScreenshot()
    {
        // ReadPixels reads the current render target, so the capture waits until the frame has
        // been fully drawn.
        yield return new WaitForEndOfFrame();
        ScreenshotTaken.Fire(TakeScreenshot());
    }
}
