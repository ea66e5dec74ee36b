/*
 * Inspector settings for a dialog's navigation bar: the dialog type (default FullScreenNavBar),
 * whether a kingdom button appears, localized titles, and the kingdom icon set (default Gold).
 * Only DialogType and HasKingdomButton can be changed from code.
 */
using System;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.uiWidgets.DialogNavigator
{
    [Serializable]
    public class NavigationbarDialogSetup
    {
        [SerializeField]
        private DialogType dialogType = DialogType.FullScreenNavBar;
        public DialogType DialogType { get { return dialogType; } set { dialogType = value; } }

        [SerializeField]
        private bool hasKingdomButton = false;
        public bool HasKingdomButton{ get{ return hasKingdomButton; } set { hasKingdomButton = value; } }
        
        [SerializeField, LocalizedString, Tooltip("The text for the title in the navigationbar change index by code")]
        string[] titles;

		/// <summary>
		/// Returns the serialized array itself, not a copy, so changing its elements changes the
		/// stored setup.
		/// </summary>
		public string[] TitleTexts{get{ return titles; }}

		[SerializeField]
		private KingdomIconType kingdomIconType = KingdomIconType.Gold;

		public KingdomIconType KingdomIconType {get{ return kingdomIconType; }}
        }
}
