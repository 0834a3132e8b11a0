// Stand-in for StrangeIoC (the MVCS framework), written from the program's callers: the event
// dispatcher. Keys are any object (enum values mostly), compared by Equals; a listener takes the
// event or nothing; a context's own dispatcher also runs the context's commands and relays the keys
// bound on its cross-context bridge.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
		void Dispatch(object eventType);
		void Dispatch(object eventType, object data);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEvent
	{
		object data { get; }
	}

	public delegate void EventCallback(IEvent payload);

	public delegate void EmptyCallback();

	public interface IEventDispatcher : strange.extensions.dispatcher.api.IDispatcher
	{
		void UpdateListener(bool toAdd, object evt, EventCallback callback);
		void UpdateListener(bool toAdd, object evt, EmptyCallback callback);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	/// <summary>The event a dispatch hands to listeners and commands.</summary>
	public class TmEvent : IEvent
	{
		public object data { get; internal set; }
	}

	public class EventDispatcher : IEventDispatcher
	{
		readonly Dictionary<object, List<Delegate>> listeners = new Dictionary<object, List<Delegate>>();

		// The context whose dispatcher this is; null for a view's own dispatcher.
		internal MVCSContext context;

		public void Dispatch(object eventType)
		{
			Dispatch(eventType, null);
		}

		/// <summary>
		/// An event passed as the data is sent on as it is (the same event under the new key), so
		/// its listeners read the original data.
		/// </summary>
		public void Dispatch(object eventType, object data)
		{
			if (eventType == null) throw new ArgumentNullException("eventType");
			TmEvent evt = data as TmEvent ?? new TmEvent { data = data };
			if (context != null) context.Trigger(eventType, evt);
			Notify(eventType, evt);
		}

		// Calls the listeners of the key in the order they were added; a callback may add or remove
		// listeners meanwhile.
		internal void Notify(object eventType, IEvent evt)
		{
			List<Delegate> list;
			if (!listeners.TryGetValue(eventType, out list)) return;
			foreach (Delegate d in list.ToArray())
			{
				var full = d as EventCallback;
				if (full != null) full(evt);
				else ((EmptyCallback)d)();
			}
		}

		public void UpdateListener(bool toAdd, object evt, EventCallback callback)
		{
			Update(toAdd, evt, callback);
		}

		public void UpdateListener(bool toAdd, object evt, EmptyCallback callback)
		{
			Update(toAdd, evt, callback);
		}

		// A callback is held once a key, however often it is added.
		void Update(bool toAdd, object evt, Delegate callback)
		{
			if (evt == null) throw new ArgumentNullException("evt");
			if (callback == null) return;
			List<Delegate> list;
			if (!listeners.TryGetValue(evt, out list))
			{
				if (!toAdd) return;
				listeners[evt] = list = new List<Delegate>();
			}
			if (!toAdd) list.Remove(callback);
			else if (!list.Contains(callback)) list.Add(callback);
		}
	}
}
