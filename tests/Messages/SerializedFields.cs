using System;
using System.Reflection;
using UnityEngine;

namespace Tests.Messages
{
	/// <summary>
	/// Stands in for a prefab's wiring: a component's empty serialized object fields get child
	/// objects with the fields' types, its empty object arrays two of them; the project's own
	/// components among them (item prefabs) are wired the same way.
	/// </summary>
	public static class SerializedFields
	{
		public static T Fill<T>(T component) where T : Component
		{
			for (Type type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type fieldType = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
					if (!typeof(UnityEngine.Object).IsAssignableFrom(fieldType) || fieldType == typeof(Sprite)
						|| !(field.IsPublic || field.IsDefined(typeof(SerializeField))))
						continue;
					if (field.FieldType.IsArray)
					{
						var old = (Array)field.GetValue(component);
						if (old != null && old.Length > 0)
							continue;
						Array array = Array.CreateInstance(fieldType, 2);
						for (int i = 0; i < 2; i++)
							array.SetValue(Make(fieldType, component.transform), i);
						field.SetValue(component, array);
					}
					else if ((UnityEngine.Object)field.GetValue(component) == null)
					{
						field.SetValue(component, Make(fieldType, component.transform));
					}
				}
			}
			return component;
		}

		private static UnityEngine.Object Make(Type type, Transform parent)
		{
			var child = new GameObject(type.Name);
			child.transform.SetParent(parent, false);
			if (type == typeof(GameObject))
				return child;
			if (type == typeof(Transform))
				return child.transform;
			Component made = child.AddComponent(type);
			if (type.Namespace != null && (type.Namespace.StartsWith("com.elroria.warlands.messages") || type.Namespace == "com.elroria.warlands.gameplay.battles"))
				Fill(made);
			return made;
		}
	}
}
