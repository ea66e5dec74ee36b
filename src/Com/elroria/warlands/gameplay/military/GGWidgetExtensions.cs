/*
 * Extension methods that save an InputField's text or a Slider's value into a ScreenViewState
 * under an identifier and read it back later. Each Add call pairs with the Read call of the same
 * kind, and both must use the same identifier for the value to be restored.
 */
using com.elroria.warlands.uiSystem;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military
{
    public static class GGWidgetExtensions
    {
        public static void AddInputFieldState(this ScreenViewState screenViewState, InputField inputField, string identifier)
        {
            screenViewState.AddStringState(identifier, inputField.text);
        }

        public static void ReadInputFieldState(this InputField inputField, ScreenViewState screenViewState, string identifier)
        {
            inputField.text = screenViewState.ReadStringState(identifier);
        }

        public static void AddSliderState(this ScreenViewState screenViewState, Slider slider, string identifier)
        {
            screenViewState.AddFloatState(identifier, slider.value);
        }

        public static void ReadSliderState(this Slider slider, ScreenViewState screenViewState, string identifier)
        {
            slider.value = screenViewState.ReadFloatState(identifier);
        }
    }
}
