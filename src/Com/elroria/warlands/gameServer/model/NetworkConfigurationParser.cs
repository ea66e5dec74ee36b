/*
 * Turns a JSON array of server entries into a NetworkConfigurationVO whose ServerInstances list
 * holds one ServerInstanceVO per element, in array order. Every field is read as a string, and
 * numeric fields are converted to Int16. Empty or unparsable input gives null instead of a
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.utils.json;

namespace com.elroria.warlands.gameServer.model
{
    public class NetworkConfigurationParser
    {
        public NetworkConfigurationParser()
        {
        }

        public NetworkConfigurationVO ParseServerNetworkConfiguration(string jsonMessage)
        {
            JArray jsonArray = this.ParseJsonArray(jsonMessage);
            if (jsonArray == null)
            {
                return null;
            }
            var vo = new NetworkConfigurationVO();
            vo.ServerInstances = new List<ServerInstanceVO>();
            ServerInstanceVO instance;
            JToken token;
            // An int counter covers every entry of the array.
            for (int i = 0; i < jsonArray.Count; i++)
            {
                token = jsonArray[(int)i];
                instance = new ServerInstanceVO();
                // Value<string> returns null for a missing key. Convert.ToInt16 turns a null
                // string into 0, but non-numeric text throws FormatException, and nothing in this
                // method catches it.
                instance.Ip = token.Value<string>("server");
                instance.Port = Convert.ToInt16(token.Value<string>("port"));
                instance.Zone = token.Value<string>("zone");
                instance.ZoneId = Convert.ToInt16(token.Value<string>("zoneId"));
                instance.InstanceId = Convert.ToInt16(token.Value<string>("instanceId"));
                // The "instanceName" key holds a number and goes into InstanceCountId. The display
                // text comes from instanceLocaId.
                instance.InstanceCountId = Convert.ToInt16(token.Value<string>("instanceName"));
                instance.InstanceLocaId = token.Value<string>("instanceLocaId");
                vo.ServerInstances.Add(instance);
            }
            return vo;
        }

        /// <summary>
        /// Null or empty input returns null without parsing. A parse exception pauses an attached
        /// debugger and then also returns null.
        /// </summary>
        private JArray ParseJsonArray(string jsonMessage)
        {
            JArray json = null;
            if (!string.IsNullOrEmpty(jsonMessage))
            {
                try
                {
                    json = JsonTools.ParseJson<JArray>(jsonMessage);
                }
                catch
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                    return null;
                }
            }
            return json;
        }
    }
}
