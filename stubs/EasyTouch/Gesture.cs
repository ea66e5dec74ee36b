// Stand-in for the EasyTouch input plug-in: one touch or gesture as its events deliver it.
using UnityEngine;

public class Gesture
{
    public int fingerIndex;
    public int touchCount;
    public Vector2 startPosition;
    public Vector2 position;
    /// <summary>The move since the last swipe event.</summary>
    public Vector2 swipeVector;
    /// <summary>The change of the distance between two fingers since the last pinch event.</summary>
    public float deltaPinch;
}
