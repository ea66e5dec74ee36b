// Replaces the StrangeIoC framework's signal interface (strange.extensions.signal.api); written
// from the callers in src/.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.api
{
	/// What every signal offers whatever its value types: listeners that get the signal and its
	/// values as objects (the command binder listens this way).
	public interface IBaseSignal
	{
		void AddListener(Action<IBaseSignal, object[]> callback);

		void AddOnce(Action<IBaseSignal, object[]> callback);

		void RemoveListener(Action<IBaseSignal, object[]> callback);

		void Dispatch(object[] args);

		/// The declared types of the values that the signal dispatches, in order.
		List<Type> GetTypes();
	}
}
