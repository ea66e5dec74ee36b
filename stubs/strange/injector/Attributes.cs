// Replaces the StrangeIoC framework's injection attributes ([Inject], [Inject(name)],
// [PostConstruct]), which the callers use without a namespace; written from the callers in src/.
using System;

/// Marks a property to be set by the injector: by its type, or by its type and a name.
[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
	public InjectAttribute()
	{
	}

	public InjectAttribute(object name)
	{
		this.name = name;
	}

	public object name { get; private set; }
}

/// Marks a method that the injector calls once all of an object's injections are set.
[AttributeUsage(AttributeTargets.Method)]
public class PostConstructAttribute : Attribute
{
}
