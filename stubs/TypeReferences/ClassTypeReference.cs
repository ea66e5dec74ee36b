// Stand-in for the TypeReferences library (ClassTypeReference): a class type kept by its name in
// a serialized string field, so that settings data can name a class; Type resolves that name.
// The name is a full type name, optionally assembly-qualified ("A.B.C, Assembly-CSharp").
using System;
using UnityEngine;

namespace TypeReferences
{
	[Serializable]
	public sealed class ClassTypeReference
	{
		[SerializeField]
		private string classRef;

		[NonSerialized]
		private string resolvedRef;

		[NonSerialized]
		private Type resolved;

		public ClassTypeReference()
		{
		}

		public ClassTypeReference(string assemblyQualifiedClassName)
		{
			classRef = assemblyQualifiedClassName;
		}

		public ClassTypeReference(Type type)
		{
			Type = type;
		}

		/// <summary>The named class, or null when no name is set or no loaded assembly has it.</summary>
		public Type Type
		{
			get
			{
				if (string.IsNullOrEmpty(classRef))
					return null;
				if (resolvedRef != classRef)
				{
					resolved = Resolve(classRef);
					resolvedRef = classRef;
				}
				return resolved;
			}
			set
			{
				if (value != null && !value.IsClass)
					throw new ArgumentException("'" + value.FullName + "' is not a class type.", "value");
				classRef = value == null ? string.Empty : value.FullName + ", " + value.Assembly.GetName().Name;
			}
		}

		public static implicit operator Type(ClassTypeReference typeReference)
		{
			return typeReference == null ? null : typeReference.Type;
		}

		public static implicit operator ClassTypeReference(Type type)
		{
			return new ClassTypeReference(type);
		}

		public override string ToString()
		{
			Type type = Type;
			if (type != null)
				return type.FullName;
			// An unresolved name is shown as written, so a log names the missing class.
			return string.IsNullOrEmpty(classRef) ? "(None)" : classRef;
		}

		private static Type Resolve(string name)
		{
			Type type = Type.GetType(name, false);
			if (type != null)
				return type;
			string fullName = name.Split(',')[0].Trim();
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(fullName, false);
				if (type != null)
					return type;
			}
			return null;
		}
	}
}
