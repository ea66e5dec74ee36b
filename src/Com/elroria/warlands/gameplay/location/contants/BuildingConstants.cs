/*
 * Building string constants: a resource icon name prefix, and the moat and wall names.
 */
namespace com.elroria.warlands.gameplay.location.contants
{
	public static class BuildingConstants
	{
		public const string ResourcesIconPrefix = "IcnResource";
	    public const string MoatName = "moat";
	    public const string WallName = "wall";
	}
}
