// Stand-in for DOTween (DG.Tweening): the callback type and the settings enums that callers pass.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>Unset falls back to OutQuad.</summary>
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum RotateMode
    {
        /// <summary>Turns the shortest way to the end angles.</summary>
        Fast
    }
}
