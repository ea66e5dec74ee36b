// Replaces the StrangeIoC framework's Command (strange.extensions.command.impl): the base class of
// the game's commands, made and injected by a command binder each time its key fires; written
// from the callers in src/.
using System;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.pool.api;

namespace strange.extensions.command.impl
{
	public class Command : ICommand, IPoolable
	{
		[Inject]
		public ICommandBinder commandBinder { get; set; }

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public bool retain { get; private set; }

		public virtual void Execute()
		{
			throw new NotImplementedException(GetType() + " must override Execute");
		}

		public virtual void Retain()
		{
			retain = true;
		}

		public virtual void Release()
		{
			retain = false;
			if (commandBinder != null)
				commandBinder.ReleaseCommand(this);
		}

		public virtual void Fail()
		{
			if (commandBinder != null)
				commandBinder.Stop(this);
		}

		public virtual void Restore()
		{
			retain = false;
		}
	}
}
