/*
 * Stores and reads a Slider's value in a ScreenViewState as a float. The key is the given
 * identifier or, when none is given, the slider's object name.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.view;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.uiSystem.view
{
    public static class ScreenViewStateExtensions
    {
        public static void AddSliderState(this ScreenViewState screenViewState, Slider slider, string identifier = null)
        {
            string actual = identifier ?? slider.name;
            screenViewState.AddFloatState(actual, slider.value);
        }

        public static float ReadSliderState(this ScreenViewState screenViewState, Slider slider, string identifier = null)
        {
            // The key must match the one AddSliderState used for the same slider.
            string actual = identifier ?? slider.name;
            return screenViewState.ReadFloatState(actual);
        }
    }
}
