// Replaces the StrangeIoC framework's pool (strange.extensions.pool.api/impl): keeps finished
// instances to hand out again, as the command binder does for Pooled() bindings; written from the
// callers in src/.
using System.Collections.Generic;

namespace strange.extensions.pool.api
{
	/// An object that a pool can hand out again once it is put back in its first state.
	public interface IPoolable
	{
		void Restore();
	}

	public interface IPool
	{
		/// An instance put back earlier, or null when none is there.
		object GetInstance();

		void ReturnInstance(object instance);
	}
}

namespace strange.extensions.pool.impl
{
	using strange.extensions.pool.api;

	public class Pool : IPool
	{
		private readonly Stack<object> instances = new Stack<object>();

		public object GetInstance()
		{
			return instances.Count > 0 ? instances.Pop() : null;
		}

		public void ReturnInstance(object instance)
		{
			IPoolable poolable = instance as IPoolable;
			if (poolable != null)
				poolable.Restore();
			if (!instances.Contains(instance))
				instances.Push(instance);
		}
	}
}
