using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// The shader of a path material per kingdom, set in the inspector. A kingdom without an
    /// entry gets the main kingdom's shader (null when that has none either).
    /// </summary>
    [Serializable]
    public class KingdomShaderDictionary
    {
        [Serializable]
        public class Entry
        {
            public KingdomType Kingdom;
            public Shader Shader;
        }

        [SerializeField]
        private List<Entry> entries = new List<Entry>();

        public Shader this[KingdomType kingdom]
        {
            get
            {
                Entry entry = entries.Find(e => e.Kingdom == kingdom) ?? entries.Find(e => e.Kingdom == KingdomType.MainKingdom);
                return entry != null ? entry.Shader : null;
            }
        }
    }
}
