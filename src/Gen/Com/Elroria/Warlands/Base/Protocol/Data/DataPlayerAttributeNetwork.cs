namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{
    /// <summary>
    /// The player attributes that the client reads by name; each value is the attribute's item id in
    /// the player's inventory (the same ids that the cheat console reads for honor and fear).
    /// </summary>
    public class DataPlayerAttributeNetwork
    {
        public enum DataPlayerAttributeType
        {
            HONOR_POINTS = 101100124,
            FEAR_POINTS = 101100125
        }
    }
}
