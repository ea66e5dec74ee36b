using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    /// <summary>
    /// A row of the help tab: who asks for help on which building and how many have helped; the
    /// help button is shown only where the own player may help.
    /// </summary>
    public class AllianceHelpItemComponent : MonoBehaviour
    {
        public event GenericEvent<int> HelpClicked;

        [SerializeField] private Text memberNameText;
        [SerializeField] private Text buildingNameText;
        [SerializeField] private Text helpersText;
        [SerializeField] private Button helpButton;

        public int HelpId { get; private set; }

        public void Setup(AllianceHelpVO help)
        {
            HelpId = help.HelpId;
            memberNameText.text = help.MemberVO != null ? help.MemberVO.Name : string.Empty;
            buildingNameText.text = help.ItemXml != null ? help.ItemXml.Name : help.XmlId.ToString();
            helpersText.text = help.HelpingMembers.Count + "/" + help.MaxCapacity;
            helpButton.gameObject.SetActive(!help.IsMine && help.HelpAllowed && help.HelpingMembers.Count < help.MaxCapacity);
        }

        public void UI_OnHelpClicked()
        {
            HelpClicked.Fire(HelpId);
        }
    }
}
