// Replaces the StrangeIoC framework's bindings (strange.framework.impl: Binding, SemiBinding):
// a binding holds its keys, its values and an optional name, and asks its binder to (re)file it
// each time it is bound to something; written from the callers in src/.
using System.Collections.Generic;
using strange.framework.api;

namespace strange.framework.impl
{
	public class SemiBinding : ISemiBinding
	{
		protected readonly List<object> objectValue = new List<object>();

		public BindingConstraintType constraint { get; set; } = BindingConstraintType.ONE;

		public object value
		{
			get
			{
				if (objectValue.Count == 0)
					return null;
				if (constraint == BindingConstraintType.ONE)
					return objectValue[0];
				return objectValue.ToArray();
			}
		}

		public virtual ISemiBinding Add(object o)
		{
			if (constraint == BindingConstraintType.ONE)
				objectValue.Clear();
			if (!objectValue.Contains(o))
				objectValue.Add(o);
			return this;
		}

		public virtual ISemiBinding Remove(object o)
		{
			objectValue.Remove(o);
			return this;
		}
	}

	public class Binding : IBinding
	{
		public delegate void BindingResolver(IBinding binding);

		protected readonly BindingResolver resolver;
		protected readonly SemiBinding keySemiBinding = new SemiBinding { constraint = BindingConstraintType.MANY };
		protected readonly SemiBinding valueBinding = new SemiBinding();

		public Binding(BindingResolver resolver)
		{
			this.resolver = resolver;
		}

		public Binding() : this(null)
		{
		}

		public object key
		{
			get { object[] k = keys; return k.Length > 0 ? k[0] : null; }
		}

		public object[] keys
		{
			get { return keySemiBinding.value as object[] ?? new object[0]; }
		}

		public object value
		{
			get { return valueBinding.value; }
		}

		public object name { get; protected set; }

		public ISemiBinding valueSemiBinding
		{
			get { return valueBinding; }
		}

		public virtual IBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		/// A binding is filed with its binder once it is bound to a value or a name; a key added
		/// after that is filed at once.
		public virtual IBinding Bind(object key)
		{
			keySemiBinding.Add(key);
			if (value != null || name != null)
				resolve();
			return this;
		}

		public virtual IBinding To<T>()
		{
			return To(typeof(T));
		}

		public virtual IBinding To(object o)
		{
			valueBinding.Add(o);
			resolve();
			return this;
		}

		public virtual IBinding ToName(object name)
		{
			this.name = name;
			resolve();
			return this;
		}

		protected void resolve()
		{
			if (resolver != null)
				resolver(this);
		}
	}
}
