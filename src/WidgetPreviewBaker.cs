/*
 * Renders a UI widget prefab into a PNG preview. TakeSnapshot instantiates the widget, fits an
 * orthographic camera to it and renders into a float render texture. It then reads the pixels
 * back, restores the camera, removes the instance and calls SavePicture. The texture is also
 * returned to the caller.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;


public class WidgetPreviewBaker : MonoBehaviour
{
    public Camera BakingCamera;
    public Transform WidgetParent;
    public int Width = 256;
    public int Height = 256;
    public Texture2D TakeSnapshot(string widgetPath, GameObject widgetToSnapshot)
    {   
        GameObject widget = InstanceWidget(widgetToSnapshot, WidgetParent);
        widget.transform.SetParent(WidgetParent);
        

        RectTransform wTransform = widget.GetComponent<RectTransform>();
        // orthographicSize is half the visible height, so a 400x200 widget gives 200 and the
        // square target then shows 400 units both ways.
        float widgetBestSize = Mathf.Max(wTransform.rect.width, wTransform.rect.height)/2;
        
        BakingCamera.orthographicSize = widgetBestSize;
        
        Camera camera = BakingCamera;
        Transform cameraParent = camera.transform.parent;
        // Parenting to the widget lets the rect centre serve as a local position, with z at -10
        // placing the camera in front.
        camera.transform.SetParent(wTransform);
       
        camera.transform.localPosition = new Vector3(wTransform.rect.center.x, wTransform.rect.center.y, -10);

        Texture2D preview = new Texture2D(Width, Height, TextureFormat.RGBAFloat, false);
        RenderTexture rt = new RenderTexture(Width, Height, 24, RenderTextureFormat.ARGBFloat);
        
        camera.targetTexture = rt;
        camera.Render();
        
        // ReadPixels copies from the active render texture, so this must be set before reading.
        RenderTexture.active = rt;
        preview.ReadPixels(new Rect(0, 0, Width, Height), 0, 0);
        
        camera.targetTexture = null;
        
        RenderTexture.active = null;
        DestroyImmediate(rt);
        camera.transform.SetParent(cameraParent);
        DestroyImmediate(widget);
        SavePicture(preview, widgetPath.Replace("Widgets", "WidgetPreviews"));
        
        return preview;
    }
    public void SavePicture(Texture2D picture, string path)
    {    
        byte[] bytes = picture.EncodeToPNG();
        
        var i1 = path.LastIndexOf('/');
        var i2 = path.IndexOf('/');
        // For "Assets/WidgetPreviews/A/b.prefab", i2=6 and i1=23 give "/WidgetPreviews/A/".
        var relativePath = path.Substring(i2, i1-i2 +1);
        Directory.CreateDirectory(Application.dataPath + relativePath);

        // Removing "Assets" matters because dataPath already ends in that folder; the example
        // becomes ".../WidgetPreviews/A/b.png".
        string full = Application.dataPath + path.Replace("Assets", string.Empty).Replace(".prefab", string.Empty)+".png";
        File.WriteAllBytes(full, bytes);
    }

    static GameObject InstanceWidget(GameObject original, Transform parent) {
        GameObject widget = (GameObject)Instantiate(original);
        widget.name = original.name;

        if(parent != null){
            widget.transform.SetParent(parent, false);
        }
        
        return widget;
    }
}
