// Replaces the StrangeIoC framework's binder interfaces (strange.framework.api): keys bound to
// values, optionally under a name; written from the callers in src/.
using System;

namespace strange.framework.api
{
	/// How many values a semi-binding holds: ONE replaces the value on Add, MANY keeps a list,
	/// POOL keeps a list of instances to hand out again.
	public enum BindingConstraintType
	{
		ONE,
		MANY,
		POOL,
	}

	/// One side of a binding (its keys or its values).
	public interface ISemiBinding
	{
		BindingConstraintType constraint { get; set; }

		/// The single value under ONE; an object[] under MANY/POOL, or null when empty.
		object value { get; }

		ISemiBinding Add(object o);

		ISemiBinding Remove(object o);
	}

	public interface IBinding
	{
		/// The first key bound.
		object key { get; }

		object[] keys { get; }

		object value { get; }

		object name { get; }

		ISemiBinding valueSemiBinding { get; }

		IBinding Bind<T>();

		IBinding Bind(object key);

		IBinding To<T>();

		IBinding To(object value);

		IBinding ToName(object name);
	}

	public interface IBinder
	{
		IBinding Bind<T>();

		IBinding Bind(object key);

		IBinding GetBinding<T>();

		IBinding GetBinding(object key);

		IBinding GetBinding(object key, object name);

		void Unbind<T>();

		void Unbind(object key);

		void Unbind(object key, object name);

		IBinding GetRawBinding();

		void OnRemove();
	}
}
