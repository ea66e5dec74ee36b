using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// A hero's skin object: one child model per faction (the faction's colours), of which only the
	/// hero's faction is shown. On the world map the hero is clickable; as a dialog preview it is not.
	/// </summary>
	public class HeroComponent : MonoBehaviour
	{
		[Serializable]
		public class FactionSkin
		{
			public int FactionId;
			public GameObject Skin;
		}

		[SerializeField]
		private FactionSkin[] factionSkins;

		public void SetSkin(int factionId)
		{
			if (factionSkins == null)
			{
				return;
			}
			foreach (FactionSkin factionSkin in factionSkins)
			{
				if (factionSkin.Skin != null)
				{
					factionSkin.Skin.SetActive(factionSkin.FactionId == factionId);
				}
			}
		}

		/// <summary>
		/// A preview copy is only looked at: its colliders are switched off so it takes no world map
		/// clicks.
		/// </summary>
		public void ConvertToDialogPreview()
		{
			foreach (Collider heroCollider in GetComponentsInChildren<Collider>(true))
			{
				heroCollider.enabled = false;
			}
		}
	}
}
