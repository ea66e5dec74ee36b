// Stand-in for the Unity engine: its serialization rules, used by Instantiate (copy of an object
// and its components' serialized fields), by Resources (a ScriptableObject filled from JSON), by a
// scene's load (its objects' values, SceneObjects) and by AddComponent (a script's serialized
// arrays, lists and serializable classes are never null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();
		void OnAfterDeserialize();
	}

	internal static class SerializedFields
	{
		private const int MaxDepth = 10;
		private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		/// <summary>Serialized fields: public or [SerializeField], not static, readonly, const or [NonSerialized];
		/// for the stand-in's own types every instance field. Walks base classes up to the engine's bases.</summary>
		internal static FieldInfo[] Fields(Type type)
		{
			lock (fieldCache)
			{
				if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
				List<FieldInfo> list = new List<FieldInfo>();
				for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
					&& t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(ValueType); t = t.BaseType)
				{
					bool engineType = t.Assembly == typeof(Object).Assembly;
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
						if (!engineType && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))) continue;
						list.Add(f);
					}
				}
				return fieldCache[type] = list.ToArray();
			}
		}

		private static bool IsPlain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal); }

		private static bool IsSerializableClass(Type t)
		{
			return !t.IsAbstract && !t.IsInterface && (t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false))
				&& !(t.IsGenericType && !t.IsArray && t.GetGenericTypeDefinition() != typeof(List<>) && t.Namespace != null && t.Namespace.StartsWith("System"));
		}

		internal static object New(Type t)
		{
			if (t.IsValueType) return Activator.CreateInstance(t);
			ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return ctor != null ? ctor.Invoke(null) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		}

		// --- copying (Instantiate) ---

		/// <summary>Copies the serialized fields; references to objects inside the copied hierarchy point to their copies.</summary>
		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
			{
				if (TryCopyValue(f.GetValue(from), f.FieldType, map, depth, out object v))
					f.SetValue(to, v);
			}
		}

		private static bool TryCopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out object copy)
		{
			copy = null;
			if (value == null) return true;
			Type t = value.GetType();
			if (value is Object o) { copy = map != null && map.TryGetValue(o, out Object m) ? m : o; return true; }
			if (IsPlain(t)) { copy = value; return true; }
			if (depth >= MaxDepth) return false;
			if (value is Events.UnityEventBase events)
			{
				Events.UnityEventBase eventsCopy = (Events.UnityEventBase)Activator.CreateInstance(t, true);
				foreach (Events.PersistentCall call in events.persistentCalls)
					eventsCopy.persistentCalls.Add(new Events.PersistentCall { Target = Copied(call.Target, map), Method = call.Method, Argument = Copied(call.Argument, map), Value = call.Value });
				copy = eventsCopy;
				return true;
			}
			if (t.IsArray)
			{
				Array src = (Array)value;
				Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++)
					if (TryCopyValue(src.GetValue(i), t.GetElementType(), map, depth + 1, out object e)) dst.SetValue(e, i);
				copy = dst;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)value;
				IList dst = (IList)Activator.CreateInstance(t);
				foreach (object item in src)
					dst.Add(TryCopyValue(item, t.GetGenericArguments()[0], map, depth + 1, out object e) ? e : null);
				copy = dst;
				return true;
			}
			if (t.IsValueType && (t.Assembly == typeof(Object).Assembly || t.Namespace != null && t.Namespace.StartsWith("System"))) { copy = value; return true; }
			if (!IsSerializableClass(t)) return false;
			object target = New(t);
			CopyFields(value, target, map, depth + 1);
			copy = target;
			return true;
		}

		private static GameObject Copied(GameObject original, Dictionary<Object, Object> map)
		{
			return original != null && map != null && map.TryGetValue(original, out Object copy) ? (GameObject)copy : original;
		}

		/// <summary>As the engine's serializer does for a script on a prefab: a serialized array or list
		/// left null by the class is empty, a serializable class field gets a new instance (with its
		/// own such fields).</summary>
		internal static void CreateMissingSerializableFields(object target, int depth)
		{
			if (depth >= MaxDepth) return;
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				Type t = f.FieldType;
				if (f.GetValue(target) != null || t.IsValueType || typeof(Object).IsAssignableFrom(t) || IsPlain(t)) continue;
				if (t.IsArray)
					f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(target, Activator.CreateInstance(t));
				else if (!t.IsGenericType && IsSerializableClass(t))
				{
					object value = New(t);
					CreateMissingSerializableFields(value, depth + 1);
					f.SetValue(target, value);
				}
			}
		}

		// --- JSON (Resources data) ---

		/// <summary>Fills the serialized fields from a JSON object whose property names are the field names.</summary>
		internal static void FillFromJson(object target, JObject json, int depth)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				JToken token = json[f.Name];
				if (token == null) continue;
				if (TryReadValue(token, f.FieldType, depth, out object v)) f.SetValue(target, v);
			}
			(target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}

		private static bool TryReadValue(JToken token, Type type, int depth, out object value)
		{
			value = null;
			if (token.Type == JTokenType.Null) return !type.IsValueType;
			if (IsPlain(type)) { value = token.ToObject(type); return true; }
			if (typeof(Object).IsAssignableFrom(type))
			{
				// A reference to another asset is written as its Resources path; in a scene, "#path"
				// names an object of the scene, and an engine asset may be written with its values.
				if (token is JObject asset && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject) && depth < MaxDepth)
				{
					Object blank = (Object)New(type);
					FillFromJson(blank, asset, depth + 1);
					value = blank;
					return true;
				}
				if (token.Type != JTokenType.String) return false;
				string path = (string)token;
				value = path.StartsWith("#") ? SceneObjects.Reference(path, type) : Resources.Load(path, type);
				return true;
			}
			if (depth >= MaxDepth) return false;
			if (typeof(Events.UnityEventBase).IsAssignableFrom(type) && token is JArray calls)
			{
				// Persistent calls: [ { "target": "#Root/Child", "method": "UI_OnClicked", "argument": "#Root/Other" } ]
				// (or "value": a fixed bool, number or text instead of the argument object).
				Events.UnityEventBase events = (Events.UnityEventBase)Activator.CreateInstance(type, true);
				foreach (JObject call in calls)
					events.persistentCalls.Add(new Events.PersistentCall
					{
						Target = (GameObject)SceneObjects.Reference((string)call["target"], typeof(GameObject)),
						Method = (string)call["method"],
						Argument = call["argument"] != null ? (GameObject)SceneObjects.Reference((string)call["argument"], typeof(GameObject)) : null,
						Value = call["value"] != null ? ((JValue)call["value"]).Value : null
					});
				value = events;
				return true;
			}
			if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
			{
				if (!(token is JArray array)) return false;
				Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				foreach (JToken item in array)
					list.Add(TryReadValue(item, element, depth + 1, out object e) ? e : (element.IsValueType ? Activator.CreateInstance(element) : null));
				if (type.IsArray)
				{
					Array a = Array.CreateInstance(element, list.Count);
					list.CopyTo(a, 0);
					value = a;
				}
				else value = list;
				return true;
			}
			if (!(token is JObject obj) || !IsSerializableClass(type)) return false;
			object target = New(type);
			FillFromJson(target, obj, depth + 1);
			value = target;
			return true;
		}
	}

	/// <summary>Instantiate: a copy of an object, of a GameObject with its children and components.</summary>
	internal static class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool worldSpace, Pose? pose)
		{
			if (ReferenceEquals(original, null) || original.destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return CloneGameObject(go, parent, worldSpace, pose);
			if (original is Component c)
			{
				GameObject copy = CloneGameObject(c.attachedTo, parent, worldSpace, pose, out Dictionary<Object, Object> map);
				return map[c];
			}
			Object clone;
			if (original is ScriptableObject)
			{
				clone = (Object)SerializedFields.New(original.GetType());
				SerializedFields.CopyFields(original, clone, null, 0);
			}
			else clone = original.ShallowCopy();
			clone.RawName = original.RawName + "(Clone)";
			return clone;
		}

		private static GameObject CloneGameObject(GameObject original, Transform parent, bool worldSpace, Pose? pose)
		{
			return CloneGameObject(original, parent, worldSpace, pose, out _);
		}

		private static GameObject CloneGameObject(GameObject original, Transform parent, bool worldSpace, Pose? pose, out Dictionary<Object, Object> map)
		{
			map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
			GameObject root = CreateShells(original, map);
			root.RawName = original.RawName + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Transform t) ((Transform)pair.Value).CopyPlacement(t);
				else if (pair.Key is Component) SerializedFields.CopyFields(pair.Key, pair.Value, map, 0);
			}
			Transform rt = root.RawTransform;
			if (parent != null)
			{
				rt.RawParentSet(parent);
				if (worldSpace && pose == null)
				{
					Transform ot = original.RawTransform;
					rt.position = ot.position;
					rt.rotation = ot.rotation;
				}
			}
			if (pose != null) { rt.position = pose.Value.position; rt.rotation = pose.Value.rotation; }
			root.ActivateAfterClone(original.activeSelf);
			return root;
		}

		/// <summary>Empty copies of the objects and components (no lifecycle yet; the root starts inactive).</summary>
		private static GameObject CreateShells(GameObject original, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.RawName, true);
			copy.tag = original.tag;
			copy.layer = original.layer;
			map[original] = copy;
			map[original.RawTransform] = copy.RawTransform;
			foreach (Component c in original.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				if (c is Behaviour b) ((Behaviour)cc).SetEnabledSilently(b.enabled);
				copy.AttachComponent(cc);
				if (cc is MonoBehaviour mb) Registry.behaviours.Add(mb);
				map[c] = cc;
			}
			foreach (Transform child in original.RawTransform.ChildrenSnapshot())
			{
				GameObject cg = CreateShells(child.attachedTo, map);
				cg.SetActiveSilently(child.attachedTo.activeSelf);
				cg.RawTransform.RawParentSet(copy.RawTransform);
			}
			return copy;
		}

		private sealed class ReferenceComparer : IEqualityComparer<Object>
		{
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
		}
	}
}
