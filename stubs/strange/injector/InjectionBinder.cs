// Replaces the StrangeIoC framework's injection binder and bindings
// (strange.extensions.injector.impl): Bind<T>().To<U>(), ToSingleton, ToValue, ToName, chained
// Bind, GetInstance and Unbind; written from the callers in src/.
using System;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	public class InjectionBinding : Binding, IInjectionBinding
	{
		public InjectionBinding(BindingResolver resolver) : base(resolver)
		{
		}

		public InjectionBindingType type { get; protected set; } = InjectionBindingType.DEFAULT;

		public override IInjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public override IInjectionBinding Bind(object key)
		{
			base.Bind(key);
			return this;
		}

		public override IInjectionBinding To<T>()
		{
			return To(typeof(T));
		}

		public override IInjectionBinding To(object o)
		{
			base.To(o);
			return this;
		}

		public override IInjectionBinding ToName(object name)
		{
			base.ToName(name);
			return this;
		}

		public IInjectionBinding ToValue(object o)
		{
			type = InjectionBindingType.VALUE;
			return To(o);
		}

		public IInjectionBinding ToSingleton()
		{
			// A value stays a value; a type (or nothing: the key's own type) is made once.
			if (type != InjectionBindingType.VALUE)
				type = InjectionBindingType.SINGLETON;
			if (value == null)
				return To(key);
			resolve();
			return this;
		}
	}

	public class InjectionBinder : Binder, IInjectionBinder
	{
		public InjectionBinder()
		{
			injector = new Injector(this);
		}

		public IInjector injector { get; set; }

		public override IBinding GetRawBinding()
		{
			return new InjectionBinding(resolver);
		}

		public override IInjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public override IInjectionBinding Bind(object key)
		{
			return (IInjectionBinding)base.Bind(key);
		}

		public override IInjectionBinding GetBinding<T>()
		{
			return GetBinding(typeof(T), null);
		}

		public IInjectionBinding GetBinding<T>(object name)
		{
			return GetBinding(typeof(T), name);
		}

		public override IInjectionBinding GetBinding(object key, object name)
		{
			return (IInjectionBinding)base.GetBinding(key, name);
		}

		/// Binding a singleton again to the same class keeps the instance already made, so whoever
		/// took it before (the command binder, listening to a signal) and whoever asks later share it.
		protected override void displacing(IBinding binding, IBinding displaced)
		{
			IInjectionBinding now = (IInjectionBinding)binding, before = (IInjectionBinding)displaced;
			Type type = now.value as Type;
			if (now.type == InjectionBindingType.SINGLETON && before.type == InjectionBindingType.SINGLETON
				&& type != null && before.value != null && before.value.GetType() == type)
				now.To(before.value);
		}

		public void Unbind<T>(object name)
		{
			Unbind(typeof(T), name);
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T), null);
		}

		public T GetInstance<T>(object name)
		{
			return (T)GetInstance(typeof(T), name);
		}

		public object GetInstance(Type key)
		{
			return GetInstance(key, null);
		}

		public virtual object GetInstance(Type key, object name)
		{
			IInjectionBinding binding = GetBinding(key, name);
			if (binding == null)
				throw new InjectionException("Nothing is bound to " + key + (name == null ? "" : " named " + name), InjectionExceptionType.NULL_BINDING);
			return injector.Instantiate(binding);
		}
	}
}
