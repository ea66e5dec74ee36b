/*
 * Keeps one static input string shared by all callers; each save overwrites it, and it reads null
 * before the first save.
 */
namespace com.elroria.warlands.uiWidgets.UIHelpers {
    public static class UIInteractionHelper {
        private static string savedInputText;

        public static void SaveInput(string textToSave) {
            savedInputText = textToSave;
        }

        public static string GetSavedInput() {
            return savedInputText;
        }
    }
}
