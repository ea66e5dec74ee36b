/*
 * Maps each int constant declared on CoreErrorIDConstants back to its field name, built once by
 * reflection in the static constructor; GetStringById returns null for unknown ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.elroria.warlands.uiWidgets;
using UnityEngine;

namespace com.elroria.warlands.utils
{
    public static class CoreErrorHelper
    {
        private static Dictionary<int, string> fieldNames = new Dictionary<int, string>();
        public static string GetStringById (int ii)
        {
            if(!fieldNames.ContainsKey(ii))
            {
                return null;
            }
            return fieldNames[ii];
        }
        static CoreErrorHelper()
        {
            // IsLiteral without IsInitOnly selects const fields only; static readonly fields are
            // excluded.
            List<FieldInfo> constants = typeof(CoreErrorIDConstants).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly).ToList();
            foreach(FieldInfo fi in constants)
            {
                int? value = fi.GetRawConstantValue() as int?;
                if(value.HasValue)
                {
                    int i = (int) fi.GetRawConstantValue();
                    // On a duplicate value the first field found keeps the id and later ones only
                    // log a warning.
                    if(!fieldNames.ContainsKey(i))
                    {
                        fieldNames.Add(i, fi.Name);
                    } else
                    {
                        Debug.LogWarning("Duplicate server core error id "+i);
                    }
                }
            }
        }
    }
}
