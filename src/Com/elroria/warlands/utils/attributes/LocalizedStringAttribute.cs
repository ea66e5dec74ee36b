/*
 * An empty marker attribute that can only be placed on fields; it carries no data.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.utils.attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedStringAttribute : PropertyAttribute
    {
    }
}
