using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.gameplay.network.controller
{
	/// <summary>
	/// The response command of a reply that tells nothing beyond its status and the entity
	/// updates it carries (a hero that set out, bought experience or unit boosters): the base
	/// applies the updates, whose signals refresh the views, and reports an error status.
	/// </summary>
	public class EntityUpdatesResponseCommand<T> : AGameServerMessageCommand<T> where T : class, IProtoBuf, new()
	{
		public override void HandleResponse()
		{
		}
	}
}
