/*
 * Holds one shared INanigansService reference for the commands injected with this model.
 */
using Core.Nanigans;

namespace com.elroria.warlands.tracking.nanigans.model
{
	public class NanigansModel
	{
		public NanigansModel()
		{}

		public INanigansService Service { get; set; }
	}
}
