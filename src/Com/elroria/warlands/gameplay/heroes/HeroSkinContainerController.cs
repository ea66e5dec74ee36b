/*
 * Routes heroes to per-skin containers set in the inspector. UpdateGameobjects lets the container
 * whose SkinID matches the hero update it while the hero is visible, and tells every other
 * container to remove it. A skin change therefore moves the hero between containers, and a hidden
 * hero is removed from all of them. Lookups use the first container with a matching SkinID and ask
 * it for the hero by ID.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
	[Serializable]
	public class HeroSkinContainerController
	{
		[Tooltip("The Hero Skin Containers used for the pool system")]
		[SerializeField]
		private HeroGameObjectContainer[] heroSkinContainers;

		public HeroSkinContainerController()
		{
		}

		public void UpdateGameobjects(HeroVO hero, bool isVisible)
		{
			for (int i = 0; i < heroSkinContainers.Length; i++)
			{
				int skinID = hero.SkinID;
				if (heroSkinContainers[i].SkinID == skinID && isVisible)
				{
					heroSkinContainers[i].UpdateHero(hero);
				}
				else
				{
					heroSkinContainers[i].RemoveHero(hero);
				}
			}
		}

		public void OnGetGameobjectCallback(HeroVO heroVO, HeroGameobjectCallback heroGameobjectCallback)
		{
			// The callback runs at once with the hero's object, or null when none is found.
			heroGameobjectCallback(GetGameObject(heroVO));
		}

		public GameObject GetGameObject(HeroVO heroVO)
		{
			HeroComponent heroComponent = GetHeroComponent(heroVO);
			// Null when the container holds no component for this hero ID.
			return (!heroComponent) ? null : heroComponent.gameObject;
		}

		public HeroComponent GetHeroComponent(HeroVO hero)
		{
			HeroGameObjectContainer heroContainerBySkinID = GetHeroContainerBySkinID(hero.SkinID);
			return heroContainerBySkinID.GetHeroByID(hero.ID);
		}

		private HeroGameObjectContainer GetHeroContainerBySkinID(int skinID)
		{
			for (int i = 0; i < heroSkinContainers.Length; i++)
			{
				if (heroSkinContainers[i].SkinID == skinID)
				{
					return heroSkinContainers[i];
				}
			}
			return null;
		}
	}
}
