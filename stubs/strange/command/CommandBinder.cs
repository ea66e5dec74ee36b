// Replaces the StrangeIoC framework's command binders (strange.extensions.command.impl:
// CommandBinder, CommandBinding): a key bound to commands; when the key fires each command is
// made (or taken from its pool), injected, and executed alone or in sequence, with Retain,
// Release, Fail and Once; written from the callers in src/.
using System;
using System.Collections.Generic;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.command.api;
using strange.extensions.dispatcher.api;
using strange.extensions.injector.api;
using strange.extensions.pool.impl;

namespace strange.extensions.command.impl
{
	public class CommandBinding : Binding, ICommandBinding
	{
		public CommandBinding(BindingResolver resolver) : base(resolver)
		{
			valueBinding.constraint = BindingConstraintType.MANY;
		}

		public bool isSequence { get; private set; }

		public bool isOneOff { get; private set; }

		public bool isPooled { get; private set; }

		public override ICommandBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public override ICommandBinding Bind(object key)
		{
			base.Bind(key);
			return this;
		}

		public override ICommandBinding To<T>()
		{
			return To(typeof(T));
		}

		public override ICommandBinding To(object o)
		{
			base.To(o);
			return this;
		}

		public override ICommandBinding ToName(object name)
		{
			base.ToName(name);
			return this;
		}

		public ICommandBinding InSequence()
		{
			isSequence = true;
			resolve();
			return this;
		}

		public ICommandBinding Once()
		{
			isOneOff = true;
			resolve();
			return this;
		}

		public ICommandBinding Pooled()
		{
			isPooled = true;
			resolve();
			return this;
		}
	}

	public class CommandBinder : Binder, ICommandBinder, ITriggerable
	{
		/// One firing of a key: its commands and how far they have run.
		private sealed class Run
		{
			public ICommandBinding binding;
			public object[] commands;
			public int next;
			public bool stopped;
			public IDictionary<Type, object> values;
		}

		// Commands executing or retained, with the firing they belong to.
		private readonly Dictionary<ICommand, Run> active = new Dictionary<ICommand, Run>();
		private readonly HashSet<ICommand> waiting = new HashSet<ICommand>();
		private readonly Dictionary<Type, Pool> pools = new Dictionary<Type, Pool>();

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public override IBinding GetRawBinding()
		{
			return new CommandBinding(resolver);
		}

		public override ICommandBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public override ICommandBinding Bind(object key)
		{
			return (ICommandBinding)(GetBinding(key, null) ?? base.Bind(key));
		}

		public virtual void ReactTo(object key, object data)
		{
			ICommandBinding binding = GetBinding(key, null) as ICommandBinding;
			if (binding == null)
				return;
			Run run = new Run
			{
				binding = binding,
				commands = binding.value as object[] ?? new object[0],
				values = ValuesFor(key, data),
			};
			if (binding.isOneOff)
				Unbind(key);
			if (binding.isSequence)
			{
				Next(run);
				return;
			}
			foreach (object command in run.commands)
				Execute(MakeCommand((Type)command, run), run);
		}

		/// Values that the commands of this firing get injected by type, besides the bindings.
		protected virtual IDictionary<Type, object> ValuesFor(object key, object data)
		{
			return null;
		}

		private void Next(Run run)
		{
			while (!run.stopped && run.next < run.commands.Length)
			{
				Type type = (Type)run.commands[run.next++];
				if (Execute(MakeCommand(type, run), run))
					return;
			}
		}

		private ICommand MakeCommand(Type type, Run run)
		{
			ICommand command = null;
			if (run.binding.isPooled)
				command = PoolFor(type).GetInstance() as ICommand;
			if (command == null)
				command = (ICommand)Activator.CreateInstance(type);
			injectionBinder.injector.Inject(command, run.values);
			return command;
		}

		private Pool PoolFor(Type type)
		{
			Pool pool;
			if (!pools.TryGetValue(type, out pool))
				pools[type] = pool = new Pool();
			return pool;
		}

		/// Executes the command; true when it stays retained.
		private bool Execute(ICommand command, Run run)
		{
			active[command] = run;
			try
			{
				command.Execute();
			}
			catch
			{
				Finish(command);
				throw;
			}
			if (command.retain && active.ContainsKey(command))
			{
				waiting.Add(command);
				return true;
			}
			Finish(command);
			return false;
		}

		private void Finish(ICommand command)
		{
			Run run;
			if (!active.TryGetValue(command, out run))
				return;
			active.Remove(command);
			waiting.Remove(command);
			if (run.binding.isPooled)
				PoolFor(command.GetType()).ReturnInstance(command);
		}

		public virtual void ReleaseCommand(ICommand command)
		{
			// Released while still executing: Execute carries on by itself.
			if (!waiting.Contains(command))
				return;
			Run run = active[command];
			Finish(command);
			if (run.binding.isSequence)
				Next(run);
		}

		public virtual void Stop(ICommand command)
		{
			Run run;
			if (!active.TryGetValue(command, out run))
				return;
			run.stopped = true;
			if (waiting.Contains(command))
				Finish(command);
		}

		public bool Trigger<T>(object data)
		{
			return Trigger(typeof(T), data);
		}

		public bool Trigger(object key, object data)
		{
			ReactTo(key, data);
			return true;
		}
	}
}
