// Replaces the StrangeIoC framework's injector (strange.extensions.injector.impl): makes the
// objects that bindings stand for, sets [Inject] properties (any setter visibility, base classes
// included) and calls [PostConstruct] methods; written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	public class Injector : IInjector
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private sealed class Plan
		{
			public readonly List<KeyValuePair<PropertyInfo, object>> properties = new List<KeyValuePair<PropertyInfo, object>>();
			public readonly List<MethodInfo> postConstructs = new List<MethodInfo>();
		}

		private static readonly Dictionary<Type, Plan> plans = new Dictionary<Type, Plan>();

		private readonly IInjectionBinder binder;
		// Bindings whose object is being made right now: asking for one again is a circle.
		private readonly HashSet<IInjectionBinding> making = new HashSet<IInjectionBinding>();

		public Injector(IInjectionBinder binder)
		{
			this.binder = binder;
		}

		public object Instantiate(IInjectionBinding binding)
		{
			object value = binding.value ?? binding.key;
			Type type = value as Type;
			if (binding.type == InjectionBindingType.VALUE || type == null)
				return value;
			if (!making.Add(binding))
				throw new InjectionException("Circular dependency while making " + type, InjectionExceptionType.CIRCULAR_DEPENDENCY);
			try
			{
				object instance = Create(type);
				// A singleton keeps its instance before its own injections, so a singleton that
				// asks for it back gets this one.
				if (binding.type == InjectionBindingType.SINGLETON)
					binding.To(instance);
				try
				{
					Inject(instance);
				}
				catch
				{
					// A singleton whose injection failed is not kept: the next request tries again.
					if (binding.type == InjectionBindingType.SINGLETON)
						binding.To(type);
					throw;
				}
				return instance;
			}
			finally
			{
				making.Remove(binding);
			}
		}

		public object Inject(object target)
		{
			return Inject(target, null);
		}

		public object Inject(object target, IDictionary<Type, object> values)
		{
			Plan plan = GetPlan(target.GetType());
			foreach (KeyValuePair<PropertyInfo, object> point in plan.properties)
			{
				PropertyInfo property = point.Key;
				object value;
				if (point.Value != null || values == null || !values.TryGetValue(property.PropertyType, out value))
				{
					try
					{
						value = binder.GetInstance(property.PropertyType, point.Value);
					}
					catch (InjectionException e)
					{
						throw new InjectionException(target.GetType().Name + "." + property.Name + ": " + e.Message, e.type);
					}
				}
				property.SetValue(target, value);
			}
			foreach (MethodInfo method in plan.postConstructs)
				Call(() => method.Invoke(target, null));
			return target;
		}

		private object Create(Type type)
		{
			if (type.IsAbstract || type.IsInterface)
				throw new InjectionException(type + " is abstract and cannot be made", InjectionExceptionType.NOT_INSTANTIABLE);
			ConstructorInfo chosen = null;
			foreach (ConstructorInfo c in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (c.GetParameters().Length == 0)
				{
					chosen = c;
					break;
				}
				if (c.IsPublic && (chosen == null || c.GetParameters().Length < chosen.GetParameters().Length))
					chosen = c;
			}
			if (chosen == null)
				throw new InjectionException(type + " has no constructor to call", InjectionExceptionType.NOT_INSTANTIABLE);
			ParameterInfo[] parameters = chosen.GetParameters();
			object[] args = new object[parameters.Length];
			for (int i = 0; i < args.Length; i++)
				args[i] = binder.GetInstance(parameters[i].ParameterType);
			return Call(() => chosen.Invoke(args));
		}

		private static object Call(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		private static Plan GetPlan(Type type)
		{
			lock (plans)
			{
				Plan plan;
				if (plans.TryGetValue(type, out plan))
					return plan;
				plan = new Plan();
				List<Type> chain = new List<Type>();
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					chain.Insert(0, t);
				HashSet<MethodInfo> called = new HashSet<MethodInfo>();
				foreach (Type t in chain)
				{
					foreach (PropertyInfo property in t.GetProperties(Members))
					{
						InjectAttribute inject = property.GetCustomAttribute<InjectAttribute>(false);
						if (inject != null && property.GetSetMethod(true) != null)
							plan.properties.Add(new KeyValuePair<PropertyInfo, object>(property, inject.name));
					}
					foreach (MethodInfo method in t.GetMethods(Members))
					{
						if (method.GetCustomAttribute<PostConstructAttribute>(false) != null && called.Add(method.GetBaseDefinition()))
							plan.postConstructs.Add(method);
					}
				}
				plans[type] = plan;
				return plan;
			}
		}
	}
}
