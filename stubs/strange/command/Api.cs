// Replaces the StrangeIoC framework's command interfaces (strange.extensions.command.api):
// commands, and a binder that runs the commands bound to a key; written from the callers in src/.
using strange.framework.api;

namespace strange.extensions.command.api
{
	public interface ICommand
	{
		void Execute();

		/// Keeps the command running after Execute returns, until Release or Fail.
		void Retain();

		void Release();

		/// Ends the command and stops the sequence it belongs to.
		void Fail();

		bool retain { get; }
	}

	public interface ICommandBinding : IBinding
	{
		new ICommandBinding Bind<T>();

		new ICommandBinding Bind(object key);

		new ICommandBinding To<T>();

		new ICommandBinding To(object o);

		new ICommandBinding ToName(object name);

		/// Runs the commands one after another; a retained one holds the rest back until it is
		/// released, a failed one stops them.
		ICommandBinding InSequence();

		/// Unbinds the key when it fires, so the commands run once.
		ICommandBinding Once();

		/// Reuses finished command instances instead of making new ones.
		ICommandBinding Pooled();

		bool isSequence { get; }

		bool isOneOff { get; }

		bool isPooled { get; }
	}

	public interface ICommandBinder
	{
		/// Binding a key that is bound already adds to its binding.
		ICommandBinding Bind<T>();

		ICommandBinding Bind(object key);

		void Unbind<T>();

		void Unbind(object key);

		/// Runs the commands bound to the key.
		void ReactTo(object key, object data);

		/// Called by a retained command when it is done.
		void ReleaseCommand(ICommand command);

		/// Called by a command that failed.
		void Stop(ICommand command);

		void OnRemove();
	}
}
