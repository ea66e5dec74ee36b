/*
 * Shared singleton holding one QuestVO reference, which OnLevelWasLoaded resets to null.
 */
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.quests.utils {
    public class QuestShowMeHandler : Singleton<QuestShowMeHandler> {
        public QuestVO Quest;

        public void OnLevelWasLoaded(int levelId) {
            Quest = null;
        }
    }
}
