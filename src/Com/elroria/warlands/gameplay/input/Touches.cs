/*
 * Touch and gesture kinds used as keys for IInputManager actions. Most single-finger kinds have a
 * 2Fingers twin; pinch, twist and the UI element kinds have none.
 */
namespace com.elroria.warlands.gameplay.input
{
	public enum Touches
	{
		Cancel,
		Cancel2Fingers,
		DoubleTap,
		DoubleTap2Fingers,
		LongTap,
		LongTap2Fingers,
		LongTapEnd,
		LongTapEnd2Fingers,
		LongTapStart,
		LongTapStart2Fingers,
		OverUiElement,
		Pinch,
		PinchEnd,
		PinchIn,
		PinchOut,
		SimpleTap,
		SimpleTap2Fingers,
		Swipe,
		Swipe2Fingers,
		SwipeEnd,
		SwipeEnd2Fingers,
		SwipeStart,
		SwipeStart2Fingers,
		TouchDown,
		TouchDown2Fingers,
		TouchStart,
		TouchStart2Fingers,
		TouchUp,
		TouchUp2Fingers,
		Twist,
		TwistEnd,
        UIElementTouchUp
    }
}
