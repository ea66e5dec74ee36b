using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// The missions of one category, one line each; a line's button acts on its mission (start
    /// one that may be started, skip one in progress, collect a collectable one).
    /// </summary>
    public class TimeMissionListDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text missionsText;

        public event GenericEvent<int> MissionClicked;

        public void SetMissions(IEnumerable<string> missionLines)
        {
            missionsText.text = string.Join("\n", missionLines);
        }

        public void UI_MissionClicked(int line)
        {
            MissionClicked.Fire(line);
        }
    }
}
