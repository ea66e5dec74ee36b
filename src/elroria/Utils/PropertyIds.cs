namespace Elroria.Utils
{
    /// <summary>
    /// Item ids of the resources that costs are paid in.
    /// </summary>
    public static class PropertyIds
    {
        public const int GEM = 101100000;
        public const int COINS = 101100001;
        public const int FOOD = 101100002;
        public const int WOOD = 101100003;
        public const int STONE = 101100004;
    }
}
