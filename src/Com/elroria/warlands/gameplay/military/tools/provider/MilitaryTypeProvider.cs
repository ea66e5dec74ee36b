/*
 * Converts between the client's pair of production type and military type and the single value the
 * server uses, keeping no state between calls. The forward method builds a new network object on
 * each call, and the two reverse methods each read that one value on their own, so a caller needs
 * both to rebuild the pair.
 */
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Gives the server's production type for a queue: healing is of wounded soldiers, otherwise
    /// the military type decides between soldiers and tools; and back, the queue of a server
    /// production type.
    /// </summary>
    public class MilitaryTypeProvider
    {
        public DataMilitaryProductionTypeNetwork GetDataMilitaryProductionTypeNetwork(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            var network = new DataMilitaryProductionTypeNetwork();
            // Healing is checked first, so a Healing queue gives WOUNDED whatever its military
            // type: Healing with Tool becomes WOUNDED and reads back as Healing and Soldier.
            if (militaryProductionType == MilitaryProductionType.Healing)
            {
                network.Value = DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType.WOUNDED;
            }
            else if (militaryType == MilitaryType.Tool)
            {
                network.Value = DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType.TOOL;
            }
            else
            {
                network.Value = DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType.SOLDIER;
            }
            return network;
        }

        public MilitaryProductionType GetMilitaryProductionType(DataMilitaryProductionTypeNetwork network)
        {
            // Only WOUNDED counts as Healing; SOLDIER and TOOL both read back as Recruiting.
            return network.Value == DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType.WOUNDED ? MilitaryProductionType.Healing : MilitaryProductionType.Recruiting;
        }

        public MilitaryType GetMilitaryType(DataMilitaryProductionTypeNetwork network)
        {
            // Only TOOL gives Tool, so WOUNDED reads back as Soldier.
            return network.Value == DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType.TOOL ? MilitaryType.Tool : MilitaryType.Soldier;
        }
    }
}
