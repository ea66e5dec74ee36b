/*
 * Loads one prefab for every combination of PeopleType and PeopleSubType, named as the type and
 * subtype joined by an underscore, and groups the results by PeopleType. Each finished load and
 * each request the asset provider turns down counts toward the total. LoadingComplete fires once
 * with the grouped prefabs when that count is reached.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.people.enums;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using Object = UnityEngine.Object;

namespace com.elroria.warlands.gameplay.people.components
{
	public class CitizenPrefabProvider
	{
		private Dictionary<PeopleType, List<GameObject>> loadedPrefabs;
		
		private int loadedAssets;
		private int toComplete;
		private bool completeFired;

		public event GenericEvent<Dictionary<PeopleType, List<GameObject>>> LoadingComplete;

		public void LoadAssets()
		{
			loadedPrefabs = new Dictionary<PeopleType, List<GameObject>>();
			completeFired = false;
			
			var peopleTypes = (PeopleType[]) Enum.GetValues(typeof(PeopleType));
			var peopleSubTypes = (PeopleSubType[]) Enum.GetValues(typeof(PeopleSubType));
			
			// Example: 3 types and 2 subtypes give 6 requests to wait for.
			toComplete = peopleTypes.Length * peopleSubTypes.Length;

			for (int i = 0; i < peopleTypes.Length; i++)
			{
				// peopleType is declared inside the loop body, so each callback captures its own
				// type.
				var peopleType = peopleTypes[i];
				loadedPrefabs.Add(peopleType, new List<GameObject>());
				for (int j = 0; j < peopleSubTypes.Length; j++)
				{
					var subType = peopleSubTypes[j];
					var prefabName = $"{peopleType}_{subType}";
					if (!AssetProvider.Instance.GetAsset<GameObject>(prefabName, go => { OnAssetLoaded(peopleType, go); }))
					{
						// A request refused at once will not call back, so it is counted here as
						// done.
						loadedAssets++;
					}
				}
			}

			// This covers the case where every request finished or was refused during the loop;
			// completeFired stops a second firing.
			CheckAllLoaded();
		}

		private void OnAssetLoaded(PeopleType type, GameObject asset)
		{
			loadedPrefabs[type].Add(asset);
			loadedAssets++;
			CheckAllLoaded();
		}

		private void CheckAllLoaded()
		{
			if (loadedAssets == toComplete && !completeFired)
			{
				completeFired = true;
				LoadingComplete.Fire(loadedPrefabs);
			}
		}
	}
}
