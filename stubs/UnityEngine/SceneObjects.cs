// Stand-in for the Unity engine: the objects that a scene holds. There are no scene files of the
// engine's format: a scene's objects are read from Resources/Scenes/<scene name>.json when the scene
// loads. The file lists the root objects ("objects"), each with its name, "active" (default true),
// "tag", "layer", "position"/"rotation"/"scale" ([x, y, z], rotation in degrees), "components" (class
// name -> its values) and "children", and the prefabs that the objects refer to ("prefabs", the same
// form, kept out of the scene). A value is given by the field's name, or by a property's name for
// the engine's own components (Camera, AudioSource ...). A reference to an object of the file is
// written "#Root/Child" (or "#Prefab"): it gives that object, its transform or its component of the
// field's type; any other string names a Resources path, as in the shipped data; an engine asset
// written as an object (an AudioMixer with its groups) is a blank asset with those values.
// As in the engine, every object and value is made before the first Awake.
// A prefab that the project ships (a screen whose prefab holds more than blank parts: tabs, fixed
// slots, a component beside another) is read the same way from Resources/Prefabs/<path>.json, one
// object in the form above; the fields that its file leaves empty get blank parts, as a placeholder
// screen's do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	internal static class SceneObjects
	{
		private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>While a scene is made: its objects by "#path", for the references of its values.</summary>
		[ThreadStatic] internal static Dictionary<string, GameObject> Named;

		internal static void Make(string sceneName)
		{
			string path = Path.Combine(Resources.Root, "Scenes", sceneName + ".json");
			if (!File.Exists(path)) return;
			JObject file = JObject.Parse(File.ReadAllText(path));
			Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
			List<KeyValuePair<Component, JObject>> values = new List<KeyValuePair<Component, JObject>>();
			foreach (JObject prefab in Items(file["prefabs"]))
				PrefabShell(prefab, named, values);
			List<KeyValuePair<GameObject, bool>> roots = new List<KeyValuePair<GameObject, bool>>();
			foreach (JObject root in Items(file["objects"]))
				roots.Add(new KeyValuePair<GameObject, bool>(Shell(root, null, "#", named, values, false), root.Value<bool?>("active") ?? true));
			Named = named;
			try
			{
				foreach (KeyValuePair<Component, JObject> v in values) Fill(v.Key, v.Value);
			}
			finally { Named = null; }
			foreach (KeyValuePair<GameObject, bool> root in roots) root.Key.ActivateAfterClone(root.Value);
		}

		/// <summary>
		/// A prefab that the project ships: Resources/Prefabs/&lt;path&gt;.json holds one object in the form
		/// of a scene's objects (its "#" references name objects of the prefab); the fields that it leaves
		/// empty get blank parts.
		/// </summary>
		internal static GameObject MakePrefab(string file)
		{
			Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
			List<KeyValuePair<Component, JObject>> values = new List<KeyValuePair<Component, JObject>>();
			GameObject go = Shell(JObject.Parse(File.ReadAllText(file)), null, "#", named, values, true);
			Named = named;
			try
			{
				foreach (KeyValuePair<Component, JObject> v in values) Fill(v.Key, v.Value);
			}
			finally { Named = null; }
			foreach (KeyValuePair<Component, JObject> v in values)
				if (v.Key is MonoBehaviour) EngineLoop.AddBlankParts(v.Key);
			return KeepOutOfScene(go);
		}

		private static GameObject PrefabShell(JObject json, Dictionary<string, GameObject> named, List<KeyValuePair<Component, JObject>> values)
		{
			return KeepOutOfScene(Shell(json, null, "#", named, values, true));
		}

		/// <summary>A prefab's objects: assets, kept out of the scene, with no lifecycle.</summary>
		private static GameObject KeepOutOfScene(GameObject go)
		{
			foreach (GameObject part in go.Walk(true))
			{
				part.isAsset = true;
				Registry.objects.Remove(part);
				foreach (MonoBehaviour behaviour in part.GetComponents<MonoBehaviour>()) Registry.behaviours.Remove(behaviour);
			}
			go.SetActiveSilently(true);
			return go;
		}

		private static IEnumerable<JObject> Items(JToken list)
		{
			if (list is JArray array)
				foreach (JToken item in array) yield return (JObject)item;
		}

		/// <summary>An object with its components and children, with no lifecycle yet (a root starts inactive).</summary>
		private static GameObject Shell(JObject json, Transform parent, string parentPath, Dictionary<string, GameObject> named,
			List<KeyValuePair<Component, JObject>> values, bool asset)
		{
			string name = (string)json["name"] ?? "GameObject";
			GameObject go = new GameObject(name, true);
			string path = parentPath + name;
			named[path] = go;
			if (parent != null)
			{
				go.SetActiveSilently(json.Value<bool?>("active") ?? true);
				go.RawTransform.RawParentSet(parent);
			}
			go.tag = (string)json["tag"] ?? go.tag;
			go.layer = json.Value<int?>("layer") ?? 0;
			Transform t = go.RawTransform;
			if (json["position"] is JArray p) t.localPosition = Vector(p);
			if (json["rotation"] is JArray r) t.localEulerAngles = Vector(r);
			if (json["scale"] is JArray s) t.localScale = Vector(s);
			if (json["components"] is JObject components)
				foreach (JProperty c in components.Properties())
					values.Add(new KeyValuePair<Component, JObject>(Add(go, FindType(c.Name), asset), c.Value as JObject ?? new JObject()));
			foreach (JObject child in Items(json["children"]))
				Shell(child, t, path + "/", named, values, asset);
			return go;
		}

		private static Vector3 Vector(JArray a)
		{
			return new Vector3((float)a[0], (float)a[1], (float)a[2]);
		}

		/// <summary>The component (and the ones it requires), as AddComponent gives it, without Awake.</summary>
		private static Component Add(GameObject go, Type type, bool asset)
		{
			if (typeof(Transform).IsAssignableFrom(type)) return go.RawTransform;
			Component present = go.GetComponent(type);
			if (present != null && present.GetType() == type) return present;
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (needed != null && go.GetComponent(needed) == null && !needed.IsAbstract) Add(go, needed, asset);
			Component c = (Component)Activator.CreateInstance(type, true);
			if (c is MonoBehaviour mb)
			{
				SerializedFields.CreateMissingSerializableFields(c, 0);
				if (!asset) Registry.behaviours.Add(mb);
			}
			go.AttachComponent(c);
			return c;
		}

		/// <summary>The serialized fields, then (for the engine's components) the properties of the other names.</summary>
		private static void Fill(Component c, JObject json)
		{
			SerializedFields.FillFromJson(c, json, 0);
			if (c.GetType().Assembly != typeof(Object).Assembly) return;
			foreach (JProperty p in json.Properties())
			{
				PropertyInfo property = c.GetType().GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public);
				if (property == null || !property.CanWrite) continue;
				object value = p.Value.Type == JTokenType.String && ((string)p.Value).StartsWith("#")
					? Reference((string)p.Value, property.PropertyType) : p.Value.ToObject(property.PropertyType);
				property.SetValue(c, value);
			}
		}

		/// <summary>The object of the file that "#path" names, as the given type; null when there is none.</summary>
		internal static Object Reference(string path, Type type)
		{
			if (Named == null || !Named.TryGetValue(path, out GameObject go)) return null;
			if (type.IsAssignableFrom(typeof(GameObject))) return go;
			if (typeof(Transform).IsAssignableFrom(type)) return go.RawTransform;
			return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
		}

		private static Type FindType(string name)
		{
			lock (types)
			{
				if (types.TryGetValue(name, out Type found)) return found;
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
					if ((found = assembly.GetType(name)) != null) break;
				if (found == null || !typeof(Component).IsAssignableFrom(found))
					throw new ArgumentException("Scene component class not found: " + name);
				return types[name] = found;
			}
		}
	}
}
