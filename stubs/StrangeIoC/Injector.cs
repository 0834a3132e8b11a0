// Stand-in for StrangeIoC (the MVCS framework), written from the program's callers: the injection
// binder. Bind<T>().To<U>() makes a new U for each injection, ToSingleton() one U for all, and
// CrossContext() puts the binding where every context finds it (with the first context). Members
// marked [Inject] or [Inject(name)], public or not, are filled from the bindings.
using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.context.impl;
using strange.extensions.injector.api;

/// <summary>Marks a property or field that the context fills; a name picks a named binding.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class Inject : Attribute
{
	internal readonly object name;

	public Inject()
	{
	}

	public Inject(object name)
	{
		this.name = name;
	}
}

namespace strange.extensions.injector.api
{
	public interface IInjectionBinding
	{
		IInjectionBinding To<T>();
		IInjectionBinding ToSingleton();
		IInjectionBinding CrossContext();
	}
}

namespace strange.extensions.injector
{
	public class InjectionBinder
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		readonly MVCSContext context;
		readonly Dictionary<(Type, object), Binding> bindings = new Dictionary<(Type, object), Binding>();
		// On the first context's binder: the bindings made CrossContext() by any context.
		readonly Dictionary<(Type, object), Binding> crossBindings = new Dictionary<(Type, object), Binding>();

		internal InjectionBinder(MVCSContext context)
		{
			this.context = context;
		}

		public IInjectionBinding Bind<T>()
		{
			var binding = new Binding(this, typeof(T));
			bindings[(typeof(T), null)] = binding;
			return binding;
		}

		// A fixed value under a name (the context view).
		internal void BindValue(Type type, object name, object value)
		{
			var binding = new Binding(this, type) { value = value, hasValue = true };
			bindings[(type, name)] = binding;
		}

		internal object GetInstance(Type type, object name)
		{
			Binding binding;
			MVCSContext first = MVCSContext.firstContext;
			if (!bindings.TryGetValue((type, name), out binding)
				&& (first == null || !first.injectionBinder.crossBindings.TryGetValue((type, name), out binding)))
				throw new InvalidOperationException("Nothing is bound to " + type + (name == null ? "" : " named " + name));
			if (binding.hasValue) return binding.value;
			object instance = Activator.CreateInstance(binding.valueType);
			if (binding.singleton)
			{
				binding.value = instance;
				binding.hasValue = true;
			}
			binding.owner.Inject(instance, null);
			return instance;
		}

		/// <summary>
		/// Fills the [Inject] members of target; a member of the view's own type gets the view (a
		/// mediator's view).
		/// </summary>
		internal void Inject(object target, object view)
		{
			for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (PropertyInfo p in t.GetProperties(Members))
				{
					var attr = p.GetCustomAttribute<Inject>(false);
					if (attr != null) p.SetValue(target, Resolve(p.PropertyType, attr.name, view));
				}
				foreach (FieldInfo f in t.GetFields(Members))
				{
					var attr = f.GetCustomAttribute<Inject>(false);
					if (attr != null) f.SetValue(target, Resolve(f.FieldType, attr.name, view));
				}
			}
		}

		object Resolve(Type type, object name, object view)
		{
			if (view != null && name == null && type == view.GetType()) return view;
			return GetInstance(type, name);
		}

		sealed class Binding : IInjectionBinding
		{
			internal readonly InjectionBinder owner;
			readonly Type type;
			internal Type valueType;
			internal bool singleton;
			internal bool hasValue;
			internal object value;

			internal Binding(InjectionBinder owner, Type type)
			{
				this.owner = owner;
				this.type = type;
				valueType = type;
			}

			public IInjectionBinding To<T>()
			{
				if (!type.IsAssignableFrom(typeof(T)))
					throw new InvalidOperationException(typeof(T) + " is not a " + type);
				valueType = typeof(T);
				return this;
			}

			public IInjectionBinding ToSingleton()
			{
				singleton = true;
				return this;
			}

			public IInjectionBinding CrossContext()
			{
				var key = (type, (object)null);
				if (owner.bindings.TryGetValue(key, out Binding local) && local == this) owner.bindings.Remove(key);
				MVCSContext first = MVCSContext.firstContext ?? owner.context;
				first.injectionBinder.crossBindings[key] = this;
				return this;
			}
		}
	}
}
