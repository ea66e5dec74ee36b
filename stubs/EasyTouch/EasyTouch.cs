// Stand-in for the EasyTouch input plug-in: its touch events as plain static events. There is no
// touch screen here: the caller of the stand-in raises them with Raise, and the fingers down are
// counted from the touch starts and ends raised.
using System.Collections.Generic;

public class EasyTouch
{
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchDownHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void SimpleTapHandler(Gesture gesture);
    public delegate void LongTapHandler(Gesture gesture);
    public delegate void OverUIElementHandler(Gesture gesture);
    public delegate void UIElementTouchUpHandler(Gesture gesture);

    public enum EvtType
    {
        On_TouchStart,
        On_TouchDown,
        On_TouchUp,
        On_SimpleTap,
        On_LongTap,
        On_OverUIElement,
        On_UIElementTouchUp
    }

    public static event TouchStartHandler On_TouchStart;
    /// <summary>A finger that is down, at each frame until it is lifted (its position as it moves).</summary>
    public static event TouchDownHandler On_TouchDown;
    public static event TouchUpHandler On_TouchUp;
    public static event SimpleTapHandler On_SimpleTap;
    /// <summary>A finger held down in one place past the long tap time.</summary>
    public static event LongTapHandler On_LongTap;
    public static event OverUIElementHandler On_OverUIElement;
    public static event UIElementTouchUpHandler On_UIElementTouchUp;

    private static readonly HashSet<int> fingersDown = new HashSet<int>();

    public static int GetTouchCount()
    {
        return fingersDown.Count;
    }

    /// <summary>Raises one event; a touch start puts the gesture's finger down, a touch up lifts it.</summary>
    public static void Raise(EvtType type, Gesture gesture)
    {
        switch (type)
        {
            case EvtType.On_TouchStart:
                fingersDown.Add(gesture.fingerIndex);
                On_TouchStart?.Invoke(gesture);
                break;
            case EvtType.On_TouchDown:
                On_TouchDown?.Invoke(gesture);
                break;
            case EvtType.On_TouchUp:
                fingersDown.Remove(gesture.fingerIndex);
                On_TouchUp?.Invoke(gesture);
                break;
            case EvtType.On_SimpleTap:
                On_SimpleTap?.Invoke(gesture);
                break;
            case EvtType.On_LongTap:
                On_LongTap?.Invoke(gesture);
                break;
            case EvtType.On_OverUIElement:
                On_OverUIElement?.Invoke(gesture);
                break;
            case EvtType.On_UIElementTouchUp:
                On_UIElementTouchUp?.Invoke(gesture);
                break;
        }
    }
}
