// Stand-in for the Etcetera Android plug-in: the calls that open native dialogs. There is no
// device here: nothing is shown, and a prompt stays open until the caller of the stand-in answers
// it through EtceteraAndroidManager.
public static class EtceteraAndroid
{
    public static void showAlertPrompt(string title, string message, string promptHint, string promptText, string positiveButton, string negativeButton)
    {
    }

    public static void showAlertPromptWithTwoFields(string title, string message, string promptHintOne, string promptTextOne, string promptHintTwo, string promptTextTwo, string positiveButton, string negativeButton)
    {
    }

    public static void askForReviewNow(string title, string message, bool isAmazonAppStore)
    {
    }

    public static void resetAskForReview()
    {
    }
}
