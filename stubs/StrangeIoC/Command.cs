// Stand-in for StrangeIoC (the MVCS framework), written from the program's callers: the command
// binder. A key dispatched on a context runs the commands bound to it, in the order bound, each a
// new instance that is injected, handed the event and the context's dispatcher, then Execute()d.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.command.api
{
	public interface ICommandBinding
	{
		ICommandBinding To<T>();
		ICommandBinding Once();
	}
}

namespace strange.extensions.command.impl
{
	public abstract class EventCommand
	{
		/// <summary>The event that ran this command.</summary>
		public IEvent evt { get; internal set; }

		/// <summary>The dispatcher of the context that runs this command.</summary>
		public IEventDispatcher dispatcher { get; internal set; }

		public abstract void Execute();
	}

	public class CommandBinder
	{
		readonly MVCSContext context;
		readonly Dictionary<object, Binding> bindings = new Dictionary<object, Binding>();

		internal CommandBinder(MVCSContext context)
		{
			this.context = context;
		}

		/// <summary>Binding a key again adds to the commands it already has.</summary>
		public ICommandBinding Bind(object key)
		{
			if (key == null) throw new ArgumentNullException("key");
			Binding binding;
			if (!bindings.TryGetValue(key, out binding)) bindings[key] = binding = new Binding(key);
			return binding;
		}

		internal void Trigger(object key, IEvent evt)
		{
			Binding binding;
			if (!bindings.TryGetValue(key, out binding)) return;
			// A one-off binding goes before its commands run, so a dispatch from inside them does
			// not run them again.
			if (binding.once) bindings.Remove(key);
			foreach (Type type in binding.commands.ToArray())
			{
				var command = (EventCommand)Activator.CreateInstance(type);
				context.injectionBinder.Inject(command, null);
				command.evt = evt;
				command.dispatcher = context.dispatcher;
				command.Execute();
			}
		}

		sealed class Binding : ICommandBinding
		{
			readonly object key;
			internal readonly List<Type> commands = new List<Type>();
			internal bool once;

			internal Binding(object key)
			{
				this.key = key;
			}

			public ICommandBinding To<T>()
			{
				if (!typeof(EventCommand).IsAssignableFrom(typeof(T)))
					throw new InvalidOperationException(typeof(T) + " bound to " + key + " is not a command");
				commands.Add(typeof(T));
				return this;
			}

			public ICommandBinding Once()
			{
				once = true;
				return this;
			}
		}
	}
}
