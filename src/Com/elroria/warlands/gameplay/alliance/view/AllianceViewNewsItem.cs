/*
 * Row widget for one news entry: Setup copies a member name, a time string and the news text
 * unchanged into its three Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
	public class AllianceViewNewsItem : MonoBehaviour 
	{
		[SerializeField]
		private  Text MemberName;
		[SerializeField]
		private  Text PostTime;
		[SerializeField]
		private Text NewsText;
		
		public void Setup (string itemName, string itemTime, string itemText)
		{
			MemberName.text = itemName;
			PostTime.text = itemTime;
			NewsText.text = itemText;
		}
	}
}
