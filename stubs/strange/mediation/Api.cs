// Replaces the StrangeIoC framework's mediation interfaces (strange.extensions.mediation.api);
// written from the callers in src/.
using strange.framework.api;

namespace strange.extensions.mediation.api
{
	public enum MediationEvent
	{
		/// The view woke: inject it and give it its mediators.
		AWAKE,
		/// The view is being destroyed: remove its mediators.
		DESTROYED,
	}

	/// A view object that registers itself with a context.
	public interface IView
	{
		bool requiresContext { get; set; }

		bool registeredWithContext { get; set; }

		bool autoRegisterWithContext { get; set; }
	}

	public interface IMediationBinding : IBinding
	{
		new IMediationBinding To<T>();

		new IMediationBinding To(object o);
	}

	public interface IMediationBinder
	{
		/// Binding a view type that is bound already adds to its mediators.
		IMediationBinding Bind<T>();

		IMediationBinding BindView<T>();

		void Unbind<T>();

		void Trigger(MediationEvent evt, IView view);
	}
}
