// Stand-in for the TypeReferences library (class constraint attributes): they mark a
// ClassTypeReference field with the base class or interface that its class should have and how an
// editor picker groups the choices. There is no editor here, so they only carry that information.
using System;

namespace TypeReferences
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public abstract class ClassTypeConstraintAttribute : Attribute
	{
		public ClassGrouping Grouping { get; set; } = ClassGrouping.ByNamespaceFlat;
	}

	public sealed class ClassExtendsAttribute : ClassTypeConstraintAttribute
	{
		public ClassExtendsAttribute(Type baseType)
		{
			BaseType = baseType;
		}

		public Type BaseType { get; private set; }
	}

	public sealed class ClassImplementsAttribute : ClassTypeConstraintAttribute
	{
		public ClassImplementsAttribute(Type interfaceType)
		{
			InterfaceType = interfaceType;
		}

		public Type InterfaceType { get; private set; }
	}
}
