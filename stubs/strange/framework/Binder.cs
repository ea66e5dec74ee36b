// Replaces the StrangeIoC framework's Binder (strange.framework.impl): files bindings by key and
// name. A binding filed where another one was keeps the displaced one, and gives it back when it
// moves on (Bind<X>().To<Y>() filed unnamed, then .ToName(n) moves it under n); written from the
// callers in src/.
using System.Collections.Generic;
using strange.framework.api;

namespace strange.framework.impl
{
	public class Binder : IBinder
	{
		private static readonly object NoName = new object();

		private sealed class Slot
		{
			public object key;
			public object name;
			public IBinding displaced;
		}

		protected readonly Dictionary<object, Dictionary<object, IBinding>> bindings = new Dictionary<object, Dictionary<object, IBinding>>();
		private readonly Dictionary<IBinding, List<Slot>> slots = new Dictionary<IBinding, List<Slot>>();

		public virtual IBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public virtual IBinding Bind(object key)
		{
			IBinding binding = GetRawBinding();
			binding.Bind(key);
			return binding;
		}

		public virtual IBinding GetBinding<T>()
		{
			return GetBinding(typeof(T), null);
		}

		public virtual IBinding GetBinding(object key)
		{
			return GetBinding(key, null);
		}

		public virtual IBinding GetBinding(object key, object name)
		{
			Dictionary<object, IBinding> byName;
			IBinding binding;
			if (key != null && bindings.TryGetValue(key, out byName) && byName.TryGetValue(name ?? NoName, out binding))
				return binding;
			return null;
		}

		public virtual void Unbind<T>()
		{
			Unbind(typeof(T), null);
		}

		public virtual void Unbind(object key)
		{
			Unbind(key, null);
		}

		public virtual void Unbind(object key, object name)
		{
			IBinding binding = GetBinding(key, name);
			if (binding == null)
				return;
			object nameKey = name ?? NoName;
			bindings[key].Remove(nameKey);
			List<Slot> mine;
			if (slots.TryGetValue(binding, out mine))
			{
				mine.RemoveAll(s => s.key.Equals(key) && s.name.Equals(nameKey));
				if (mine.Count == 0)
					slots.Remove(binding);
			}
		}

		public virtual IBinding GetRawBinding()
		{
			return new Binding(resolver);
		}

		/// Files the binding under each of its keys and its current name, and takes it out of the
		/// places it no longer matches.
		protected virtual void resolver(IBinding binding)
		{
			object nameKey = binding.name ?? NoName;
			List<object> keys = new List<object>(binding.keys);
			List<Slot> mine;
			if (!slots.TryGetValue(binding, out mine))
				slots[binding] = mine = new List<Slot>();
			foreach (Slot slot in mine.ToArray())
			{
				if (slot.name.Equals(nameKey) && keys.Contains(slot.key))
					continue;
				mine.Remove(slot);
				Dictionary<object, IBinding> byName = bindings[slot.key];
				IBinding current;
				if (byName.TryGetValue(slot.name, out current) && current == binding)
				{
					if (slot.displaced != null)
						byName[slot.name] = slot.displaced;
					else
						byName.Remove(slot.name);
				}
			}
			foreach (object key in keys)
			{
				if (mine.Exists(s => s.key.Equals(key) && s.name.Equals(nameKey)))
					continue;
				Dictionary<object, IBinding> byName;
				if (!bindings.TryGetValue(key, out byName))
					bindings[key] = byName = new Dictionary<object, IBinding>();
				IBinding old;
				byName.TryGetValue(nameKey, out old);
				mine.Add(new Slot { key = key, name = nameKey, displaced = old });
				byName[nameKey] = binding;
			}
			foreach (Slot slot in mine.ToArray())
			{
				if (slot.displaced != null)
					displacing(binding, slot.displaced);
			}
		}

		/// Called each time a binding that took the place of another one is filed.
		protected virtual void displacing(IBinding binding, IBinding displaced)
		{
		}

		public virtual void OnRemove()
		{
		}
	}
}
