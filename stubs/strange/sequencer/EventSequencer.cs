// Replaces the StrangeIoC framework's event sequencer (strange.extensions.sequencer.api/impl): a
// command binder whose bindings always run in sequence, triggered by the context dispatcher;
// written from the callers in src/strange.
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace strange.extensions.sequencer.api
{
	public interface ISequencer : ICommandBinder
	{
	}
}

namespace strange.extensions.sequencer.impl
{
	using strange.extensions.sequencer.api;

	public class EventSequencer : CommandBinder, ISequencer
	{
		public override ICommandBinding Bind(object key)
		{
			return base.Bind(key).InSequence();
		}
	}
}
