// Stand-in for the Etcetera Android plug-in: the events by which a native prompt answers. The
// caller of the stand-in (a host or a test) answers an open prompt with the Raise methods.
using System;

public static class EtceteraAndroidManager
{
    public static event Action<string> promptFinishedWithTextEvent;
    public static event Action promptCancelledEvent;
    public static event Action<string, string> twoFieldPromptFinishedWithTextEvent;
    public static event Action twoFieldPromptCancelledEvent;

    public static void RaisePromptFinishedWithText(string text)
    {
        promptFinishedWithTextEvent?.Invoke(text);
    }

    public static void RaisePromptCancelled()
    {
        promptCancelledEvent?.Invoke();
    }

    public static void RaiseTwoFieldPromptFinishedWithText(string textOne, string textTwo)
    {
        twoFieldPromptFinishedWithTextEvent?.Invoke(textOne, textTwo);
    }

    public static void RaiseTwoFieldPromptCancelled()
    {
        twoFieldPromptCancelledEvent?.Invoke();
    }
}
