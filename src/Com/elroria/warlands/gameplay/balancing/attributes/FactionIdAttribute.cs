/*
 * Unity property attribute carrying a faction id for the fields it marks.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.attributes
{
    public class FactionIdAttribute : PropertyAttribute 
    {
		public int factionId;
    }
}
