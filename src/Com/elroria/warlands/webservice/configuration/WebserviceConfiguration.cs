/*
 * Serialized table of webservice settings kept in a ScriptableObject asset. Each entry holds a
 * type, name, URL, timeout and retry limit, all set in the asset and exposed read-only. Callers
 * look up settings by webservice type and get a success flag with the matching entry.
 */
using UnityEngine;
using System.Collections.Generic;

using com.elroria.warlands.webservice.enums;

namespace com.elroria.warlands.webservice.configuration
{
    [System.Serializable]
    public class WebserviceConfigVO
    {
        [SerializeField]
        private WebserviceType type;
        [SerializeField]
        private string name;
        [SerializeField]
        private string url;
        [SerializeField]
        private float timeout;
        [SerializeField]
        private byte maxRetryCount;

        public WebserviceType Type { get { return type; } }
        public string Name { get { return name; } }
        public string Url { get { return url; } }
        public byte MaxRetryCount { get { return maxRetryCount; } }
        public float Timeout { get { return timeout; } }
    }

    [System.Serializable]
    public class WebserviceConfiguration : ScriptableObject
    {
        [SerializeField]
        private List<WebserviceConfigVO> webservices;

        public List<WebserviceConfigVO> Webservices { get { return webservices; } }

        /// <summary>
        /// Linear search in list order that returns the first entry with the requested type. Later
        /// entries with the same type are never returned. When nothing matches, the out value is
        /// null and the result is false.
        /// </summary>
        public bool TryGetConfigForType(WebserviceType webserviceType, out WebserviceConfigVO configurationVO)
        {
            for(int i = 0;i< webservices.Count; i++)
            {
                if (webservices[i].Type == webserviceType)
                {
                    configurationVO = webservices[i];
                    return true;
                }
            }

            configurationVO = null;
            return false;
        }
    }
}
