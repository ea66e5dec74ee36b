/*
 * Shows the serialized GameVersion string in the first child Text found on Awake. It does nothing
 * if there is none.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.versionDisplay.component
{
	public class VersionText : MonoBehaviour
	{
		[SerializeField]
		string GameVersion;
		
		Text versionTextField;

		void Awake ()
		{
			versionTextField = GetComponentInChildren<Text>();
			if(versionTextField != null)
			{
				versionTextField.text = GameVersion;
			}
		}
	}
}
