using System;
using com.elroria.warlands.gameplay.worldmap;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// A hero's skin object: one child model per faction (the faction's colours), of which only the
	/// hero's faction is shown. On the world map the hero is clickable; as a dialog preview it is not.
	/// There it also walks between tiles (Movement), fades in and out (Skin), shows its markers
	/// (flag and name plate graphics) and whether it is the selected hero.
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

		[SerializeField]
		private GameObject additionalGraphics;

		[SerializeField]
		private GameObject selectionMarker;

		public bool IsOwnHero { get; set; }

		public bool IsSelected
		{
			get { return selectionMarker != null && selectionMarker.activeSelf; }
			set
			{
				if (selectionMarker != null)
				{
					selectionMarker.SetActive(value);
				}
			}
		}

		public bool ShowAddionalGraphics
		{
			set
			{
				if (additionalGraphics != null)
				{
					additionalGraphics.SetActive(value);
				}
			}
		}

		public Vector3 Position
		{
			get { return transform.position; }
		}

		public HeroMovementComponent Movement
		{
			get { return GetComponent<HeroMovementComponent>() ?? gameObject.AddComponent<HeroMovementComponent>(); }
		}

		public HeroSkinComponent Skin
		{
			get { return GetComponent<HeroSkinComponent>() ?? gameObject.AddComponent<HeroSkinComponent>(); }
		}

		/// <summary>
		/// Puts a hero that is not walking on its tile and dresses it in its faction's skin.
		/// </summary>
		public void UpdateComponentFromHeroData(HeroVO hero)
		{
			IsOwnHero = hero.IsOwn;
			SetSkin(hero.FactionId);
			if (!Movement.IsMoving)
			{
				transform.position = WorldMapHelper.HexCoordinateToUnityPosition(hero.Position, TilePositionType.Front);
			}
		}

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
