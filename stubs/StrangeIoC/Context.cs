// Stand-in for StrangeIoC (the MVCS framework), written from the program's callers: contexts. A
// context maps its bindings (mapBindings) and fires ContextEvent.START when made, unless its
// startup flags say otherwise. The first context made is the root that later ones join: a key bound
// on the cross-context bridge and dispatched in one joined context reaches the commands and
// listeners of the others too; other keys stay in their context. A context leaves when its
// ContextView is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector;
using strange.extensions.mediation.impl;

namespace strange.extensions.context.api
{
	public enum ContextEvent
	{
		START
	}

	public enum ContextKeys
	{
		/// <summary>Injects the GameObject of the context's ContextView.</summary>
		CONTEXT_VIEW
	}

	[Flags]
	public enum ContextStartupFlags
	{
		/// <summary>Map the bindings and fire START when the context is made.</summary>
		AUTOMATIC = 0,
		/// <summary>Leave mapBindings() out at construction.</summary>
		MANUAL_MAPPING = 1,
		/// <summary>Leave START out at construction.</summary>
		MANUAL_LAUNCH = 2
	}
}

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public MVCSContext context { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null) context.Remove();
		}
	}

	/// <summary>The keys that travel between contexts; one bridge, held by the first context.</summary>
	public class CrossContextBridge
	{
		internal readonly HashSet<object> keys = new HashSet<object>();
		// Keys being relayed now: a relayed event does not come back.
		internal readonly HashSet<object> inProgress = new HashSet<object>();

		public void Bind(object key)
		{
			if (key == null) throw new ArgumentNullException("key");
			keys.Add(key);
		}
	}

	public class MVCSContext
	{
		internal static MVCSContext firstContext;
		static readonly List<MVCSContext> joined = new List<MVCSContext>();
		// Views that woke before their context was made.
		internal static readonly List<EventView> pendingViews = new List<EventView>();

		readonly CrossContextBridge bridge;
		readonly EventDispatcher contextDispatcher;

		public MVCSContext(MonoBehaviour view) : this(view, ContextStartupFlags.AUTOMATIC)
		{
		}

		public MVCSContext(MonoBehaviour view, ContextStartupFlags flags)
		{
			contextView = view.gameObject;
			var root = view as ContextView;
			if (root != null) root.context = this;
			// A first context whose view object is gone has left.
			if (firstContext != null && firstContext.contextView == null) firstContext.Remove();
			if (firstContext == null)
			{
				firstContext = this;
				bridge = new CrossContextBridge();
			}
			else bridge = firstContext.bridge;
			joined.Add(this);

			contextDispatcher = new EventDispatcher { context = this };
			injectionBinder = new InjectionBinder(this);
			commandBinder = new CommandBinder(this);
			mediationBinder = new MediationBinder(this);
			injectionBinder.BindValue(typeof(GameObject), ContextKeys.CONTEXT_VIEW, contextView);

			if ((flags & ContextStartupFlags.MANUAL_MAPPING) == 0) mapBindings();
			if ((flags & ContextStartupFlags.MANUAL_LAUNCH) == 0) Launch();
		}

		/// <summary>The GameObject of the ContextView that made this context.</summary>
		public GameObject contextView { get; private set; }

		public IEventDispatcher dispatcher { get { return contextDispatcher; } }

		public InjectionBinder injectionBinder { get; private set; }

		public CommandBinder commandBinder { get; private set; }

		public MediationBinder mediationBinder { get; private set; }

		public CrossContextBridge crossContextBridge { get { return bridge; } }

		protected virtual void mapBindings()
		{
		}

		// Views waiting for this context register, then START fires.
		void Launch()
		{
			pendingViews.RemoveAll(v => v == null);
			foreach (EventView view in pendingViews.ToArray()) view.TryRegister();
			contextDispatcher.Dispatch(ContextEvent.START);
		}

		// Called by this context's dispatcher before its own listeners: the commands bound here, and
		// for a key bound on the bridge the commands and listeners of the other joined contexts.
		internal void Trigger(object key, IEvent evt)
		{
			commandBinder.Trigger(key, evt);
			if (!joined.Contains(this) || !bridge.keys.Contains(key) || !bridge.inProgress.Add(key)) return;
			try
			{
				foreach (MVCSContext other in joined.ToArray())
				{
					if (other == this || !joined.Contains(other)) continue;
					other.commandBinder.Trigger(key, evt);
					other.contextDispatcher.Notify(key, evt);
				}
			}
			finally
			{
				bridge.inProgress.Remove(key);
			}
		}

		// The context view is gone: this context hears no other context any more. When the first
		// context goes, the next one made starts a new set.
		internal void Remove()
		{
			joined.Remove(this);
			if (firstContext != this) return;
			firstContext = null;
			joined.Clear();
		}
	}
}
