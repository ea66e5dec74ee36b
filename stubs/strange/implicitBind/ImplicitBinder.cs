// Replaces the StrangeIoC framework's implicit binder (strange.extensions.implicitBind.api/impl),
// which the root context makes as a core component. It binds classes from attributes on them;
// the game's classes carry no such attributes and nothing asks it to scan, so it holds nothing.
namespace strange.extensions.implicitBind.api
{
	public interface IImplicitBinder
	{
	}
}

namespace strange.extensions.implicitBind.impl
{
	using strange.extensions.implicitBind.api;

	public class ImplicitBinder : IImplicitBinder
	{
	}
}
