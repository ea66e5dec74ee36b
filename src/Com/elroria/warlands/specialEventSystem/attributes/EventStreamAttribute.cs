/*
 * A Unity property attribute placed on SpecialEventSetup's eventName field; it carries an optional
 * eventName string.
 */
using UnityEngine;

namespace com.elroria.warlands.specialEventSystem.attributes
{
    public class EventStreamAttribute : PropertyAttribute
    {
        public string eventName;
    }
}
