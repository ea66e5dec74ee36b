/*
 * A section subheader whose only behavior is forwarding a localization index to its title text
 * field.
 */
using com.elroria.warlands.uiWidgets;
using UnityEngine;

namespace com.elroria.warlands.gameplay.attackWarning.component {

    public class AttackWarningSubheaderComponent : MonoBehaviour {

        [SerializeField]
     	private UILocalizeText title;
      
        public int TextIndex {
            set {
                title.Index = value;
            }
        }
    }
}
