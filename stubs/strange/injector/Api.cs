// Replaces the StrangeIoC framework's injection interfaces (strange.extensions.injector.api):
// the injection binder, its bindings and the injector; written from the callers in src/.
using System;
using System.Collections.Generic;
using strange.framework.api;

namespace strange.extensions.injector.api
{
	/// DEFAULT makes a new instance per request, SINGLETON one instance for all, VALUE hands out
	/// the object given.
	public enum InjectionBindingType
	{
		DEFAULT,
		SINGLETON,
		VALUE,
	}

	public enum InjectionExceptionType
	{
		NULL_BINDING,
		NOT_INSTANTIABLE,
		CIRCULAR_DEPENDENCY,
	}

	public class InjectionException : Exception
	{
		public InjectionException(string message, InjectionExceptionType type) : base(message)
		{
			this.type = type;
		}

		public InjectionExceptionType type { get; private set; }
	}

	public interface IInstanceProvider
	{
		T GetInstance<T>();

		object GetInstance(Type key);
	}

	public interface IInjectionBinding : IBinding
	{
		InjectionBindingType type { get; }

		new IInjectionBinding Bind<T>();

		new IInjectionBinding Bind(object key);

		new IInjectionBinding To<T>();

		new IInjectionBinding To(object o);

		new IInjectionBinding ToName(object name);

		IInjectionBinding ToValue(object o);

		IInjectionBinding ToSingleton();
	}

	public interface IInjector
	{
		/// Makes (or hands out) the object that the binding stands for.
		object Instantiate(IInjectionBinding binding);

		/// Sets the target's [Inject] properties from the binder, then calls its [PostConstruct]
		/// methods.
		object Inject(object target);

		/// As Inject(target), but a property whose type is a key of `values` gets that value.
		object Inject(object target, IDictionary<Type, object> values);
	}

	public interface IInjectionBinder : IInstanceProvider
	{
		IInjector injector { get; set; }

		IInjectionBinding Bind<T>();

		IInjectionBinding Bind(object key);

		IInjectionBinding GetBinding<T>();

		IInjectionBinding GetBinding<T>(object name);

		IInjectionBinding GetBinding(object key, object name);

		T GetInstance<T>(object name);

		object GetInstance(Type key, object name);

		void Unbind<T>();

		void Unbind<T>(object name);

		void Unbind(object key);

		void Unbind(object key, object name);
	}

	/// An object (the context) that holds an injection binder.
	public interface IInjectionBinderProvider
	{
		IInjectionBinder InjectionBinder { get; }
	}
}
