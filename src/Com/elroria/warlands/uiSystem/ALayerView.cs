using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// A layer of the UI canvas that holds screens by their ScreenIdentifier. It gets a screen's
	/// prefab by asset id, puts an instance under itself and opens its view; hidden screens keep
	/// their instance, closed ones are destroyed.
	/// </summary>
	public abstract class ALayerView : View
	{
		readonly Dictionary<ScreenIdentifier, GameObject> screens = new Dictionary<ScreenIdentifier, GameObject>();

		/// <summary>
		/// In the load test every screen is built anew, so cached instances are not reused.
		/// </summary>
		public bool LoadTestEnabled { get; private set; }

		public void EnableLoadTest()
		{
			LoadTestEnabled = true;
		}

		public bool HasScreen(ScreenIdentifier id)
		{
			return screens.ContainsKey(id);
		}

		public void OpenScreen(ScreenIdentifier id, Action<GameObject> shown = null)
		{
			GameObject instance;
			if (screens.TryGetValue(id, out instance) && instance != null && !LoadTestEnabled)
			{
				Show(id, instance, shown);
				return;
			}
			DestroyScreen(id);

			ScreenAssetLoader.Load(id.AssetId, prefab =>
			{
				if (prefab == null)
				{
					Debug.LogWarning(name + ": no asset for screen " + id);
					return;
				}
				instance = (GameObject)Instantiate(prefab, transform);
				instance.name = id.ToString();
				screens[id] = instance;
				var view = instance.GetComponent<View>() ?? AddPlaceholderView(instance, id.AssetId);
				var screenView = view as AScreenView;
				if (screenView != null)
				{
					screenView.ScreenId = id;
					screenView.InstanceIdentifier = instance.GetInstanceID();
				}
				Show(id, instance, shown);
			});
		}

		/// <summary>
		/// Takes the screen off the screen but keeps it for a later OpenScreen.
		/// </summary>
		public void HideScreen(ScreenIdentifier id)
		{
			GameObject instance;
			if (!screens.TryGetValue(id, out instance) || instance == null)
				return;
			var view = instance.GetComponent<AScreenView>();
			if (view != null)
				view.Close();
			instance.SetActive(false);
			Debug.Log(name + ": hid " + id);
		}

		public void CloseScreen(ScreenIdentifier id)
		{
			if (!screens.ContainsKey(id))
				return;
			HideScreen(id);
			DestroyScreen(id);
			Debug.Log(name + ": closed " + id);
		}

		public void CloseAllScreensExcept(ScreenIdentifier keep)
		{
			foreach (var id in new List<ScreenIdentifier>(screens.Keys))
			{
				if (id != keep)
					CloseScreen(id);
			}
		}

		private void Show(ScreenIdentifier id, GameObject instance, Action<GameObject> shown)
		{
			instance.SetActive(true);
			var view = instance.GetComponent<AScreenView>();
			if (view != null)
				view.Open();
			Debug.Log(name + ": showing " + id);
			if (shown != null)
				shown(instance);
		}

		private void DestroyScreen(ScreenIdentifier id)
		{
			GameObject instance;
			if (screens.TryGetValue(id, out instance))
			{
				screens.Remove(id);
				if (instance != null)
					Destroy(instance);
			}
		}

		/// <summary>
		/// The placeholder prefabs carry no components; a screen's view class is named after its
		/// asset (ToastPanel: ToastPanelView), so it is added the way the prefab would carry it,
		/// with blank parts in its engine fields before it wakes, and in its fields of the game's
		/// own parts (such as a list's row template), which get blank parts in turn.
		/// </summary>
		private static View AddPlaceholderView(GameObject instance, string assetId)
		{
			Type viewType = FindViewType(assetId + "View");
			if (viewType == null)
				return null;
			bool active = instance.activeSelf;
			instance.SetActive(false);
			var view = (View)instance.AddComponent(viewType);
			AddBlankParts(view, 0);
			instance.SetActive(active);
			return view;
		}

		private static void AddBlankParts(Component script, int depth)
		{
			EngineLoop.AddBlankParts(script);
			for (Type type = script.GetType(); depth < 2 && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type partType = field.FieldType;
					if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || partType.IsAbstract || !typeof(MonoBehaviour).IsAssignableFrom(partType)
						|| typeof(View).IsAssignableFrom(partType) || partType.Assembly != typeof(ALayerView).Assembly || field.GetValue(script) as UnityEngine.Object != null)
						continue;
					var part = new GameObject(field.Name);
					part.transform.SetParent(script.transform, false);
					var component = part.AddComponent(partType);
					AddBlankParts(component, depth + 1);
					field.SetValue(script, component);
				}
			}
		}

		private static Type FindViewType(string typeName)
		{
			foreach (Type type in typeof(ALayerView).Assembly.GetTypes())
			{
				if (type.Name == typeName && typeof(View).IsAssignableFrom(type) && !type.IsAbstract)
					return type;
			}
			return null;
		}
	}
}
