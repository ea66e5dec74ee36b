using System.Collections;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// Holds one serializable dropdown entry: an icon, a localization key, and optional
    /// localization parameters written as comma-separated key:value pairs. The parameters are
    /// parsed lazily into a cached Hashtable.
    /// </summary>
    [System.Serializable]
    public class UIDropdownLocalizedContent
    {
        [SerializeField] private Sprite sprite;

        [LocalizedString]
        [SerializeField] private string entry;                
		
        [SerializeField] private string commaSeparatedHashValues;

        public Sprite Sprite { get { return sprite; } }
        public string Entry { get { return entry; } set { entry = value; } }
        public string CommaSeparatedHashValues { get { return commaSeparatedHashValues; } set { commaSeparatedHashValues = value; } }

        private Hashtable cachedHashtable;

        /// <summary>
        /// For example, "a:1,b:2" gives a → "1" and b → "2", and all values stay strings. Each pair
        /// needs a colon, and text after a second colon is dropped. A repeated key makes
        /// Hashtable.Add throw. An empty or null string returns null and leaves the cache
        /// untouched.
        /// </summary>
        public Hashtable GetLocalizeHashTable(bool refreshCache = false)
        {
			if (string.IsNullOrEmpty(commaSeparatedHashValues))
			{
				return null;
			}
			
            // The table is parsed only once. After changing CommaSeparatedHashValues, pass
            // refreshCache as true to see the new values.
            if (cachedHashtable == null || refreshCache)
            {
                var hashIndividualElements = commaSeparatedHashValues.Split(',');
				cachedHashtable = new Hashtable(hashIndividualElements.Length);
                string[] hashKeyValuePair = new string[2];
                for(int hash = 0; hash < hashIndividualElements.Length; ++hash) 
                {
                    hashKeyValuePair = hashIndividualElements[hash].Split(':');
					cachedHashtable.Add(hashKeyValuePair[0], hashKeyValuePair[1]);
                }
            }
            return cachedHashtable;
        }
    }
}
