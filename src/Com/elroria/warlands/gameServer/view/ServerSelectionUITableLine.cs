/*
 * Table row in the server list that can also show a delete button.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameServer.view
{
    public class ServerSelectionUITableLine : UITableLine
    {
        [SerializeField]
        private Button deleteButton;

        public ServerSelectionUITableLine()
        {
        }

        public override void SetContents(List<object> contents)
        {
            // FillServerList adds a third cell only when the zone has saved player prefs, so the
            // button appears only for those rows.
            this.deleteButton.gameObject.SetActive(contents.Count == 3);
            base.SetContents(contents);
        }
    }
}
