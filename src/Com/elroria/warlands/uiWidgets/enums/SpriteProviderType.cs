namespace com.elroria.warlands.uiWidgets.enums
{
    /// <summary>
    /// The icons SpriteProvider hands out by name.
    /// </summary>
    public enum SpriteProviderType
    {
        IcnDemolish,
        IcnFlatFear,
        IcnFlatHonor,
        IcnFlatTimer,
        IcnResourceFood,
        IcnResourceIron,
        IcnResourcePremium,
        IcnResourceSoftCurrency,
        IcnResourceStone,
        IcnResourceSulfur,
        IcnResourceWood
    }
}
