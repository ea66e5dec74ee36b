// Stand-in for the EasyTouch input plug-in: its touch events as plain static events. There is no
// touch screen here: the caller of the stand-in raises the touches with Raise (a finger's start,
// its moves as touch downs, its end; taps and long taps as it sees them), and the stand-in counts
// the fingers down and makes the gestures from those touches as the plug-in does: a finger moved
// past the stationary tolerance swipes, two fingers whose distance changes pinch, and two taps at
// one point within the double tap time are a double tap.
using System.Collections.Generic;
using UnityEngine;

public class EasyTouch
{
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchDownHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void SimpleTapHandler(Gesture gesture);
    public delegate void LongTapHandler(Gesture gesture);
    public delegate void OverUIElementHandler(Gesture gesture);
    public delegate void UIElementTouchUpHandler(Gesture gesture);
    public delegate void SwipeStartHandler(Gesture gesture);
    public delegate void SwipeHandler(Gesture gesture);
    public delegate void SwipeEndHandler(Gesture gesture);
    public delegate void PinchHandler(Gesture gesture);
    public delegate void PinchEndHandler(Gesture gesture);
    public delegate void DoubleTapHandler(Gesture gesture);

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

    /// <summary>How far (screen pixels) a finger moves before it swipes.</summary>
    public const float StationaryTolerance = 15f;
    /// <summary>The longest time (game seconds) between the ends of two taps of a double tap.</summary>
    public const float DoubleTapTime = 0.3f;

    public static event TouchStartHandler On_TouchStart;
    /// <summary>A finger that is down, at each frame until it is lifted (its position as it moves).</summary>
    public static event TouchDownHandler On_TouchDown;
    public static event TouchUpHandler On_TouchUp;
    public static event SimpleTapHandler On_SimpleTap;
    /// <summary>A finger held down in one place past the long tap time.</summary>
    public static event LongTapHandler On_LongTap;
    public static event OverUIElementHandler On_OverUIElement;
    public static event UIElementTouchUpHandler On_UIElementTouchUp;
    /// <summary>One finger moved past the stationary tolerance: the swipe begins.</summary>
    public static event SwipeStartHandler On_SwipeStart;
    /// <summary>The swiping finger moved (swipeVector: since the last swipe event).</summary>
    public static event SwipeHandler On_Swipe;
    /// <summary>The swiping finger is lifted (swipeVector: the whole way), before its touch up.</summary>
    public static event SwipeEndHandler On_SwipeEnd;
    /// <summary>A finger of two moved and their distance changed (deltaPinch: since the last pinch).</summary>
    public static event PinchHandler On_Pinch;
    /// <summary>A finger of a pinch is lifted, before its touch up.</summary>
    public static event PinchEndHandler On_PinchEnd;
    /// <summary>The second of two taps at one point within the double tap time.</summary>
    public static event DoubleTapHandler On_DoubleTap;

    /// <summary>A finger that is down: where it started and was last seen, what it has done.</summary>
    private class Finger
    {
        public Vector2 Start;
        public Vector2 Last;
        public bool Swiping;
        public bool NoTap;
    }

    private static readonly Dictionary<int, Finger> fingersDown = new Dictionary<int, Finger>();
    private static bool pinching;
    private static float pinchDistance;
    private static float lastTapTime = float.NegativeInfinity;
    private static Vector2 lastTapPosition;

    public static int GetTouchCount()
    {
        return fingersDown.Count;
    }

    /// <summary>
    /// Raises one event; a touch start puts the gesture's finger down, a touch up lifts it, and the
    /// gestures that the touch makes follow (touchCount is set to the fingers down).
    /// </summary>
    public static void Raise(EvtType type, Gesture gesture)
    {
        Finger finger;
        switch (type)
        {
            case EvtType.On_TouchStart:
                foreach (Finger other in fingersDown.Values)
                    other.NoTap = true;
                fingersDown[gesture.fingerIndex] = new Finger { Start = gesture.position, Last = gesture.position, NoTap = fingersDown.Count > 0 };
                gesture.touchCount = fingersDown.Count;
                On_TouchStart?.Invoke(gesture);
                if (fingersDown.Count == 2)
                    pinchDistance = FingerDistance();
                break;
            case EvtType.On_TouchDown:
                gesture.touchCount = fingersDown.Count;
                On_TouchDown?.Invoke(gesture);
                if (fingersDown.TryGetValue(gesture.fingerIndex, out finger))
                    Moved(finger, gesture);
                break;
            case EvtType.On_TouchUp:
                gesture.touchCount = fingersDown.Count;
                if (fingersDown.TryGetValue(gesture.fingerIndex, out finger))
                {
                    if (finger.Swiping)
                        On_SwipeEnd?.Invoke(Made(gesture, finger.Start, gesture.position, gesture.position - finger.Start, 0f));
                    if (pinching)
                    {
                        pinching = false;
                        On_PinchEnd?.Invoke(Made(gesture, finger.Start, gesture.position, Vector2.zero, 0f));
                    }
                }
                fingersDown.Remove(gesture.fingerIndex);
                On_TouchUp?.Invoke(gesture);
                if (finger != null && !finger.NoTap && !finger.Swiping)
                    Tapped(gesture);
                break;
            case EvtType.On_SimpleTap:
                On_SimpleTap?.Invoke(gesture);
                break;
            case EvtType.On_LongTap:
                if (fingersDown.TryGetValue(gesture.fingerIndex, out finger))
                    finger.NoTap = true;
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

    /// <summary> One finger down swipes once it has left the tolerance; of two, a change of their distance pinches. </summary>
    private static void Moved(Finger finger, Gesture gesture)
    {
        Vector2 from = finger.Last;
        if (fingersDown.Count == 2)
        {
            finger.Last = gesture.position;
            float distance = FingerDistance();
            if (distance != pinchDistance)
            {
                pinching = true;
                On_Pinch?.Invoke(Made(gesture, finger.Start, gesture.position, Vector2.zero, distance - pinchDistance));
                pinchDistance = distance;
            }
            return;
        }
        if (fingersDown.Count != 1 || (!finger.Swiping && Vector2.Distance(gesture.position, finger.Start) <= StationaryTolerance))
            return;
        if (!finger.Swiping)
        {
            finger.Swiping = true;
            On_SwipeStart?.Invoke(Made(gesture, finger.Start, finger.Start, Vector2.zero, 0f));
        }
        finger.Last = gesture.position;
        On_Swipe?.Invoke(Made(gesture, finger.Start, gesture.position, gesture.position - from, 0f));
    }

    /// <summary> A tap at the point of the last one, soon enough, is a double tap (a third starts anew). </summary>
    private static void Tapped(Gesture gesture)
    {
        float since = Time.time - lastTapTime;
        if (since >= 0f && since <= DoubleTapTime && Vector2.Distance(gesture.position, lastTapPosition) <= StationaryTolerance)
        {
            lastTapTime = float.NegativeInfinity;
            On_DoubleTap?.Invoke(Made(gesture, gesture.position, gesture.position, Vector2.zero, 0f));
            return;
        }
        lastTapTime = Time.time;
        lastTapPosition = gesture.position;
    }

    private static float FingerDistance()
    {
        var points = new List<Vector2>();
        foreach (Finger each in fingersDown.Values)
            points.Add(each.Last);
        return Vector2.Distance(points[0], points[1]);
    }

    private static Gesture Made(Gesture touch, Vector2 start, Vector2 position, Vector2 swipeVector, float deltaPinch)
    {
        return new Gesture
        {
            fingerIndex = touch.fingerIndex,
            touchCount = touch.touchCount,
            startPosition = start,
            position = position,
            swipeVector = swipeVector,
            deltaPinch = deltaPinch
        };
    }
}
