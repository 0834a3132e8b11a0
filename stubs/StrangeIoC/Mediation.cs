// Stand-in for StrangeIoC (the MVCS framework), written from the program's callers: views and
// mediators. A view registers with the context of the nearest ContextView above it (else with the
// first context): the context injects it and adds the mediators bound to its type to its object;
// each is injected (with the view as its view) and OnRegister()ed, and OnRemove()d when the
// object goes.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.api;

namespace strange.extensions.mediation.api
{
	public interface IMediationBinding
	{
		IMediationBinding To<T>();
	}
}

namespace strange.extensions.mediation.impl
{
	public class EventView : MonoBehaviour
	{
		EventDispatcher viewDispatcher;
		internal readonly List<EventMediator> mediators = new List<EventMediator>();
		bool registered;

		/// <summary>The view's own dispatcher: its mediators listen on it.</summary>
		public IEventDispatcher dispatcher
		{
			get { return viewDispatcher ?? (viewDispatcher = new EventDispatcher()); }
		}

		// The engine calls this when the view becomes active, before its Awake: registering here
		// does not depend on the view's own Awake and Start, which often hide these.
		internal override void Activate()
		{
			// A failure is logged and the view goes on, as with a failing Awake.
			try { TryRegister(); }
			catch (Exception e) { Debug.LogException(e); }
			base.Activate();
		}

		protected virtual void Start()
		{
			TryRegister();
		}

		protected virtual void OnDestroy()
		{
			MVCSContext.pendingViews.RemoveAll(v => ReferenceEquals(v, this));
			foreach (EventMediator mediator in mediators.ToArray()) mediator.Remove();
		}

		internal void TryRegister()
		{
			if (registered || this == null) return;
			MVCSContext context = FindContext();
			if (context == null)
			{
				// Its context is not made yet: it takes the view when it starts.
				if (!MVCSContext.pendingViews.Contains(this)) MVCSContext.pendingViews.Add(this);
				return;
			}
			registered = true;
			MVCSContext.pendingViews.RemoveAll(v => ReferenceEquals(v, this));
			context.mediationBinder.Register(this);
		}

		MVCSContext FindContext()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				var root = t.GetComponent<ContextView>();
				if (root != null) return root.context;
			}
			return MVCSContext.firstContext;
		}
	}

	public class EventMediator : MonoBehaviour
	{
		bool removed;

		/// <summary>The dispatcher of the view's context.</summary>
		public IEventDispatcher dispatcher { get; internal set; }

		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}

		internal void Remove()
		{
			if (removed) return;
			removed = true;
			OnRemove();
		}

		protected virtual void OnDestroy()
		{
			Remove();
		}
	}

	public class MediationBinder
	{
		readonly MVCSContext context;
		readonly Dictionary<Type, List<Type>> bindings = new Dictionary<Type, List<Type>>();

		internal MediationBinder(MVCSContext context)
		{
			this.context = context;
		}

		public IMediationBinding Bind<T>()
		{
			List<Type> mediators;
			if (!bindings.TryGetValue(typeof(T), out mediators)) bindings[typeof(T)] = mediators = new List<Type>();
			return new Binding(mediators);
		}

		internal void Register(EventView view)
		{
			context.injectionBinder.Inject(view, null);
			List<Type> types;
			if (!bindings.TryGetValue(view.GetType(), out types)) return;
			foreach (Type type in types.ToArray())
			{
				var mediator = (EventMediator)view.gameObject.AddComponent(type);
				context.injectionBinder.Inject(mediator, view);
				mediator.dispatcher = context.dispatcher;
				view.mediators.Add(mediator);
				mediator.OnRegister();
			}
		}

		sealed class Binding : IMediationBinding
		{
			readonly List<Type> mediators;

			internal Binding(List<Type> mediators)
			{
				this.mediators = mediators;
			}

			public IMediationBinding To<T>()
			{
				if (!typeof(EventMediator).IsAssignableFrom(typeof(T)))
					throw new InvalidOperationException(typeof(T) + " is not a mediator");
				if (!mediators.Contains(typeof(T))) mediators.Add(typeof(T));
				return this;
			}
		}
	}
}
